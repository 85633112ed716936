/*
 * Response command that returns a list of war progress items under the single code
 * RespGetWarProgress.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using System.Collections.Generic;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetWarProgress, CommandCodes.RespGetWarProgress)]
    public class RespGetWarProgress : AbstractResponseCommand {
        /// <summary>
        /// With the minimum count at zero, an empty progress list still passes validation.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<WarProgressItemTO> warProgress { get; set; }
    }
}
