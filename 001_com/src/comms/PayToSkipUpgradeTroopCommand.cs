/*
 * Finishes a troop upgrade early in exchange for premium currency. StartSequence queues the
 * command and shows the upgraded-troop dialog at once. Execute reads the remaining upgrade time,
 * prices it with TimeCost and spends that premium amount. It sends the owned troop's id with a
 * resource of the same amount, then completes the upgrade locally, resends the previous battle
 * setup and records a skip analytics event.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms {
    //Player pays to skip troop upgrade
    public class PayToSkipUpgradeTroopCommand : WolfServiceCommand {
        
        private TroopTemplate targetUpgrade;        

        public PayToSkipUpgradeTroopCommand() {
        }

        public static void StartSequence(TroopTemplate targetUpgrade) {
            if (targetUpgrade == null) {
                return;
            }
            
            PayToSkipUpgradeTroopCommand command = new PayToSkipUpgradeTroopCommand {targetUpgrade = targetUpgrade};
            Session.Instance.Network.Enqueue(command);

			global::UpgradedTroopDialog.ShowForTroop(targetUpgrade);
        }

        protected override void Execute(WolfServiceReq req) {
            UserProfile profile = Session.Instance.Profile;
            
            // Read before FinishTroopUpgrade runs, so both the request and the analytics item
            // refer to the troop as it was owned before this skip.
            TroopTemplate troop = profile.Troops.GetOwnedTroopTemplate(targetUpgrade.upgradePath);
            TimeSpan leftToWaitForFinish = profile.Troops.FindUpgradeFinishTimeLeft();
            
            int skipCost = TimeCost.GetCostForTime(leftToWaitForFinish);
            profile.Resources.Spend(ResourceType.Premium, skipCost);

            req.payToSkipTroop = new ReqPayToSkipTroop {
                troopId = troop.id,
                spent = ConfigUtils.CreateResource(ResourceType.Premium, skipCost)
            };          
            
            profile.Troops.FinishTroopUpgrade(targetUpgrade);

            profile.SendPreviousBattleSetup();
            
            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("ig_item", troop.id);
            dict.Add("ig_item_quantity", "1");
            dict.Add("ig_currency_type_spend", ResourceType.Premium.ToString());
            dict.Add("ig_currency_quantity_spend", skipCost.ToString());
            // Remaining wait in whole seconds. Convert.ToInt64 rounds to the nearest value, so
            // 90.6 s is reported as 91.
            dict.Add("ig_progress", Convert.ToInt64(leftToWaitForFinish.TotalSeconds).ToString());
            dict.Add("ig_item_group", "troop");
            Analytics.TrackEvent("ig.skip", dict);
        }
    }
}
