/*
 * Fills a horizontal table with RecipeElement tiles and automatically selects the first tile
 * filled after each Populate. Refresh only updates the state overlays of the cells the table
 * currently shows.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

namespace Crafting
{
	public class RecipeList : CraftingList
	{
		[SerializeField]
		private RecipeElement RecipeEntryPrefab;

		/// <summary>
		/// Set to true by each Populate and cleared by the first cell callback, so only one cell
		/// per population is selected automatically.
		/// </summary>
		private bool SelectFirstEntry = true;

		public override void Refresh()
		{
			if ( Table == null || Table.VisibleCells == null )
				return;
			
			for ( int i = 0; i < Table.VisibleCells.Count; i++ )
			{
				RecipeElement recipeEntry = Table.VisibleCells[ i ].GetComponent<RecipeElement>();
				if ( recipeEntry != null )
				{
					recipeEntry.RefreshState();
				}
			}
		}

		public void Populate( IList<Recipe> recipes )
		{
			Clear();
			Table.enabled = true;
			Table.Horizontal = true;
			Table.CentreIfFits = false;
			
			SelectFirstEntry = true;
			// PopulateRecipeCell runs for each cell the table fills, and the first call selects
			// that cell.
			Table.Populate<RecipeElement, Recipe>( RecipeEntryPrefab, recipes, PopulateRecipeCell );
		}

		/// <summary>
		/// Staggers each visible cell's disappear by 0.1 s per index, e.g. the fourth cell (index
		/// 3) waits 0.3 s.
		/// </summary>
		public override void Dissappear()
		{
			for ( int i = 0; i < Table.VisibleCells.Count; i++ )
			{
				RecipeEntry recipeEntry = Table.VisibleCells[ i ].GetComponent<RecipeEntry>();
				if ( recipeEntry != null )
				{
					recipeEntry.Disappear( i * 0.1f );
				}
			}
		}

		private void PopulateRecipeCell( RecipeElement recipeElement, Recipe recipe )
		{
			recipeElement.Setup( recipe );
                
			if ( SelectFirstEntry )
			{
				SelectFirstEntry = false;
				if ( Session.HasInstance )
				{
					// The selection event is fired before the highlight is applied, and the
					// highlight is applied even when no Session exists.
					Session.Instance.UiEvents.Fire( new OnRecipeSelected( recipeElement, recipe ) );
				}
				recipeElement.SetSelected( true );
			}
		}
	}
}
