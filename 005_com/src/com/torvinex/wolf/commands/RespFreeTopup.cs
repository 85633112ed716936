/*
 * Response command with no payload, mapped to the single code RespFreeTopup.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespFreeTopup, CommandCodes.RespFreeTopup)]
    public class RespFreeTopup : AbstractResponseCommand {
    }
}
