/*
 * Response command with no fields, registered for exactly one code, RespFinishBuilding.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespFinishBuilding, CommandCodes.RespFinishBuilding)]
    public class RespFinishBuilding : AbstractResponseCommand {
    }
}
