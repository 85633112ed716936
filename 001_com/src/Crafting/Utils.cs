/*
 * Static helpers for showing recipes. GetFirstResultOfRecipe returns the first non-null entry in a
 * template's result array, or null when the template, the array or every entry is missing.
 * SetRecipeImage uses that reward to fill a portrait, and GetRarityColor turns a recipe's rarity
 * colour into a Unity Color.
 */
using com.torvinex.wolf.config;
using UnityEngine;

namespace Crafting
{
	public static class Utils
	{
		public static BaseReward GetFirstResultOfRecipe(CraftingRecipeTemplate recipeTemplate)
		{
			if (recipeTemplate != null && recipeTemplate.result != null && recipeTemplate.result.Length > 0)
			{
				for (int i = 0; i < recipeTemplate.result.Length; i++)
				{
					if (recipeTemplate.result[i] != null)
					{
						return recipeTemplate.result[i];
					}
				}
			}
			return null;
		}

		public static void SetRecipeImage(CraftingRecipeTemplate recipeTemplate, PortraitPanelSymbol recipePortrait, Material recipePortraitMaterial = null)
		{
			if (recipePortrait != null && recipeTemplate != null)
			{
				recipePortrait.SetActiveIfExists(true);

				BaseReward reward = Utils.GetFirstResultOfRecipe(recipeTemplate);
				if (reward != null)
				{
					// Evolution and crafting resource rewards go through their typed SetTemplate
					// overloads. Boosters load their scaling sprite directly. Any other reward, or
					// a booster when the portrait has no ScalingSprite, uses the generic
					// SetTemplate. Both of those last two paths set usesUnityShader.
					bool usesUnityShader = false;
					if (reward is EvolutionMaterialReward)
					{
						recipePortrait.SetTemplate(reward as EvolutionMaterialReward);
					}
					else if (reward is CraftingResourceReward)
					{
						recipePortrait.SetTemplate(reward as CraftingResourceReward);
					}
					else if (reward is BattleBoosterReward && recipePortrait.ScalingSprite != null)
					{
						usesUnityShader = true;
						BattleBoosterReward booster = reward as BattleBoosterReward;
						com.torvinex.wolf.config.ScalingSprite sprite = booster.boost.GetScalingSprite();
						ResourceLoader.Instance.LoadInto(recipePortrait.ScalingSprite, sprite);
					}
					else
					{
						usesUnityShader = true;
						recipePortrait.SetTemplate(reward);
					}

					// When a material is given for those paths, the sprite switches to relative UV
					// colours and takes the material. Otherwise relative UVs are switched off
					// whenever a ScalingSprite exists.
					if (usesUnityShader && recipePortraitMaterial != null)
					{
						recipePortrait.ScalingSprite.ColoursAreRelativeUVs = true;
						recipePortrait.ScalingSprite.ResetMaterial(recipePortraitMaterial);
					}
					else if (recipePortrait.ScalingSprite != null)
					{
						recipePortrait.ScalingSprite.ColoursAreRelativeUVs = false;
					}
				}
			}
			else
			{
				// This branch is reached when either the portrait or the template is null.
				recipePortrait.SetActiveIfExists(false);
			}
		}

		public static Color GetRarityColor(this Recipe recipe)
		{
			var rarity = recipe.GetRarity();
			// A recipe with no rarity falls back to white.
			return rarity != null ? CmsConverter.ParseColor(rarity.colour) : Color.white;
		}
	}

}
