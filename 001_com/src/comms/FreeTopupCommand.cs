using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Requests a free top-up of battle stones up to the stones cap
    /// </summary>
    class FreeTopupCommand : WolfServiceCommand
    {
        /// <summary>
        /// Tops up battle stones for free and uses one of the profile's free top-ups.
        /// </summary>
        public static void CreateAndEnqueue()
        {
            var command = new FreeTopupCommand();
            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.freeTopup = new ReqFreeTopup
            {
                amount = (int)Config.Shared.globals.stonesCap - Session.Instance.Profile.Resources.Get(ResourceType.Stones),
                resource = ResourceType.Stones
            };

            var profile = Session.Instance.Profile;
            // The free top-up counter drops and the stones missing to the cap are added locally
            // when the request is built, ahead of the server reply.
            profile.profileExtraTo.freeBattleStoneTopups--;
            profile.Resources.Add(req.freeTopup.resource, req.freeTopup.amount);
        }
    }
}
