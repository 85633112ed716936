/*
 * Queues a membership decision for the player identified by clide. Approve sends approved true
 * with no comment; Decline sends false with the given message as the comment. Both go through the
 * session's network queue and are written into the batch request when Execute runs.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
    public class ApproveMembershipCommand : WolfServiceCommand
    {
        private bool approved;
        private string clide;
        private string message;
        
        public static void Approve(string clide)
        {
            var cmd = new ApproveMembershipCommand() { clide = clide, approved = true };
            Session.Instance.Network.Enqueue(cmd);
        }

        public static void Decline(string clide, string message)
        {
            var cmd = new ApproveMembershipCommand { clide = clide, approved = false, message = message };
            Session.Instance.Network.Enqueue(cmd);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.approveMembership = new ReqApproveMembership
            {
                clide = clide,
                approved = approved,
                comment = message
            };
        }
    }
}
