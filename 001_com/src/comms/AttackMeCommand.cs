/*
 * Queues a request carrying an empty ReqAttackMe; Execute copies that prepared object into the
 * outgoing batch request unchanged.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
    public class AttackMeCommand : WolfServiceCommand
    {
        private ReqAttackMe attackMe;

        public static void CreateAndEnqueue()
        {
            var cmd = new AttackMeCommand { attackMe = new ReqAttackMe() };
            Session.Instance.Network.Enqueue(cmd);
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.attackMe = attackMe;
        }
    }
}
