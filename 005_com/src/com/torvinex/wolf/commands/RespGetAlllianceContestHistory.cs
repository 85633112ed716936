/*
 * Response command that returns past contest records, bound to the single code
 * RespGetAlllianceContestHistory.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using System.Collections.Generic;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetAlllianceContestHistory, CommandCodes.RespGetAlllianceContestHistory)]
    public class RespGetAlllianceContestHistory : AbstractResponseCommand {
        /// <summary>
        /// The minimum count of zero allows an empty history, such as when no contests are
        /// recorded.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<ContestTO> history { get; set; }
    }
}
