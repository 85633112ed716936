/*
 * Wraps one recipe template together with the tile entity it is offered from, and works out the
 * recipe's crafting state. GetRecipeState runs in the constructor and again on each RefreshState.
 * It reads the current player's crafting saves, the requirements and the server time. Most status
 * properties come from the stored RecipeState, but HasExpired reads the clock on every call.
 * SortValue holds the position of the single result's rarity in the shared rarity config. Only
 * OnCraft and RefreshState set it, so it stays 0 until one of them runs. MeetsRequirements and
 * FilterByRequirements decide whether the recipe is listed.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

namespace Crafting
{
    public class Recipe
    {
        public Recipe(CraftingRecipeTemplate template, TileEntity craftedFromEntity)
        {
            Template = template;
            Entity = craftedFromEntity;
            SortValue = 0;
            RecipeState = GetRecipeState();
        }

        public CraftingRecipeTemplate Template { get; private set; }

        public TileEntity Entity { get; private set; }

        public State RecipeState { get; private set; }

        public int SortValue { get; private set; }

        public bool ReadyToCollect
        {
            get { return RecipeState == State.ReadyToComplete; }
        }

        public bool InProgressButNotReadyToCollect
        {
            get {
                return RecipeState == State.InProgressInAnotherBuilding || RecipeState == State.InProgressInThisBuilding;
            }
        }

        /// <summary>
        /// Unlike InProgressButNotReadyToCollect, this also counts ReadyToComplete.
        /// </summary>
        public bool InProgress
        {
            get {
                return RecipeState == State.InProgressInAnotherBuilding || RecipeState == State.InProgressInThisBuilding || RecipeState == State.ReadyToComplete;
            }
        }

        /// <summary>
        /// Expiry is checked against the clock on each read, so CanCraft can turn false without a
        /// state refresh.
        /// </summary>
        public bool CanCraft
        {
            get { return !IsLocked && !HasExpired && !HasExceededMaximumCrafts && IsOwned; }
        }

        public bool HasExceededMaximumCrafts
        {
            get { return RecipeState == State.AlreadyBuiltMaxQuantity; }
        }

        public bool IsOwned
        {
            get { return RecipeState != State.NotOwned; }
        }

        public bool HasExpired
        {
            get { return TimePassed(Template.endTime); }
        }

        public bool IsLocked
        {
            get { return RecipeState == State.RequirementLocked; }
        }

        /// <summary>
        /// Marks the recipe as crafting in this building without rereading saves, then updates its
        /// rarity order.
        /// </summary>
        public void OnCraft()
        {
            RecipeState = State.InProgressInThisBuilding;
            ApplyRaritySortOrder();
        }

        public void RefreshState()
        {
            RecipeState = GetRecipeState();
            ApplyRaritySortOrder();
        }

        private void ApplyRaritySortOrder()
        {
            // Rarity ordering applies only when the result count is exactly one. GetRarity
            // reads result[0], so an empty result array would throw there.
            if (Template.result.Length == 1)
            {
                var recipeRarity = GetRarity();
                if (recipeRarity != null)
                    GetRaritySortOrder(recipeRarity);
            }
        }

        /// <summary>
        /// SortValue grows by the rarity's index in the configured list. For example, the third
        /// configured rarity adds 2. It starts again from zero on each call, so repeated calls
        /// give the same value.
        /// </summary>
        private void GetRaritySortOrder(Rarity rarity)
        {
            SortValue = 0;
            // If the rarity's id is not in the config, the loop never breaks. SortValue then ends
            // at the number of configured rarities, which places the recipe after every listed
            // rarity.
            foreach (var rarityConfig in Config.Shared.rarities)
            {
                if (rarityConfig.id == rarity.id)
                    break;
                SortValue++;
            }
        }

        /// <summary>
        /// Only booster and gear rewards give a rarity here. Any other result type returns null,
        /// and ApplyRaritySortOrder then leaves SortValue as it was.
        /// </summary>
        public Rarity GetRarity()
        {
            var result = Template.result[0];
            var booster = result as BattleBoosterReward;
            if (booster != null)
            {
                return booster.boost.baseRarity;
            }

            var gear = result as TitanGearReward;
            if (gear != null)
            {
                return gear.gear.rarity;
            }

            return null;
        }

        /// <summary>
        /// A null Template fails. A missing displayRequirement, entity or building counts as
        /// passing. All three checks must pass.
        /// </summary>
        public bool MeetsRequirements()
        {
            if (Template == null)
                return false;

            var meetsConfiguredRequirment = true;
            if (Template.displayRequirement != null)
            {
                meetsConfiguredRequirment = Requirements.Eval(Template.displayRequirement);
            }

            var meetsBuildingRequirement = true;
            if (Entity != null && Entity.Building != null)
            {
                meetsBuildingRequirement = Entity.Building.EffectiveLevel >= Template.buildingMinimumLevel;
            }

            var meetsSimultaneousRule = true;
            // Only a craft running in another building blocks the recipe when
            // canCraftSimultaneously is off. A craft running in this building does not.
            var isInProgress = RecipeState == State.InProgressInAnotherBuilding;
            if (isInProgress && !Template.canCraftSimultaneously)
            {
                meetsSimultaneousRule = false;
            }

            return meetsConfiguredRequirment && meetsBuildingRequirement && meetsSimultaneousRule;
        }

        public void FilterByRequirements(ref List<Recipe> output)
        {
            var meetsRequirement = MeetsRequirements();
            // An expired recipe stays listed while it is in progress or ready to collect.
            var hasExpired = HasExpired && !InProgress;
            if (!meetsRequirement || hasExpired)
                return;
            output.Add(this);
        }

        private bool TimePassed(ulong time)
        {
            // An endTime of 0 means no end, so the recipe never expires.
            if (time == 0)
                return false;
            
            var timeToCheck = time.ToDateTimeMs();
            var now = BasicServerTime.Instance.GetCurrentTime();

            return now > timeToCheck;
        }

        /// <summary>
        /// Checks run in a fixed order and the first that applies wins. For example, a recipe that
        /// is both unowned and locked reports NotOwned. The saves are searched for a running craft
        /// only when ownership, the craft requirement, the remaining crafts and the start time all
        /// pass. A null Template gives NotMade.
        /// </summary>
        private State GetRecipeState()
        {
            if (Template != null)
            {
                var saves = UserProfile.Current.Crafting.GetAllCrafting();

                if (!PlayerCrafting.IsRecipeOwned(Template, saves))
                    return State.NotOwned;

                if (Template.craftRequirement != null && !Requirements.Eval(Template.craftRequirement))
                    return State.RequirementLocked;

                if (!HasCraftsRemaining(saves))
                    return State.AlreadyBuiltMaxQuantity;

                var recipeStartTime = Template.startTime.ToDateTimeMs();
                var now = BasicServerTime.Instance.GetCurrentTime();
                if (now < recipeStartTime)
                    return State.BeforeStartTime;

                if (saves == null)
                    return State.NotMade;

                return SearchCurrentCraftingingRecipesForState(saves, Entity);
            }

            return State.NotMade;
        }

        /// <summary>
        /// Scans the saves for this recipe's id, skipping any save that has both a start time and a
        /// completed time. A save tied to this entity's id chooses between ReadyToComplete and
        /// InProgressInThisBuilding. A save tied to another nonzero building returns
        /// InProgressInAnotherBuilding at once. When both kinds exist, the result therefore depends
        /// on the order of the saves.
        /// </summary>
        private State SearchCurrentCraftingingRecipesForState(CraftingRecipeTO[] recipeSaves, TileEntity craftedFromEntity)
        {
            if (craftedFromEntity == null || recipeSaves == null)
                return State.NotMade;

            for (var i = 0; i < recipeSaves.Length; i++)
            {
                var save = recipeSaves[i];
                if (save.recipeId != Template.id)
                    continue;

                if (save.startTime > 0 && save.completedTime > 0)
                    continue;

                if (save.alchemyWorkshopBuildingId == craftedFromEntity.Id)
                {
                    const long msInS = 1000;
                    // craftingTimeSecs is scaled to milliseconds to match startTime and the clock.
                    // Example: a start of 5,000,000 with 60 seconds gives a ready time of
                    // 5,060,000.
                    var craftTime = save.startTime + (Template.craftingTimeSecs * msInS);
                    var readyToComplete = BasicServerTime.Instance.GetCurrentTimeLongMs() >= craftTime;

                    return readyToComplete ? State.ReadyToComplete : State.InProgressInThisBuilding;
                }
                
                // A save with building id 0 is passed over, and the scan continues.
                if (save.alchemyWorkshopBuildingId != 0)
                    return State.InProgressInAnotherBuilding;
            }

            return State.NotMade;
        }

        private bool HasCraftsRemaining(CraftingRecipeTO[] recipeSaves)
        {
            // how many can we make?
            var maxQty = UserProfile.Current.Crafting.GetMaxQuantity(Template);
            
            // zero max qty means you can use it infinite number of times
            if (maxQty == 0)
                return true;

            // number of times this recipe has been used.
            var numUsed = UserProfile.Current.Crafting.GetQuantityUsed(Template, recipeSaves);
            // Example: with a maximum of 3 and 3 already used, this gives false, and the state
            // becomes AlreadyBuiltMaxQuantity.
            return numUsed < maxQty;
        }

        /// <summary>
        /// Stops at the first ingredient the player is short of. An empty ingredient list gives
        /// true.
        /// </summary>
        public bool HasAllIngredients()
        {
            foreach (var ingredient in Template.ingredients)
            {
                var amountPlayerHas = PlayerCrafting.GetNumItemsPlayerOwns(ingredient);
                var amountRequired = PlayerCrafting.GetIngredientAmountRequired(ingredient);
                var hasEnough = amountPlayerHas >= amountRequired;

                if (!hasEnough)
                    return false;
            }
            
            return true;
        }

        public enum State
        {
            NotMade,
            InProgressInThisBuilding,
            InProgressInAnotherBuilding,
            ReadyToComplete,
            AlreadyBuiltMaxQuantity,
            RequirementLocked,
            BeforeStartTime,
            NotOwned
        }
    }
}
