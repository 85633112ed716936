/*
 * Response command with no fields, registered for exactly one code, RespHarvestResource.
 */
using com.torvinex.wolf.commands.validators;
using System;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespHarvestResource, CommandCodes.RespHarvestResource)]
    public class RespHarvestResource : AbstractResponseCommand {
    }
}
