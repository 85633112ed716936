/*
 * Response command that returns alliance project status entries under the single code
 * RespGetAllianceProjects.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using System.Collections.Generic;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetAllianceProjects, CommandCodes.RespGetAllianceProjects)]
    public class RespGetAllianceProjects : AbstractResponseCommand {
        /// <summary>
        /// With the minimum count at zero, an empty project list still passes validation.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<AllianceProjectStatusTO> projects { get; set; }
    }
}
