/*
 * Sends the player's switch ids to the server. CreateAndEnqueue stores the sequence, queues the
 * command and returns it, and Execute copies the ids into the request's array.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
    class UpdateSwitchesCommand : WolfServiceCommand
    {
        private IEnumerable<string> switches;

        public UpdateSwitchesCommand()
            : base()
        { }

        public static UpdateSwitchesCommand CreateAndEnqueue(IEnumerable<string> switches)
        {
            var cmd = new UpdateSwitchesCommand();
            cmd.switches = switches;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.updateSwitches = new ReqUpdateSwitches();
            // The sequence is materialised with ToArray at execute time, not at enqueue time.
            ArrayUtils.AddToArray<string>(ref req.updateSwitches.switches, this.switches.ToArray());
        }
    }
}
