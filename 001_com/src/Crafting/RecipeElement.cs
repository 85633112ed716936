/*
 * Drives one recipe tile in the recipe strip: its icon, rarity border colour, and overlays for the
 * locked, crafting, complete, ready-to-craft and selected states. Clicking fires an
 * OnRecipeSelected UI event carrying this tile and its recipe, while the selection highlight is
 * set separately through SetSelected.
 */
using UnityEngine;

namespace Crafting
{
	public class RecipeElement : MonoBehaviour
	{
		[SerializeField]		private GameObject LockedState;
		[SerializeField]		private GameObject CraftingState;
		[SerializeField]		private GameObject CompleteState;
		[SerializeField]		private GameObject TimeState;
		[SerializeField]		private GameObject SelectedState;
		[SerializeField]		private GameObject ReadyToCraftState;
		[SerializeField]		private PortraitPanelSymbol Icon;
		[SerializeField]		private UISprite Border;

		private Recipe MyRecipe;

		public void Setup( Recipe recipe )
		{
			MyRecipe = recipe;
			RefreshState();
			Utils.SetRecipeImage( recipe.Template, Icon );
			Border.color = Utils.GetRarityColor( recipe ); 
			SetSelected( false );
		}

		/// <summary>
		/// Does nothing when no Session exists.
		/// </summary>
		public void OnRecipeClicked()
		{
			if ( Session.HasInstance )
			{
				Session.Instance.UiEvents.Fire( new OnRecipeSelected( this, MyRecipe ) );
			}
		}

		public void SetSelected( bool selected )
		{
			GameObjectUtils.SetActiveIfExists( SelectedState, selected );
		}

		public void RefreshState()
		{
            // Each overlay is computed on its own from the recipe's flags; ready-to-craft needs
            // the recipe to be craftable, not awaiting collection, not in progress, and to have
            // all its ingredients.
            GameObjectUtils.SetActiveIfExists(ReadyToCraftState,  MyRecipe.CanCraft && !MyRecipe.ReadyToCollect && !MyRecipe.InProgress && MyRecipe.HasAllIngredients()); 
			GameObjectUtils.SetActiveIfExists( LockedState, !MyRecipe.CanCraft );
			GameObjectUtils.SetActiveIfExists( CraftingState, MyRecipe.InProgressButNotReadyToCollect );
			GameObjectUtils.SetActiveIfExists( CompleteState, MyRecipe.ReadyToCollect );
		}
	}
}
