/*
 * Finishes a running crafting job early in exchange for premium currency. Execute finds the job's
 * progress record and takes its scheduled finish time as the start time plus the recipe's crafting
 * duration. It prices the remaining wait with TimeCost, spends that amount from the profile and
 * sends a request carrying the same resource it spent. If the workshop has no progress record for
 * the recipe, Execute returns without filling the request or touching the profile.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using UnityEngine;

namespace comms
{
    //Player pays to skip crafting
    public class PayToSkipCraftingCommand : WolfServiceCommand {
        
        public CraftingRecipeTemplate recipeTemplate;
        public TileEntity craftEntity;

        public PayToSkipCraftingCommand() {
        }

        public static void StartSequence(CraftingRecipeTemplate _recipeTemplate, TileEntity _craftEntity) {
            if (_recipeTemplate == null || _craftEntity == null) {
                return;
            }
            
            PayToSkipCraftingCommand command = new PayToSkipCraftingCommand {recipeTemplate = _recipeTemplate, craftEntity = _craftEntity};
            
            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req) {
            UserProfile profile = Session.Instance.Profile;
            CraftingRecipeTO recipeProgress = profile.Crafting.GetRecipeProgressForRecipe(craftEntity, recipeTemplate.id);
            
            if (recipeProgress == null) {
                return;
            }
            
            DateTime startTime = DateUtils.UnixTimeStampToDateTime(recipeProgress.startTime);
            // Example: a 300-second recipe started 100 seconds ago finishes 200 seconds from now,
            // so leftToWaitForFinish is 200 s and that span is what gets priced.
            DateTime finishTime = startTime.AddSeconds(recipeTemplate.craftingTimeSecs);
            TimeSpan leftToWaitForFinish = finishTime.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());
            long finishTimeMs = DateUtils.DateTimeToUnixMSTimestamp(finishTime);
            
            int skipCost = TimeCost.GetCostForTime(leftToWaitForFinish);
            Resource spendCost = ConfigUtils.CreateResource(ResourceType.Premium, skipCost);
            profile.Resources.Spend(spendCost);

            req.payToSkipCrafting = new ReqPayToSkipCrafting {
                recipeId = recipeTemplate.id,
                completionTime = finishTimeMs,
                alchemyWorkshopBuildingId = craftEntity.Id,
                spent = spendCost
            };
            
            // Uses the scheduled finish time rather than the current time, matching the
            // completionTime in the request.
            profile.Crafting.FinishCrafting(recipeTemplate, craftEntity, finishTimeMs);
            
            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();
        }
    }
}
