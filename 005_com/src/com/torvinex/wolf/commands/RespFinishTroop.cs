/*
 * Response command with no fields whose code range covers only RespFinishTroop.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespFinishTroop, CommandCodes.RespFinishTroop)]
    public class RespFinishTroop : AbstractResponseCommand {
    }
}
