/*
 * Response command that returns recommended alliances as a list, registered only for
 * RespGetAllianceRecommendations.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using System.Collections.Generic;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetAllianceRecommendations, CommandCodes.RespGetAllianceRecommendations)]
    public class RespGetAllianceRecommendations : AbstractResponseCommand {
        /// <summary>
        /// The minimum count of zero accepts an empty list when there are no recommendations.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<AllianceTO> alliances { get; set; }
    }
}
