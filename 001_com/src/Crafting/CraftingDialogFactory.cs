/*
 * Holds static entry points that pick a crafting building from the current profile and open a
 * crafting dialog for it. Show chooses the prefab by the "newCraftingDialog" feature flag, loads
 * it, adds it to the root UI and sets its entity, and it also hands over a reward when one is
 * given. The other entry points return null without showing anything when there is no session or
 * profile. When no building qualifies, they show a sorry dialog and return null.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using CraftingResource = com.torvinex.wolf.config.CraftingResourceReward;
using TorviNex.Lang;

namespace Crafting
{
	public class CraftingDialogFactory
	{
		public static BaseCraftingDialog Show(TileEntity currentEntity, CraftingResource reward = null)
		{
			// The flag defaults to false, which selects the older craftingDialog prefab.
			bool newCraftingDialog = FeatureFlags.CheckFlag("newCraftingDialog", false);
			UnityAsset prefab = null;
			if (newCraftingDialog)
			{
				prefab = Config.Shared.uiConfig.newCraftingDialog;
			}
			else
			{
				prefab = Config.Shared.uiConfig.craftingDialog;
			}

			var prefabObject = ResourceLoader.Instance.Load(prefab);
			var craftingDialog = RootUI.AddDialogPrefab<BaseCraftingDialog>(prefabObject);
			// The entity is assigned after the dialog is added. ShowRecipesForResource is called
			// only when a reward is given.
			craftingDialog.currentEntity = currentEntity;
			if (reward != null)
			{
				craftingDialog.ShowRecipesForResource(reward);
			}

			return craftingDialog;
		}

		public static BaseCraftingDialog ShowAllRecipiesForIngredient(CraftingResource reward)
		{
			return ShowFromRelevantBuilding(reward);
		}

		public static BaseCraftingDialog ShowOnFirstAstronomyTowerIfHaveOtherwiseSorryMessage()
		{
			return ShowFromBuilding(BuildingType.AstronomyTower);
		}

		public static BaseCraftingDialog ShowOnFirstAlchemyHutIfHaveOtherwiseSorryMessage()
		{
			return ShowFromBuilding(BuildingType.AlchemyHut);
		}

		/// <summary>
		/// Pairs a building with the number of recipes it has that use the reward.
		/// </summary>
		struct BuildingRecipes
		{
			public TileEntity Building;
			public int RecipeCount;
		}

		private static BaseCraftingDialog ShowFromBuilding(BuildingType buildingType)
		{
			if (!Session.HasInstance || !Session.HasProfile)
			{
				return null;
			}

			var craftingEnts = UserProfile.Current.Crafting.GetCraftingEntites();

			if (craftingEnts != null)
			{
				// The first entity in list order whose building template has the requested type is
				// opened.
				foreach (TileEntity ent in craftingEnts)
				{
					var building = ent.TemplateAsBuilding;

					if (building != null && building.type == buildingType)
					{
						return Show(ent);
					}
				}
			}

			// A null list and a list with no match both end in the same error dialog.
			ShowErrorDialog();

			return null;
		}

		public static BaseCraftingDialog ShowOnFirstBuildingIfHaveOtherwiseSorryMessage()
		{
			return ShowFromFirstBuilding();
		}

		private static BaseCraftingDialog ShowFromRelevantBuilding(CraftingResource reward)
		{
			if (!Session.HasInstance || !Session.HasProfile)
			{
				return null;
			}

			var craftingEnts = UserProfile.Current.Crafting.GetCraftingEntites();
			if (craftingEnts != null && craftingEnts.Count > 0)
			{
				List<BuildingRecipes> buildingRecipes = new List<BuildingRecipes>(craftingEnts.Count);
				for (int i = 0; i < craftingEnts.Count; i++)
				{
					var building = craftingEnts[i];
					var folder = Collection.FilterByResource(reward, building);
					if (folder == null)
					{
						// Buildings with no matching folder, and later those with zero matching
						// recipes, are left out of the choice.
						continue;
					}
					var rec = new BuildingRecipes()
					{
						Building = building,
						RecipeCount = folder.GetRecipeCount()
					};
					if (rec.RecipeCount > 0)
					{
						buildingRecipes.Add(rec);
					}
				}

				if (buildingRecipes.Count > 0)
				{
					// Descending sort, so the building with the most matching recipes is opened.
					// Example: counts 5 and 2 open the building with 5.
					buildingRecipes.Sort((a, b) => b.RecipeCount.CompareTo(a.RecipeCount));
					// List.Sort is not a stable sort, so when several buildings tie for the top
					// count, list order does not decide which one opens.
					BuildingRecipes result = buildingRecipes[0];
					return Show(result.Building, reward);
				}
			}

			// This dialog appears when there are no buildings or when none has a recipe using the
			// reward.
			ShowUnableToCraftErrorDialog();

			return null;
		}

		private static BaseCraftingDialog ShowFromFirstBuilding(CraftingResource reward = null)
		{
			if (!Session.HasInstance || !Session.HasProfile)
			{
				return null;
			}

			var craftingEnts = UserProfile.Current.Crafting.GetCraftingEntites();
			if (craftingEnts != null && craftingEnts.Count > 0)
			{
				// The first crafting entity is opened. The reward is null when this is reached
				// through ShowOnFirstBuildingIfHaveOtherwiseSorryMessage.
				return Show(craftingEnts[0], reward);
			}

			ShowErrorDialog();

			return null;
		}

		private static void ShowErrorDialog()
		{
			BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
			{
				Title = "crafting-inventory-use-error-title".Tran("Sorry!"),
				Headline = "crafting-inventory-use-error-headline".Tran("No Alchemy Workshop"),
				Body = "crafting-inventory-use-error-body".Tran("You need to build an Alchemy Workshop to use this item.")
			});
		}

		private static void ShowUnableToCraftErrorDialog()
		{
			BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
			{
				Title = "crafting-inventory-use-error-title".Tran("Sorry!"),
				Headline = "crafting-inventory-cant-use-error-headline".Tran("Unable To Use This Ingredient"),
				Body = "crafting-inventory-cant-use-error-body".Tran("You don't have any recipes that use this ingredient.")
			});
		}
	}
}
