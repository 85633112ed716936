/*
 * Response command that returns the list of alliance member records, registered for the one code
 * RespGetAllianceMembers.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using System.Collections.Generic;
using com.torvinex.validators;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetAllianceMembers, CommandCodes.RespGetAllianceMembers)]
    public class RespGetAllianceMembers : AbstractResponseCommand {
        /// <summary>
        /// A minimum count of zero lets an alliance with no listed members pass validation.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<AllianceMemberTO> members { get; set; }
    }
}
