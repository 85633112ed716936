/*
 * StartSequence queues the command and, unless the work is a removal, starts
 * FinishBuildingWorkCommand's post-finish upgrade sequence right away, without waiting for the
 * queued command. Execute prices the skip from GetSkipWorkCost and spends that much Premium. It
 * then fills the request, finishes the work, invalidates the context and reminders, tracks ig.skip
 * and records the castle upgrade.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Pays premium to finish a building's work at once: the price follows the time left, is spent
    /// and the work finished when the request is built, as FinishBuildingWorkCommand does.
    /// </summary>
    public class PayToSkipBuildingWorkCommand : WolfServiceCommand
    {
        private EntityBuilding building;
        private string transactionTrackingId;

        public PayToSkipBuildingWorkCommand()
        {
        }

        /// <summary>
        /// Queues the skip and then shows the upgrade dialog, unless the work was a removal.
        /// </summary>
        public static UnityEngine.Coroutine StartSequence(EntityBuilding building, string transactionTrackingId)
        {
            // A null building or one with no work in progress queues nothing and returns null.
            if (building == null || !building.WorkInProgress)
            {
                return null;
            }

            // Read before the command is queued, while the work is still in progress.
            bool startPostSequence = !building.BeingRemoved;
            Session.Instance.Network.Enqueue(new PayToSkipBuildingWorkCommand
            {
                building = building,
                transactionTrackingId = transactionTrackingId
            });
            return startPostSequence ? FinishBuildingWorkCommand.StartPostFinishUpgradeSequence(building) : null;
        }

        protected override void Execute(WolfServiceReq req)
        {
            // Quests are told before the spend and FinishWork change any state.
            Session.Instance.Quests.PreStateChange();

            int skipCost = building.GetSkipWorkCost();
            Resource spent = ConfigUtils.CreateResource(ResourceType.Premium, skipCost);
            Session.Instance.Profile.Resources.Spend(spent);

            // Read before FinishWork and null for a removal. That null then gives a null template
            // id in the request, the "removeObstacle" analytics group and a null argument to
            // RecordCastleUpgrade.
            BuildingTemplate upgradeTargetTemplate = building.BeingRemoved ? null : building.UpgradeTarget;
            req.payToSkipBuilding = new ReqPayToSkipBuilding
            {
                buildingId = building.Entity.Id,
                upgradeTargetTemplateId = upgradeTargetTemplate != null ? upgradeTargetTemplate.id : null,
                spent = spent
            };

            // Called only after the request is filled, so the request carries the target as it
            // stood before the work ended.
            building.FinishWork();
            Session.Instance.Context.InvalidateContext();
            Session.Instance.Reminders.Invalidate();

            var dict = new Dictionary<string, string>
            {
                {"ig_item", ConfigUtils.GetId(building.Entity.Template)},
                {"ig_item_quantity", "1"},
                {"ig_currency_type_spend", ResourceType.Premium.ToString()},
                {"ig_currency_quantity_spend", skipCost.ToString()},
                {"ig_item_group", upgradeTargetTemplate != null ? "building" : "removeObstacle"}
            };
            // transaction_id is added only for a non-empty tracking id.
            if (!string.IsNullOrEmpty(transactionTrackingId))
            {
                dict["transaction_id"] = transactionTrackingId;
            }
            Analytics.TrackEvent("ig.skip", dict);

            FinishBuildingWorkCommand.RecordCastleUpgrade(upgradeTargetTemplate);
        }
    }
}
