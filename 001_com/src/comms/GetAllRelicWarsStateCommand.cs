/*
 * Fetches the state of every relic war and passes the resulting array to a callback. The factory
 * queues the command and returns it. HandleResponse passes null to the callback when the response
 * has no relic wars section.
 */
using System;
using comms;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;

namespace comms
{
    // This class fetches all relic wars
    internal class GetAllRelicWarsStateCommand : WolfServiceCommand
    {
        /// <summary>
        /// Defaults to a no-op. The factory replaces it with whatever is passed in, even null, so
        /// HandleResponse checks for null before calling it.
        /// </summary>
        Action<RelicWarStateTO[]> completeAction = delegate { };

        public static GetAllRelicWarsStateCommand GetAllRelicWarsState(Action<RelicWarStateTO[]> complete)
        {
            var request = new GetAllRelicWarsStateCommand { completeAction = complete };

            Session.Instance.Network.Enqueue(request);
            return request;
        }

        protected override void Execute(WolfServiceReq req)
        {
            var reqGetAllRelicWarsState = new ReqGetAllRelicWarsState();

            req.getAllRelicWarsState = reqGetAllRelicWarsState;
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);

            RelicWarStateTO[] relics = null;
            if (resp.getAllRelicWarsState != null)
            {
                relics = resp.getAllRelicWarsState.relics;
            }

            if (completeAction != null)
            {
                completeAction(relics);
            }
        }
    }
}
