/*
 * Response command that returns chat notifications as a list, registered only for RespGetChat.
 */
using com.torvinex.wolf.commands.validators;
using System;
using System.Collections.Generic;
using com.torvinex.validators;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetChat, CommandCodes.RespGetChat)]
    public class RespGetChat : AbstractResponseCommand {
        /// <summary>
        /// A minimum count of zero lets an empty chat list pass validation.
        /// </summary>
        [ListValidator(CollectionCountMin = 0)]
        public List<NotificationTO> chatNotifications { get; set; }
    }
}
