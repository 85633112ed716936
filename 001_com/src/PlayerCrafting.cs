/*
 * Tracks the player's crafting records and answers questions about recipes and ingredients.
 * Records are CraftingRecipeTO entries in one array. They are loaded from the PlayerTO, appended
 * by ClaimRecipeReward and StartCrafting, and closed by FinishCrafting. A record whose
 * completedTime is 0 and whose building id matches a crafting building is the craft in progress
 * there. Static helpers read recipe templates and the current UserProfile to check time windows
 * and ownership, and to count what the player holds of each ingredient. They also build the list
 * of rewards to take away for a recipe, choosing among optional ingredients in their configured
 * order.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;
using com.torvinex.wolf.model;
using Wolf;
using raksha;

public class PlayerCrafting : PlayerComponent 
{
    /// <summary>
    /// Every crafting record this player has, whether claimed, in progress or finished; it starts
    /// empty and is replaced by the loaded array in PopulateFromTO.
    /// </summary>
    CraftingRecipeTO[] allCraftingRecipes = new CraftingRecipeTO[0];

    #region PlayerComponent

    public override void PopulateFromTO(PlayerTO to) {
        base.PopulateFromTO(to);

        // A missing crafting section is created on the TO itself, so the TO keeps it; the field
        // then refers to the same array object as to.crafting.recipes.
        if (to.crafting == null) {
            to.crafting = new CraftingTO();
        } 

        allCraftingRecipes = to.crafting.recipes;
    }
    #endregion

    public CraftingRecipeTO[] GetAllCrafting() {
        return allCraftingRecipes;
    }

    /// <summary>
    /// Unlocks a recipe by appending a record that carries only the recipe id and no building;
    /// IsRecipeOwned matches on the id alone, so this is enough to mark a locked template as owned.
    /// </summary>
    public void ClaimRecipeReward(CraftingRecipeReward reward) {
        CraftingRecipeTO newRecipe = new CraftingRecipeTO();
        newRecipe.recipeId = reward.craftingRecipe_id;

        ArrayUtils.AddToArray(ref allCraftingRecipes, newRecipe);
    }

    /// <summary>
    /// Returns the reward of the first option that has one, scanning options in array order rather
    /// than by their order field. It returns null for a null template, for null or empty options,
    /// or when no option has a reward.
    /// </summary>
    public static BaseReward GetFirstIngredient(CraftingRecipeIngredientTemplate ingredientTemplate) {
        if(ingredientTemplate != null) {
            if(ingredientTemplate.ingredientOptions != null) {
                if(ingredientTemplate.ingredientOptions.Length > 0) {
                    for(int i = 0; i<ingredientTemplate.ingredientOptions.Length; i++) {
                        if(ingredientTemplate.ingredientOptions[i].ingredientOptions != null) {
                            return ingredientTemplate.ingredientOptions[i].ingredientOptions;
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// startTime is a millisecond timestamp compared against server time, not device time; the
    /// comparison is strict, so at exactly the start instant the recipe has not started yet.
    /// </summary>
    public static bool IsTimeAfterStartTime(CraftingRecipeTemplate template) {
        DateTime startDateTime = DateUtils.ToDateTimeMs(template.startTime);
        DateTime serverTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
        return serverTime > startDateTime;
    }

    /// <summary>
    /// Also strict, so at exactly the end instant the recipe is already outside its window.
    /// </summary>
    public static bool IsTimeBeforeEndTime(CraftingRecipeTemplate template) {
        DateTime endDateTime = DateUtils.ToDateTimeMs(template.endTime);
        DateTime serverTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
        return serverTime < endDateTime; ;
    }

    public static bool IsTimeWithinBounds(CraftingRecipeTemplate template) {
        return IsTimeAfterStartTime(template) && IsTimeBeforeEndTime(template);
    }

    /// <summary>
    /// Checks ownership against the current user's records; with no profile or crafting component
    /// loaded, recipeSaves stays null, so only unlocked templates count as owned.
    /// </summary>
    public static bool IsRecipeOwned(CraftingRecipeTemplate template) {
        CraftingRecipeTO[] recipeSaves = null;
        if (UserProfile.Current != null && UserProfile.Current.Crafting != null) {
            recipeSaves = UserProfile.Current.Crafting.GetAllCrafting();
        }
        return IsRecipeOwned(template, recipeSaves);
    }

    /// <summary>
    /// Unlocked templates are owned by everyone; a locked one needs a record whose recipeId equals
    /// the template id, whether that record was claimed, is in progress or is finished.
    /// </summary>
    public static bool IsRecipeOwned(CraftingRecipeTemplate template, CraftingRecipeTO[] recipeSaves) {
        if (!template.locked) {
            return true;
        }
        if (recipeSaves == null) {
            return false;
        }
        for (int i = 0; i < recipeSaves.Length; i++) {
            if (recipeSaves[i].recipeId == template.id) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Finds the in-progress record for one recipe at one building: the same recipe id, the same
    /// building id and a completedTime of 0. StartCrafting and FinishCrafting both use it, so a
    /// finished record is ignored and the same recipe can be started there again.
    /// </summary>
    public CraftingRecipeTO GetRecipeProgressForRecipe(TileEntity craftingEntity, string recipeId) {
        if(allCraftingRecipes != null) {
            for(int i = 0; i<allCraftingRecipes.Length; i++) {
                CraftingRecipeTO recipe = allCraftingRecipes[i];
                if(recipe.recipeId == recipeId && recipe.alchemyWorkshopBuildingId == craftingEntity.Id && recipe.completedTime == 0) {
                    return recipe;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Reads records from the current user's crafting component rather than from this instance's
    /// array.
    /// </summary>
    public int GetQuantityUsed(string recipeId) {
        CraftingRecipeTO[] recipeSaves = UserProfile.Current.Crafting.GetAllCrafting();
        return GetQuantityUsed(recipeId, recipeSaves);
    }

    /// <summary>
    /// An unknown id gives a null template and therefore a maximum of 0.
    /// </summary>
    public int GetMaxQuantity(string id) {
        var craftingRecipeTemplate = Config.Shared.GetCraftingRecipeById(id);
        return GetMaxQuantity(craftingRecipeTemplate);
    }

    public int GetMaxQuantity(CraftingRecipeTemplate recipe) {
        if (recipe == null) {
            return 0;
        }
        return recipe.maxQuantity;
    }

    public int GetQuantityUsed(string recipeId, CraftingRecipeTO[] recipeSaves) {
        CraftingRecipeTemplate template = Config.Shared.GetCraftingRecipeById(recipeId);
        return GetQuantityUsed(template, recipeSaves);
    }

    /// <summary>
    /// Sums craftedCount across every record of this recipe, so each finished craft adds to the
    /// total: two finished records with craftedCount 1 each give 2. An unknown template gives 0.
    /// </summary>
    public int GetQuantityUsed(CraftingRecipeTemplate template, CraftingRecipeTO[] recipeSaves) {
        if (template == null) {
            return 0;
        }
        int quantityUsed = 0;
        for (int i = 0; i < recipeSaves.Length; i++) {
            CraftingRecipeTO recipe = recipeSaves[i];
            if (recipe.recipeId == template.id) {
                quantityUsed = quantityUsed + recipe.craftedCount;
            }
        }
        return quantityUsed;
    }

	/// <summary>
	/// Gathers the tile entities of every Alchemy Hut and Astronomy Tower in the loaded world; the
	/// list is empty when the world or its entities are not loaded.
	/// </summary>
	public List<TileEntity> GetCraftingEntites() {
        List<TileEntity> craftingEntities = new List<TileEntity>();

        if (Profile.World != null && Profile.World.Entities != null) {
            Profile.World.Entities.ForEachBuilding(delegate(EntityBuilding building) {
                if (building.TemplateAsBuilding.type == BuildingType.AlchemyHut || building.TemplateAsBuilding.type == BuildingType.AstronomyTower) {
                    craftingEntities.Add(building.Entity);
                }
                return true;
            });
        }

        return craftingEntities;
	}

    /// <summary>
    /// Looks up the template of the first in-progress record at this building, whatever its recipe;
    /// null when nothing is in progress there or the config does not know the recipe id.
    /// </summary>
    public CraftingRecipeTemplate FindCraftingRecipe(TileEntity craftingEntity) {
        if (allCraftingRecipes != null) {
            for (int i = 0; i < allCraftingRecipes.Length; i++) {
                CraftingRecipeTO recipe = allCraftingRecipes[i];
                if (recipe.alchemyWorkshopBuildingId == craftingEntity.Id && recipe.completedTime == 0) {
                    return Config.Shared.GetCraftingRecipeById(recipe.recipeId);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as FindCraftingRecipe, but returns the record itself, giving access to its start
    /// time and counts.
    /// </summary>
    public CraftingRecipeTO FindCraftingRecipeState(TileEntity craftingEntity)
    {
        if (allCraftingRecipes != null)
        {
            for (int i = 0; i < allCraftingRecipes.Length; i++)
            {
                CraftingRecipeTO recipe = allCraftingRecipes[i];
                if (recipe.alchemyWorkshopBuildingId == craftingEntity.Id && recipe.completedTime == 0)
                {
                    return recipe;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Both events pass the recipe id and the crafting building's entity id, and are raised after
    /// the record array has been updated.
    /// </summary>
    public event Action<string, int> CraftingStarted;
    public event Action<string, int> CraftingFinished;

    /// <summary>
    /// Appends a new in-progress record for this recipe at this building. The guard only refuses a
    /// second craft of the same recipe at the same building; records for other recipes at that
    /// building are not checked here.
    /// </summary>
    public void StartCrafting(CraftingRecipeTemplate _recipeTemplate, TileEntity _craftEntity, long startTime) {
        CraftingRecipeTO recipeProgress = GetRecipeProgressForRecipe(_craftEntity, _recipeTemplate.id);
        if(recipeProgress != null) {
            Logger.ErrorCh("tileworld", ErrorCodes.Crafting, "StartCrafting failed as already have a craft in progress");
            return;
        }

        CraftingRecipeTO craftRecipe = new CraftingRecipeTO();
        craftRecipe.alchemyWorkshopBuildingId = _craftEntity.Id;
        craftRecipe.completedTime = 0;
        craftRecipe.recipeId = _recipeTemplate.id;
        craftRecipe.startTime = startTime;

        ArrayUtils.AddToArray<CraftingRecipeTO>(ref allCraftingRecipes, craftRecipe);
        
        if (CraftingStarted != null) {
            CraftingStarted(_recipeTemplate.id, _craftEntity.Id);
        }
    }

    public void FinishCrafting(CraftingRecipeTemplate _recipeTemplate, TileEntity _craftEntity, long _completionTime) {
        CraftingRecipeTO recipeProgress = GetRecipeProgressForRecipe(_craftEntity, _recipeTemplate.id);
        if(recipeProgress == null) {
            Logger.ErrorCh("tileworld", ErrorCodes.Crafting, "FinishCrafting failed as nothing in progress");
            return;
        }

        // Incrementing craftedCount and setting completedTime closes the record. With a nonzero
        // completion time it no longer matches the in-progress lookups, but it stays in the array
        // and counts toward GetQuantityUsed.
        recipeProgress.craftedCount++;
        recipeProgress.completedTime = _completionTime;

        if (CraftingFinished != null) {
            CraftingFinished(_recipeTemplate.id, _craftEntity.Id);
        }

        // send crafting now  - no opportunity to purchase another item !
        Session.Instance.Network.FlushASAP();
    }

    /// <summary>
    /// Concatenates the removal lists of every ingredient in the recipe; a recipe without
    /// ingredients yields an empty list.
    /// </summary>
    public static List<BaseReward> GetRewardsToRemoveForRecipe(CraftingRecipeTemplate craftingRecipeTemplate) {
        List<BaseReward> outRewards = new List<BaseReward>();
        if(craftingRecipeTemplate.ingredients != null) {
            for(int i = 0; i<craftingRecipeTemplate.ingredients.Length; i++) {
                outRewards.AddRange(GetRewardsToRemoveForIngredient(craftingRecipeTemplate.ingredients[i]));
            }
        }
        return outRewards;
    }
    
    /// <summary>
    /// Gets a list of all the possible rewards that could be used in the ingredient, doesnt take into account how many of each its entitled too
    /// </summary>
    public static List<BaseReward> GetAllIngredientRewards(CraftingRecipeIngredientTemplate craftingRecipeIngredientTemplate) {
        // Each option's reward is deep copied, so callers can change the returned rewards without
        // touching the template.
        List<BaseReward> outRewards = new List<BaseReward>();
        if(craftingRecipeIngredientTemplate.ingredientOptions != null) {
            for(int i = 0; i<craftingRecipeIngredientTemplate.ingredientOptions.Length; i++) {
                ProtoItem item = craftingRecipeIngredientTemplate.ingredientOptions[i].ingredientOptions.DeepCopy();
                outRewards.Add((BaseReward)item);
            }
        }
        return outRewards;
    }

    /// <summary>
    /// Builds the rewards to remove for one ingredient. With a single option, that option's reward
    /// is deep copied once and added amount times, so the list holds the same copy repeatedly. With
    /// several options, they are sorted by order and used up from what the player owns until the
    /// required total is met.
    /// </summary>
    public static List<BaseReward> GetRewardsToRemoveForIngredient(CraftingRecipeIngredientTemplate craftingRecipeIngredientTemplate) {
        List<BaseReward> outRewards = new List<BaseReward>();
        if(craftingRecipeIngredientTemplate.ingredientOptions != null) {
            if(craftingRecipeIngredientTemplate.ingredientOptions.Length == 1) {
                ProtoItem item = craftingRecipeIngredientTemplate.ingredientOptions[0].ingredientOptions.DeepCopy();
                for(int amount = 0; amount<craftingRecipeIngredientTemplate.amount; amount++) {
                    outRewards.Add((BaseReward)item);
                }
            } else {
                // Sorting a copy leaves the template's own options array untouched.
                List<CraftingRecipeOptionalIngredientTemplate> ingredientTemplateList = new List<CraftingRecipeOptionalIngredientTemplate>(craftingRecipeIngredientTemplate.ingredientOptions);
                ingredientTemplateList.Sort(delegate (CraftingRecipeOptionalIngredientTemplate a, CraftingRecipeOptionalIngredientTemplate b) {
                    return a.order.CompareTo(b.order);
                });

                // Example: an ingredient of amount 2 whose first option is a resource reward of
                // quantity 3 needs 6 in total. If the player owns 4 of the first option and 10 of
                // the second, the first copy gets quantity 4, leaving 2, the second gets 2, and
                // the loop stops.
                int amountRequired = GetIngredientAmountRequired(craftingRecipeIngredientTemplate);

                for(int i = 0; i<ingredientTemplateList.Count; i++) {
                    int amountOwned = GetNumItemsPlayerOwns(ingredientTemplateList[i].ingredientOptions);
                    // minimum is the lesser of what is owned and what is still required; an option
                    // the player owns none of still yields a zero-quantity entry if it is a
                    // quantity-based type.
                    int minimum = amountRequired;
                    if(amountOwned < amountRequired) {
                        minimum = amountOwned;
                    }

                    // Rewards with a quantity field become one copy carrying the count; any other
                    // type is added as that many separate deep copies, each standing for one item.
                    BaseReward item = (BaseReward)ingredientTemplateList[i].ingredientOptions.DeepCopy();
                    if(item is CurrencyReward) {
                        (item as CurrencyReward).resource.amount = minimum;
                        outRewards.Add(item);
                    } else if(item is ChestReward) {
                        (item as ChestReward).quantity = minimum;
                        outRewards.Add(item);
                    } else if(item is CraftingResourceReward) {
                        (item as CraftingResourceReward).quantity = minimum;
                        outRewards.Add(item);
                    } else if(item is MaterialReward) {
                        (item as MaterialReward).quantity = minimum;
                        outRewards.Add(item);
                    } else if(item is EvolutionMaterialReward) {
                        (item as EvolutionMaterialReward).quantity = minimum;
                        outRewards.Add(item);
                    } else if(item is BattleBoosterReward) {
                        (item as BattleBoosterReward).quantity = minimum;
                        outRewards.Add(item);
                    } else if(item is TitanGearReward) {
                        (item as TitanGearReward).quantity = minimum;
                        outRewards.Add(item);
                    } else {
                        for(int i2 = 0; i2 < minimum; i2++) {
                            outRewards.Add((BaseReward)item.DeepCopy());
                        }
                    }
                    // If the options together hold less than required, the loop ends with
                    // amountRequired still positive and the list covers only what the player owns.
                    amountRequired -= minimum;
                    if(amountRequired <= 0) {
                        break;
                    }
                }
            }
        }
        return outRewards;
    }

    /// <summary>
    /// Total owned across all options of all ingredients, adding together counts of different item
    /// kinds.
    /// </summary>
    public static int GetNumItemsPlayerOwns(CraftingRecipeTemplate recipeTemplate) {
        int outNum = 0;
        
        if(recipeTemplate.ingredients != null) {             
            for(int i = 0; i<recipeTemplate.ingredients.Length; i++) {
                outNum += GetNumItemsPlayerOwns(recipeTemplate.ingredients[i]);
            }
        }
        return outNum;
    }

    /// <summary>
    /// Sums ownership over every option of the ingredient.
    /// </summary>
    public static int GetNumItemsPlayerOwns(CraftingRecipeIngredientTemplate recipeIngredientTemplate) {
        int outNum = 0;
        if(recipeIngredientTemplate.ingredientOptions != null) {
            for(int i = 0; i<recipeIngredientTemplate.ingredientOptions.Length; i++) {
                outNum += GetNumItemsPlayerOwns(recipeIngredientTemplate.ingredientOptions[i].ingredientOptions);
            }
        }
        return outNum;
    }

    /// <summary>
    /// Currency comes from the player's resources and titan gear from the titan gear component,
    /// which gives 0 when no gear is set. Boosters, chests, crafting resources and evolution
    /// materials are summed over inventory entries with a positive count and a matching id. Any
    /// other type, MaterialReward included, counts as 0.
    /// </summary>
    public static int GetNumItemsPlayerOwns(BaseReward baseReward) {
        int outNum = 0;
        UserProfile userProfile = UserProfile.Current;
        InventoryItemTO[] inventory = userProfile.Inventory.Items;
        if(baseReward is CurrencyReward) {
            CurrencyReward currencyReward = baseReward as CurrencyReward;
            outNum = userProfile.Resources.Get(currencyReward.resource.type);
        } else if(baseReward is BattleBoosterReward) {
            BattleBoosterReward battleBoosterReward = baseReward as BattleBoosterReward;
            for(int i = inventory.Length - 1; i >= 0; i--) {
                InventoryItemTO item = inventory[i];
                if(item.count > 0 && item.reward != null && item.reward is BattleBoosterReward) {
                    if((item.reward as BattleBoosterReward).boost_id == battleBoosterReward.boost_id) {
                        outNum += item.count;
                    }
                }
            }
        } else if(baseReward is ChestReward) {
            ChestReward chestReward = baseReward as ChestReward;
            for(int i = inventory.Length - 1; i >= 0; i--) {
                InventoryItemTO item = inventory[i];
                if(item.count > 0 && item.reward != null && item.reward is ChestReward) {
                    ChestReward invReward = item.reward as ChestReward;
                    if(invReward.chestId_id == chestReward.chestId_id) {
                        outNum += item.count;
                    }
                }
            }
        } else if(baseReward is CraftingResourceReward) {
            CraftingResourceReward craftingResourceReward = baseReward as CraftingResourceReward;
            for(int i = inventory.Length - 1; i >= 0; i--) {
                InventoryItemTO item = inventory[i];
                if(item.count > 0 && item.reward != null && item.reward is CraftingResourceReward) {
					CraftingResourceReward invReward = item.reward as CraftingResourceReward;
                    if(invReward.craftingResource_id == craftingResourceReward.craftingResource_id) {
                        outNum += item.count;
                    }
                }
            }
        } else if(baseReward is EvolutionMaterialReward) {
            EvolutionMaterialReward evolutionReward = baseReward as EvolutionMaterialReward;
            for(int i = inventory.Length - 1; i >= 0; i--) {
                InventoryItemTO item = inventory[i];
                if(item.count > 0 && item.reward != null && item.reward is EvolutionMaterialReward) {
					EvolutionMaterialReward invReward = item.reward as EvolutionMaterialReward;
                    if(invReward.evolutionMaterial_id == evolutionReward.evolutionMaterial_id) {
                        outNum += item.count;
                    }
                }
            }
        } else if(baseReward is TitanGearReward) {
            TitanGearReward titanGearReward = baseReward as TitanGearReward;
            if(titanGearReward.gear != null) {
                outNum += userProfile.TitanGear.GetGearCountForCrafting(titanGearReward.gear);
            }
        }

        return outNum;
    }

    /// <summary>
    /// The required amount is the first option's reward count times the ingredient amount; only the
    /// first option's count is used. Example: a first option that is a chest reward of quantity 2
    /// and an ingredient amount of 3 give 6.
    /// </summary>
    public static int GetIngredientAmountRequired(CraftingRecipeIngredientTemplate ingredientTemplate) {
        int amount = 0;
        if(ingredientTemplate != null) {
            if(ingredientTemplate.ingredientOptions != null) {
                if(ingredientTemplate.ingredientOptions.Length > 0) {
                    CraftingRecipeOptionalIngredientTemplate optionTemplate = ingredientTemplate.ingredientOptions[0];
                    if(optionTemplate.ingredientOptions != null) { 
                        amount += GetBaseRewardCount(optionTemplate.ingredientOptions);
                    }
                }
            }
        }
        amount = amount * ingredientTemplate.amount;
        return amount;
    }

    /// <summary>
    /// Types without a quantity field count as 1, as does a currency reward with no resource.
    /// </summary>
    public static int GetBaseRewardCount(BaseReward baseReward) {
        int amount = 1;
        // its been designed this way so that we can add a quantity field to more of the rewards in the future such as evolution material or cards.
        if(baseReward is ChestReward) {
            amount = (baseReward as ChestReward).quantity;
        } else if(baseReward is CraftingResourceReward) {
            amount = (baseReward as CraftingResourceReward).quantity;
        } else if(baseReward is MaterialReward) {
            amount = (baseReward as MaterialReward).quantity;
        } else if(baseReward is EvolutionMaterialReward) {
            amount = (baseReward as EvolutionMaterialReward).quantity;
        } else if(baseReward is BattleBoosterReward) {
            amount = (baseReward as BattleBoosterReward).quantity;
        } else if(baseReward is TitanGearReward) {
            amount = (baseReward as TitanGearReward).quantity;
        } else if(baseReward is CurrencyReward && ((baseReward as CurrencyReward).resource) != null) {
            amount = (baseReward as CurrencyReward).resource.amount;
        }
        return amount;
    }
}
