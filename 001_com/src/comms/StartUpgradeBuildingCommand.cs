/*
 * Starts upgrading a building, or removing it when no upgrade target is given. CreateAndEnqueue
 * checks the request and queues the command. If the building can already finish its current work,
 * it also queues a finish command. Execute starts the work on the building, spends the cost and
 * any extra cost, reports each to analytics and sends the request with the building's work start
 * time.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    //Player upgrades a building
    public class StartUpgradeBuildingCommand : WolfServiceCommand {
        
        private EntityBuilding building;
        private BuildingTemplate targetUpgrade;

        public StartUpgradeBuildingCommand() {
        }

        public static void CreateAndEnqueue(EntityBuilding building, BuildingTemplate targetUpgrade = null) {
            if (building == null) {
                return;
            }
            // A null target means removal, which is allowed only for removable obstacles.
            if (targetUpgrade == null) {
                // This is a remove request
                if (!building.IsRemovableObstacle()) {
                    Logger.Error (36, "Trying to remove building where it is not removable: " + building.TemplateAsBuilding.id);
                    return;
                }
            }

            // Refuses to start while the building has work in progress.
            if (building.WorkInProgress) {
                Logger.Warn("Building already work in progress: " + building + " Cancelling upgrade action.");
                return;
            }
            
            StartUpgradeBuildingCommand command = new StartUpgradeBuildingCommand {
                building = building,
                targetUpgrade = targetUpgrade
            };
            Session.Instance.Network.Enqueue(command);            

            // Checked after the upgrade command is queued, so the finish command is enqueued after
            // it.
            if (building.CanFinishWork())
            {
                FinishBuildingWorkCommand.Enqueue(building);
            }
        }

        protected override void Execute(WolfServiceReq req) {
            Session.Instance.Quests.PreStateChange();

            //Send the req
            Resource cost = targetUpgrade != null ? targetUpgrade.cost : building.Template.cost;
            // For a removal, both costs come from the building's current template.
            Resource extrCost = targetUpgrade != null ? targetUpgrade.extraCost : building.Template.extraCost;

            if (targetUpgrade != null) {
                // Work starts before the request is built, so building.WorkStartTime below
                // reflects this upgrade or removal.
                building.StartUpgrade(targetUpgrade);
            }
            else {
                building.StartRemove();
            }

            //Update profile
            UserProfile profile = Session.Instance.Profile;
            // The main cost is always spent; the extra cost is spent only when HasCost reports
            // one.
            profile.Resources.Spend(cost);
            if (ConfigUtils.HasCost(extrCost)) {
                profile.Resources.Spend(extrCost);
            }
            //Track upgrade event
            var itemId = targetUpgrade != null ? targetUpgrade.id : building.TemplateAsBuilding.id;
            string action = "ig.buy";
            var dict = new System.Collections.Generic.Dictionary<string, string>();
            dict.Add("ig_item", itemId);
            dict.Add("ig_item_quantity", "1");
            dict.Add("ig_currency_type_spend", cost.type.ToString());
            dict.Add("ig_currency_quantity_spend", cost.amount.ToString());
            dict.Add("ig_item_group", targetUpgrade != null ? "building" : "removeObstacle" );
            Analytics.TrackEvent(action,dict);

            //Track extra cost event
            if (ConfigUtils.HasCost(extrCost)) {
                action = "ig.buy";
                dict = new System.Collections.Generic.Dictionary<string, string>();
                dict.Add("ig_item", itemId);
                // Logged as a separate event with quantity 0 for the same item and group.
                dict.Add("ig_item_quantity", "0");
                dict.Add("ig_currency_type_spend", extrCost.type.ToString());
                dict.Add("ig_currency_quantity_spend", extrCost.amount.ToString());
                dict.Add("ig_item_group", targetUpgrade != null ? "building" : "removeObstacle" );
                Analytics.TrackEvent(action,dict);
            }

            // upgradeTargetTemplateId is null for a removal. The start time is the building's own
            // work start time converted to Unix milliseconds.
            req.upgradeBuilding = new ReqUpgradeBuilding {
                buildingId = building.Entity.Id, 
                startTime = DateUtils.DateTimeToUnixMSTimestamp(building.WorkStartTime),
                upgradeTargetTemplateId = (targetUpgrade != null ? targetUpgrade.id : null),
            };
            
            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();
        }
    }
}
