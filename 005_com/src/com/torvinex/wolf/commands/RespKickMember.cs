/*
 * Response command that reports the result of removing an alliance member through a nested status
 * enum.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespKickMember, CommandCodes.RespKickMember)]
    public class RespKickMember : AbstractResponseCommand {
        /// <summary>
        /// Carries the outcome of the kick request.
        /// </summary>
        public KickStatus status { get; set; }

        /// <summary>
        /// OK has the value zero and is the enum's default, so a status that is never set reads as
        /// OK.
        /// </summary>
        public enum KickStatus {
            OK,
            MEMBER_NO_LONGER_ALLY,
            YOU_ARE_NOT_ADMIN
        }
    }
}
