using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Acknowledges the defences the player has not yet taken in: each one's honour change is
    /// applied and it is marked reconciled when the request is built, and its id is sent.
    /// </summary>
    public class ReconcileAttacksCommand : WolfServiceCommand
    {
        private UserProfile profile;

        public ReconcileAttacksCommand()
        {
        }

        public static void CreateAndEnqueue(UserProfile profile)
        {
            Session.Instance.Network.Enqueue(new ReconcileAttacksCommand { profile = profile });
        }

        protected override void Execute(WolfServiceReq req)
        {
            List<string> battleIds = new List<string>();
            foreach (BattleResultTO defence in profile.Records.RecentDefences)
            {
                if (!defence.reconciled)
                {
                    profile.Resources.Add(ResourceType.Honour, defence.defenderHonourChange);
                    defence.reconciled = true;
                    battleIds.Add(defence.battleId);
                }
            }

            req.reconcileAttacks = new ReqReconcileAttacks
            {
                battleIds = battleIds.ToArray()
            };
        }
    }
}
