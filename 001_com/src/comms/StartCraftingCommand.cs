/*
 * Starts a crafting job on a workshop entity. CreateAndEnqueue rejects a null recipe and any
 * entity that already has a recipe in progress, then queues the command together with a callback.
 * Execute removes the recipe's ingredients from the profile by kind and records the job with the
 * same start time it sends to the server. HandleResponse later reports the recipe id through the
 * callback. Currency and inventory removals are reported to analytics as purchases of the recipe.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using System.Collections.Generic;

namespace comms
{
    //Player crafts
    public class StartCraftingCommand : WolfServiceCommand {        
        
        private CraftingRecipeTemplate recipeTemplate;
        private TileEntity craftEntity;
        private static Action<bool, string> asc;
        /// <summary>
        /// Starts as an empty delegate; CreateAndEnqueue replaces it with the caller's callback.
        /// </summary>
        private Action<bool, string> completeDelegate = delegate(bool success, string recipeId) {}; 

        public StartCraftingCommand() {
        }

        public static void CreateAndEnqueue(CraftingRecipeTemplate _recipeTemplate, TileEntity _craftEntity, Action<bool, string> _completeDelegate) {
            if (_recipeTemplate == null) {
                return;
            }
            UserProfile profile = Session.Instance.Profile;

            // Allows one job per entity: a non-null result means the entity is busy, so the
            // request is dropped with a warning.
            CraftingRecipeTemplate crafting = profile.Crafting.FindCraftingRecipe(_craftEntity);
            if (crafting != null) {
                Logger.Warn("Already crafting: " + crafting.id + " cancelling " + _recipeTemplate.id);
                return;
            }

            StartCraftingCommand command = new StartCraftingCommand() {recipeTemplate = _recipeTemplate, craftEntity = _craftEntity, completeDelegate = _completeDelegate};

            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req) {
            // Called before any of the profile changes below.
            Session.Instance.Quests.PreStateChange();
            UserProfile profile = Session.Instance.Profile;
            DateTime currentTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
            long startTimeMs = DateUtils.DateTimeToUnixMSTimestamp(currentTime);            
            
            //Send the req
            req.startCrafting = new ReqStartCrafting {
                recipeId = recipeTemplate.id,
                startTime = startTimeMs,
                alchemyWorkshopBuildingId = craftEntity.Id,
            };

            //Update Profile
            //Remove the item
            List<BaseReward> removeItems = PlayerCrafting.GetRewardsToRemoveForRecipe(recipeTemplate);
            // Each ingredient is removed according to its type. Currency is spent, titan gear is
            // consumed through the gear store when present, and anything else is removed from the
            // inventory.
            for (int i = 0; i < removeItems.Count; i++) {
                if (removeItems[i] is CurrencyReward) {
                    CurrencyReward currencyReward = (CurrencyReward)removeItems[i];
                    profile.Resources.Spend(currencyReward.resource);
                    TrackEvent(recipeTemplate, currencyReward);
                }
                else if (removeItems[i] is TitanGearReward) {
                    var gearReward = (TitanGearReward)removeItems[i];
                    if (gearReward.gear != null) {
                        // Gear removals are not sent to analytics, unlike the other two kinds.
                        profile.TitanGear.SpendGearOnCrafting(gearReward.gear, gearReward.quantity);
                    }
                }
                else {
                    profile.Inventory.Remove(removeItems[i], true);
                    TrackEvent(recipeTemplate, profile.Inventory.GetAnalyticsDict(removeItems[i]));
                }
            }
            
            //Crafting     
            profile.Crafting.StartCrafting(recipeTemplate, craftEntity, startTimeMs);

            Session.Instance.Reminders.Invalidate();
        }

        internal override void HandleResponse(WolfServiceResp resp) {
            base.HandleResponse(resp);
            // Reports success with the recipe id once the base handler has run.
            this.completeDelegate(true, recipeTemplate.id);
        }

        private void TrackEvent(CraftingRecipeTemplate recipeTemplate, CurrencyReward rewardToRemove) {
            string action = "ig.buy";            
            var dict = new Dictionary<string, string>();
            dict.Add("ig_item", recipeTemplate.id);
            dict.Add("ig_item_quantity", "1");
            dict.Add("ig_currency_type_spend", rewardToRemove.resource.type.ToString());
            dict.Add("ig_currency_quantity_spend", rewardToRemove.resource.amount.ToString());
            dict.Add("ig_item_group", "Crafting");
            
            Analytics.TrackEvent(action, dict);
        }

        /// <summary>
        /// Changes the dictionary built by the inventory in place, overwriting its item, quantity
        /// and group keys while keeping any other keys it added.
        /// </summary>
        private void TrackEvent(CraftingRecipeTemplate recipeTemplate, Dictionary<string, string> dict) {                  
            dict["ig_item"] = recipeTemplate.id;
            dict["ig_item_quantity"] = "1";
            dict["ig_item_group"] = "Crafting";

            Analytics.TrackEvent("ig.buy", dict);
        }
    }
}
