/*
 * Response command with no fields whose code range covers only RespHarvestStones.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespHarvestStones, CommandCodes.RespHarvestStones)]
    public class RespHarvestStones : AbstractResponseCommand {
    }
}
