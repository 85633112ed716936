/*
 * Starts a troop upgrade. CreateAndEnqueue ignores a null target and refuses while any troop is
 * already upgrading. It stores the currently owned troop on the target's upgrade path alongside
 * the target. Execute reports the cost to analytics, spends it plus any extra cost, sends the
 * request and starts the upgrade in the profile with the same timestamp.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using System;

namespace comms
{
    //Player upgrades a troop
    public class StartUpgradeTroopCommand : WolfServiceCommand {
        
        /// <summary>
        /// The owned troop, captured when the command is created; Execute sends its id as the troop
        /// being upgraded.
        /// </summary>
        private TroopTemplate troop;
        private TroopTemplate targetUpgrade;

        public StartUpgradeTroopCommand() {
        }

        public static void CreateAndEnqueue(TroopTemplate targetUpgrade) {
            if (targetUpgrade == null) {
                return;
            }
            
            UserProfile profile = Session.Instance.Profile;            

            // Only one troop upgrade runs at a time, so any troop already upgrading blocks the
            // request.
            TroopTemplate upgrade = profile.Troops.FindUpgradingTroop();
            if (upgrade != null) {
                Logger.Warn("Already upgrading troop: " + upgrade.id + " cancelling " + targetUpgrade.id);
                return;
            }
            
            TroopTemplate troop = profile.Troops.GetOwnedTroopTemplate(targetUpgrade.upgradePath);
            
            StartUpgradeTroopCommand command = new StartUpgradeTroopCommand {
                troop = troop,
                targetUpgrade = targetUpgrade
            };
            
            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req) {
            // Called before any cost is spent or the upgrade starts.
            Session.Instance.Quests.PreStateChange();
            
            //Track upgrade event
            string action = "ig.buy";
            var dict = new System.Collections.Generic.Dictionary<string, string>();
            dict.Add("ig_item", targetUpgrade.id);
            dict.Add("ig_item_quantity", "1");
            dict.Add("ig_currency_type_spend", targetUpgrade.cost.type.ToString());
            dict.Add("ig_currency_quantity_spend", targetUpgrade.cost.amount.ToString());
            dict.Add("ig_item_group", "troop");
            Analytics.TrackEvent(action,dict);
            
            UserProfile profile = Session.Instance.Profile;            
            profile.Resources.Spend(targetUpgrade.cost);

            //Track extra cost event
            var extra = targetUpgrade.extraCost;
            // The extra cost is spent and tracked only when HasCost finds one, and its event uses
            // quantity 0 for the same item.
            if (ConfigUtils.HasCost(extra)) {
                profile.Resources.Spend(targetUpgrade.extraCost);
                action = "ig.buy";
                dict = new System.Collections.Generic.Dictionary<string, string>();
                dict.Add("ig_item", targetUpgrade.id);
                dict.Add("ig_item_quantity", "0");
                dict.Add("ig_currency_type_spend", extra.type.ToString());
                dict.Add("ig_currency_quantity_spend", extra.amount.ToString());
                dict.Add("ig_item_group", "troop");
                Analytics.TrackEvent(action,dict);
            }
                        
            // One reading feeds both the request's startTime and StartTroopUpgrade, so the server
            // and the profile agree on the start.
            DateTime currentTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
            
            //Send the req
            req.upgradeTroop = new ReqUpgradeTroop {
                troopId = troop.id, 
                startTime = DateUtils.DateTimeToUnixMSTimestamp(currentTime),
                upgradeTargetTroopId = targetUpgrade.id
            };         
            // Keyed by upgrade path, the same key used to look up the owned troop.
            profile.Troops.StartTroopUpgrade(targetUpgrade.upgradePath, currentTime);

            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();
        }
    }
}
