/*
 * Shows one ingredient row: a portrait of the ingredient's first option, its title, an
 * owned/required count, and enough/not-enough indicators. Setup stores the ingredient and its
 * parent recipe template, then calls Refresh. The row hides itself when the ingredient data has no
 * usable options, or when it has a portrait but no first ingredient reward. Clicking opens a
 * crafting dialog for the ingredient, and HasEnoughIngredients repeats the owned-versus-required
 * check without touching the UI.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

namespace Crafting
{
	public class RecipeIngreientElement : MonoBehaviour
	{
		[SerializeField]		private PortraitPanelSymbol	IngredientPortrait;
		[SerializeField]		private UILabel				IngredientName;
		[SerializeField]		private UILabel				IngredientCount;
		[SerializeField]		private GameObject			EnoughIndicator;
		[SerializeField]		private GameObject			NotEnoughIndicator;

		CraftingRecipeTemplate RecipeTemplate;
		CraftingRecipeIngredientTemplate IngredientTemplate;

		public void Setup( CraftingRecipeIngredientTemplate ingredientTemplate, CraftingRecipeTemplate recipeTemplate )
		{
			IngredientTemplate = ingredientTemplate;
			RecipeTemplate = recipeTemplate;
			Refresh();
		}

		public void Refresh()
		{
            // Hides the row when the ingredient is unset, its options array is null or empty, or
            // the first option's inner option list is null.
            if (IngredientTemplate == null || IngredientTemplate.ingredientOptions == null || IngredientTemplate.ingredientOptions.Length <= 0 || IngredientTemplate.ingredientOptions[0].ingredientOptions == null)
			{
				gameObject.SetActive( false );
				return;
			}
			if ( IngredientPortrait != null )
			{

				BaseReward firstIngredient = PlayerCrafting.GetFirstIngredient( IngredientTemplate );
				if ( firstIngredient != null )
				{
					// check for special cases
					if( firstIngredient is EvolutionMaterialReward )
					{
						IngredientPortrait.SetTemplate( firstIngredient as EvolutionMaterialReward, 1 );
					}
					else if( firstIngredient is CraftingResourceReward )
					{
						IngredientPortrait.SetTemplate( firstIngredient as CraftingResourceReward, 1 );
					}
					else if( firstIngredient is BattleBoosterReward && IngredientPortrait.ScalingSprite != null )
					{
						BattleBoosterReward battleBooster = (firstIngredient as BattleBoosterReward);
						ScalingSprite sprite = battleBooster.boost.GetScalingSprite();
						ResourceLoader.Instance.LoadInto( IngredientPortrait.ScalingSprite, sprite, true );
					}
					else
					{
						IngredientPortrait.SetTemplate( firstIngredient, 1 );
					}
				}
				else
				{
					// A portrait with no first ingredient hides the row; with no portrait at all
					// this check is skipped and the counts are still filled.
					gameObject.SetActive( false );
					return;
				}
			}
			int numPlayerOwns = PlayerCrafting.GetNumItemsPlayerOwns( IngredientTemplate );
			int num2Craft = PlayerCrafting.GetIngredientAmountRequired( IngredientTemplate );
			// For example, owning 1200 of 500 required gives "1,200/500", and the enough indicator
			// shows because 1200 >= 500.
			string amontString = Lang.Tran( "craft-ingredient-progress", new Dictionary<string, string>
			{
				{"amount",StringUtils.AddCommasToNumber( numPlayerOwns )}, {"required", StringUtils.AddCommasToNumber( num2Craft )}
			}, "[amount]/[required]" );
			PopulateUtil.Populate( IngredientCount, amontString );
			PopulateUtil.Populate( IngredientName, ConfigUtils.GetRecipeIngredientTitle( IngredientTemplate ) );
			bool hasEnough = numPlayerOwns >= num2Craft;
			GameObjectUtils.SetActiveIfExists( NotEnoughIndicator, !hasEnough );
			GameObjectUtils.SetActiveIfExists( EnoughIndicator, hasEnough );

		}

		public void RecipeElementClicked()
		{
			CraftingElementDialog.Show( IngredientTemplate, RecipeTemplate );
		}

		public bool HasEnoughIngredients
		{
			get
			{
				int numPlayerOwns = PlayerCrafting.GetNumItemsPlayerOwns( IngredientTemplate );
				int num2Craft = PlayerCrafting.GetIngredientAmountRequired( IngredientTemplate );

				return numPlayerOwns >= num2Craft;
			}
		}

	}
}
