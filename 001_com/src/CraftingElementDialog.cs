/*
 * Popup explaining one recipe ingredient. Show loads the prefab named in the UI config, adds it to
 * the root UI and runs Setup. The portrait and title depend on the reward type of the ingredient's
 * first reward. The body lists the rewards that would be spent, grouped with
 * ConfigUtils.CanAggregate and summed by quantity, inside a localized template. Which rewards are
 * listed and which template is used depend on whether the player owns enough of the ingredient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using com.torvinex.wolf.config;

public class CraftingElementDialog : BaseDialog {

    #region Serialize Fields

    [SerializeField]
    UILabel titleLabel = null;

    [SerializeField]
    UILabel largeTextLabel = null;

    [SerializeField]
    PortraitPanelSymbol portraitPanel = null;
    
    #endregion

    #region Dialog Lifecycle

    /// <summary>
    /// Setup runs right after the prefab is added, so the returned dialog is already filled in.
    /// </summary>
    public static CraftingElementDialog Show(CraftingRecipeIngredientTemplate ingredientTemplate,
                                             CraftingRecipeTemplate recipeTemplate)
    {
        UnityAsset preload = Config.Shared.uiConfig.craftingElementDialog;
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(preload, false);
        
        CraftingElementDialog dialog = RootUI.AddDialogPrefab<CraftingElementDialog>(prefab);
        dialog.Setup(ingredientTemplate, recipeTemplate);
        return dialog;
    }

    void Setup(CraftingRecipeIngredientTemplate ingredientTemplate, CraftingRecipeTemplate recipeTemplate)
    {
        // The title label is set only for evolution material, crafting resource and battle booster
        // rewards. A battle booster on a panel with no ScalingSprite falls through to the generic
        // SetTemplate. With no ingredient or no panel, the portrait is deactivated.
        BaseReward ingredient = PlayerCrafting.GetFirstIngredient(ingredientTemplate);

        if(ingredient != null && portraitPanel != null)
        {
            if(ingredient is EvolutionMaterialReward)
            {
                portraitPanel.SetTemplate(ingredient as EvolutionMaterialReward);
                PopulateUtil.Populate(titleLabel, Lang.Tran((ingredient as EvolutionMaterialReward).evolutionMaterial.name));
            }
            else if(ingredient is CraftingResourceReward)
            {
                portraitPanel.SetTemplate(ingredient as CraftingResourceReward);
                PopulateUtil.Populate(titleLabel, Lang.Tran((ingredient as CraftingResourceReward).craftingResource.name));
            }
            else if(ingredient is BattleBoosterReward && portraitPanel.ScalingSprite != null)
            {
                BattleBoosterReward bonusReward = ingredient as BattleBoosterReward;
                
                ScalingSprite bonusSprite = bonusReward.boost.GetScalingSprite();
                ResourceLoader.Instance.LoadInto(portraitPanel.ScalingSprite, bonusSprite);
                PopulateUtil.Populate(titleLabel, Lang.Tran(bonusReward.boost.name));
            }
            else
            {
                portraitPanel.SetTemplate(ingredient);
            }
        }
        else
        {
            portraitPanel.SetActiveIfExists(false);
        }
        
        string labelText = GetIngredientExplanation(ingredientTemplate, recipeTemplate);
        PopulateUtil.Populate(largeTextLabel, labelText);
    }

    /// <summary>
    /// Takes the first remaining reward, pulls every later reward that CanAggregate with that first
    /// one, and repeats. Groups keep first-seen order, but merged members are appended in reverse
    /// scan order: [A1, B, A2, A3] gives [[A1, A3, A2], [B]]. A copy is worked on, so the caller's
    /// list is not changed.
    /// </summary>
    List<List<BaseReward>> AggregrateRewards(List<BaseReward> originalRewards)
    {
        List<List<BaseReward>> output = new List<List<BaseReward>>();
        List<BaseReward> rewardsToBeAggregatedCopy = new List<BaseReward>(originalRewards);

        while(rewardsToBeAggregatedCopy.Count > 0)
        {
            List<BaseReward> thisGroupOfAggregatedBaseRewards = new List<BaseReward>();

            BaseReward selfReward = rewardsToBeAggregatedCopy[0];
            thisGroupOfAggregatedBaseRewards.Add(rewardsToBeAggregatedCopy[0]);
            rewardsToBeAggregatedCopy.RemoveAt(0);

            for(int index = rewardsToBeAggregatedCopy.Count - 1; index >= 0; --index)
            {
                if(ConfigUtils.CanAggregate(selfReward, rewardsToBeAggregatedCopy[index]))
                {
                    thisGroupOfAggregatedBaseRewards.Add(rewardsToBeAggregatedCopy[index]);
                    rewardsToBeAggregatedCopy.RemoveAt(index);
                }
            }

            output.Add(thisGroupOfAggregatedBaseRewards);
        }
        return output;
    }


    string GetIngredientExplanation(CraftingRecipeIngredientTemplate ingredientTemplate, 
                                    CraftingRecipeTemplate recipeTemplate)
    {
        int numberOfIngredientsPlayerHas = PlayerCrafting.GetNumItemsPlayerOwns(ingredientTemplate);
        int numberRequiredByRecipe = PlayerCrafting.GetIngredientAmountRequired(ingredientTemplate);

        // For example, owning 3 when 5 are required gives false.
        bool playerMeetsRequirements = numberOfIngredientsPlayerHas >= numberRequiredByRecipe;

        StringBuilder ingredientList = new StringBuilder();

        // When the player has enough, only the rewards that would be removed are listed; otherwise
        // every option is listed.
        List<BaseReward> ingredients = playerMeetsRequirements
            ? PlayerCrafting.GetRewardsToRemoveForIngredient(ingredientTemplate)
            : PlayerCrafting.GetAllIngredientRewards(ingredientTemplate);

        List<List<BaseReward>> aggregatedRewards = AggregrateRewards(ingredients);
        for(int index = 0; index < aggregatedRewards.Count; ++index)
        {
            List<BaseReward> bonuses = aggregatedRewards[index];
            if(bonuses.Count > 0)
            {
                // Quantities are summed for the known reward types, and any other type counts 1.
                // Two CraftingResourceRewards of 2 and 3 give 5, which is rendered through the
                // group's first reward.
                int count = 0;
                for(int jndex = 0; jndex < bonuses.Count; ++jndex)
                {
                    if(bonuses[jndex] is ChestReward)
                    {
                        count += (bonuses[jndex] as ChestReward).quantity;
                    }
                    else if(bonuses[jndex] is CraftingResourceReward)
                    {
                        count += (bonuses[jndex] as CraftingResourceReward).quantity;
                    }
                    else if (bonuses[jndex] is MaterialReward)
                    {
                        count += (bonuses[jndex] as MaterialReward).quantity;
                    }
                    else if (bonuses[jndex] is EvolutionMaterialReward)
                    {
                        count += (bonuses[jndex] as EvolutionMaterialReward).quantity;
                    }
                    else if (bonuses[jndex] is BattleBoosterReward)
                    {
                        count += (bonuses[jndex] as BattleBoosterReward).quantity;
                    }
                    else
                    {
                        count++;
                    }
                }
                // The splitter is shown only when there are several options and the player lacks
                // enough of them.
                bool showRewardSplitter = ingredientTemplate.ingredientOptions.Length > 1 && !playerMeetsRequirements;
                ingredientList.AppendLine(bonuses[0].GetBaseRewardString(count, showRewardSplitter));
            }
        }

        var tokens = new Dictionary<string, string> {
            {"ingredientlocation", Lang.Tran(ingredientTemplate.locationDescription)},
            {"recipename", Lang.Tran(recipeTemplate.name)},
            {"recipeelements", ingredientList.ToString()},
            {"recipeingredientamount", ingredientTemplate.amount.ToString()}
        };

        // The condition reduces to having enough or having a single option; only several options
        // without enough use the "any of the following" template.
        if(playerMeetsRequirements || 
           (!playerMeetsRequirements && ingredientTemplate.ingredientOptions.Length == 1))
        {
            return Lang.Tran("crafting-ingredient-usage", tokens,
                             "[ingredientlocation]\n\nIf the [recipename] is crafted you" +
                             " will be spending:\n[recipeelements]");
        }
        else
        {
            return Lang.Tran("crafting-ingredient-usage-multiple-not-enough", tokens,
                         "[ingredientlocation]\n\nIf the [recipename] is crafted you" +
                         " will be spending [recipeingredientamount]" +
                         " of any of the following:\n[recipeelements]");
        }
    }

    #endregion
}
