/*
 * Collects a finished troop upgrade. StartSequence ignores a null target, queues the command and
 * shows the upgraded-troop dialog at once, without waiting for Execute or a server reply. Execute
 * sends the id of the troop currently owned on the target's upgrade path. It then applies the
 * upgrade to the profile and resends the previous battle setup.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
    //Player collects completed troops
    public class FinishUpgradeTroopCommand : WolfServiceCommand {
        
        private TroopTemplate targetUpgrade;        

        public FinishUpgradeTroopCommand() {
        }

        public static void StartSequence(TroopTemplate targetUpgrade) {
            if (targetUpgrade == null) {
                return;
            }
            
            FinishUpgradeTroopCommand command = new FinishUpgradeTroopCommand {targetUpgrade = targetUpgrade};
            Session.Instance.Network.Enqueue(command);

			global::UpgradedTroopDialog.ShowForTroop(targetUpgrade);
        }

        protected override void Execute(WolfServiceReq req) {
            
            UserProfile profile = Session.Instance.Profile;
            
            // Looked up before FinishTroopUpgrade runs, so the id sent reflects the profile as it
            // was before this command changed it.
            TroopTemplate troop = profile.Troops.GetOwnedTroopTemplate(targetUpgrade.upgradePath);                        
            
            //Send the req
            req.finishTroop = new ReqFinishTroop {
                troopId = troop.id
            };          
            
            profile.Troops.FinishTroopUpgrade(targetUpgrade);

            profile.SendPreviousBattleSetup();
            
            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();
        }
    }
}
