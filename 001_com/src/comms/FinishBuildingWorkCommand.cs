/*
 * Finishes work on a building, either an upgrade or a removal, on the client and then tells the
 * server. The building must belong to the current profile and have work in progress. Execute
 * builds the request, finishes the work locally, invalidates the cached context and reminders, and
 * records analytics. For upgrades, StartSequence also runs a short transition and then shows the
 * upgraded-building dialog. The dialog uses the replacement building when the finished one was
 * replaced.
 */
using System.Collections;
using System.Collections.Generic;
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using TorviNex.Logger;

namespace comms
{
    /// <summary>
    /// Sends a command that will finish building work for a specific building
    /// </summary>
    public class FinishBuildingWorkCommand : WolfServiceCommand
    {
        EntityBuilding building;

        public static UnityEngine.Coroutine StartSequence(EntityBuilding building)
        {
            // BeingRemoved is read before enqueuing. The follow-up sequence runs only for
            // upgrades, and only when the command was accepted. Otherwise this returns null.
            bool startPostSequence = !building.BeingRemoved;
            if (Enqueue(building))
            {
                return startPostSequence ? StartPostFinishUpgradeSequence(building) : null;
            }
            return null;
        }

        public static bool Enqueue(EntityBuilding building)
        {
            if (building == null)
            {
                return false;
            }

            // Only buildings owned by the current profile can be finished.
            if (UserProfile.Current != building.Owner.PlayerInfo.Profile)
            {
                return false;
            }

            if (!building.WorkInProgress)
            {
                Logger.Warn("Building has no work in progress: " + building + " Cancelling PayToSkipBuildingWorkCommand.");
                return false;
            }

            var command = new FinishBuildingWorkCommand { building = building };
            Session.Instance.Network.Enqueue(command);
            return true;
        }

        protected override void Execute(WolfServiceReq req)
        {
            // The quest state-change hook runs before FinishWork alters the building.
            Session.Instance.Quests.PreStateChange();

            // The upgrade target is read before FinishWork runs. A null target means a removal:
            // the request then sends a null template id, and the analytics group is
            // "removeObstacle".
            BuildingTemplate upgradeTargetTemplate = this.building.BeingRemoved ? null : this.building.UpgradeTarget;
            req.finishBuilding = new ReqFinishBuilding
            {
                buildingId = building.Entity.Id,
                upgradeTargetTemplateId = upgradeTargetTemplate != null ? upgradeTargetTemplate.id : null
            };

            building.FinishWork();
            Session.Instance.Context.InvalidateContext();
            Session.Instance.Reminders.Invalidate();
            Analytics.TrackEvent("ig.complete", new Dictionary<string, string>
                {   {"ig_item",ConfigUtils.GetId(building.Entity.Template)},
                    {"ig_item_quantity","1"},
                    {"ig_item_group",upgradeTargetTemplate != null ? "building" : "removeObstacle" }
                });

            RecordCastleUpgrade(upgradeTargetTemplate);

        }

        public static UnityEngine.Coroutine StartPostFinishUpgradeSequence(EntityBuilding building)
        {
            // Returns null when no session exists, and no dialog is shown.
            if (Session.Exists)
            {
                return Session.Instance.StartCoroutine(PostFinishUpgradeTask(building));
            }
            return null;
        }

        static IEnumerator PostFinishUpgradeTask(EntityBuilding building)
        {
            // The quick-load transition is held for 0.7 seconds and released before the dialog
            // appears.
            Transition.Lock transition = Transition.Show(TransitionType.QuickLoad);
            yield return new UnityEngine.WaitForSeconds(0.7f);
            transition.Release();

            // If the finished building was replaced, the dialog describes the replacement instead.
            if (building.ReplacedBy != null)
            {
                building = building.ReplacedBy.Building;
            }

            UpgradedBuildingDialog.ShowForBuilding(building);
        }

        public static void RecordCastleUpgrade(BuildingTemplate upgradeTarget)
        {
             // Only castle upgrades are recorded. Every such upgrade sends the level-achieved
             // event.
             if (upgradeTarget != null && EntityConfigUtils.GetBuildingType(upgradeTarget) == BuildingType.Castle)
             {
                Analytics.TrackFBEvent("fb_mobile_level_achieved",
                    new Dictionary<string, string>
                    {
                        {"fb_level", upgradeTarget.level.ToString()},
                    }, null);

                // Levels 2 to 6 also send a per-level event, and level 6 sends an extra Facebook
                // event. Other levels send only the level-achieved event.
                switch (upgradeTarget.level)
                {
                    case 2:
                        Analytics.AdjustTrackEvent("stronghold2");
                        break;

                    case 3:
                        Analytics.AdjustTrackEvent("stronghold3");
                        break;

                    case 4:
                        Analytics.AdjustTrackEvent("stronghold4");
                        break;

                    case 5:
                        Analytics.AdjustTrackEvent("stronghold5");
                        break;
                    case 6:
                        Analytics.AdjustTrackEvent("stronghold6");
                        Analytics.TrackFBEvent("stronghold6");
                        break;


                }
            }
        }
    }
}
