/*
 * Fills a vertical table with one RecipeIngreientElement per ingredient of a recipe, and fades the
 * cells out on Dissappear. The recipe is kept so each cell callback can pass the parent template
 * to its ingredient row.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using Holoville.HOTween;

namespace Crafting
{
	public class RecipeRequirementsList : CraftingList
	{
		public const float DISAPPEAR_TIME = 0.3f;
		public const float TIME_BETWEEN_APPEARING = 0.1f;
		[SerializeField]
		private RecipeIngreientElement IngredientPrefab;
		
		private Recipe IngredientRecipe;

		public void Populate( Recipe recipe )
		{
			Clear();
			CraftingRecipeIngredientTemplate[] ingredients = recipe.Template.ingredients;

			
			// A recipe without an ingredients array leaves the list cleared and IngredientRecipe
			// unchanged.
			if ( ingredients == null )
			{
				return;
			}

			IngredientRecipe = recipe;
			
			Table.enabled = true;
			Table.Horizontal = false;
			Table.CentreIfFits = false;
			
			for ( int i = 0; i < ingredients.Length; i++ )
			{
				Table.Populate<RecipeIngreientElement, CraftingRecipeIngredientTemplate>( IngredientPrefab, ingredients, PopulateIngredientCell );
			}
		}

		private void PopulateIngredientCell( RecipeIngreientElement ingredientElement, CraftingRecipeIngredientTemplate ingredient )
		{
			ingredientElement.Setup( ingredient, IngredientRecipe.Template );
		}

		/// <summary>
		/// Stops each visible cell's running tweens, then fades its alpha to 0 over 0.3 s with an
		/// extra 0.1 s delay per index, e.g. cell 2 starts at 0.2 s and finishes at 0.5 s.
		/// </summary>
		public override void Dissappear()
		{
			for ( int i = 0; i < Table.VisibleCells.Count; i++ )
			{
				GameObject gm = Table.VisibleCells[ i ];
				if ( gm != null )
				{
					HOTween.Kill( gm );

					TweenParms opacity = new TweenParms();
					opacity.NewProp( "alpha", 0f );
					opacity.Ease( EaseType.EaseOutCirc );
					opacity.Delay( i * TIME_BETWEEN_APPEARING );

					HOTween.To( gm, DISAPPEAR_TIME, opacity );
				}
			}
		}
	}
}
