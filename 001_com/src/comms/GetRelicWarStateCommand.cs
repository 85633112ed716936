/*
 * GetRelicWarState builds a command holding the relic id and sends it through the base Execute
 * with a reply callback; the Execute override copies that id into req.getRelicWarState.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Fetches the current state of one relic war; onResult gets it when the reply carries one.
    /// </summary>
    public class GetRelicWarStateCommand : WolfServiceCommand
    {
        private string relicId;

        public GetRelicWarStateCommand()
        {
        }

        public static void GetRelicWarState(string relicId, Action<RelicWarStateTO> onResult)
        {
            GetRelicWarStateCommand command = new GetRelicWarStateCommand { relicId = relicId };
            command.Execute(resp =>
            {
                // onResult is not called when the reply, its getRelicWarState part or the relic is
                // null, so callers get no signal that the request failed.
                if (resp != null && resp.getRelicWarState != null && resp.getRelicWarState.relic != null && onResult != null)
                {
                    onResult(resp.getRelicWarState.relic);
                }
            }, null);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.getRelicWarState = new ReqGetRelicWarState
            {
                relicId = relicId
            };
        }
    }
}
