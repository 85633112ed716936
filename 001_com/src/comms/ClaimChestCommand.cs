/*
 * Internal service command whose Execute adds nothing to the request and holds no state.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    internal class ClaimChestCommand : WolfServiceCommand
    {
        //----------------------------------------------------------------------
        protected override void Execute(WolfServiceReq req)
        {
        }
    }
}
