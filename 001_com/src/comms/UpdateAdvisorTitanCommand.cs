/*
 * Sends the chosen adviser titan id to the server. CreateAndEnqueue stores the id, queues the
 * command and returns it, and Execute copies the id into the request.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    class UpdateAdvisorTitanCommand : WolfServiceCommand
    {
        private string adviserTitanId;

        public UpdateAdvisorTitanCommand()
            : base()
        {}

        public static UpdateAdvisorTitanCommand CreateAndEnqueue(string adviserTitanId)
        {
            var cmd = new UpdateAdvisorTitanCommand();
            cmd.adviserTitanId = adviserTitanId;
            Session.Instance.Network.Enqueue(cmd);
            return cmd;
        }

        protected override void Execute(WolfServiceReq req)
        {
            // No local state is changed here; the id is passed on as given.
            req.updateAdviserTitan = new ReqUpdateAdviserTitan();
            req.updateAdviserTitan.adviserTitanId = this.adviserTitanId;
        }
    }
}
