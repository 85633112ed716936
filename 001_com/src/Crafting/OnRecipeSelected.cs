/*
 * Event value pairing a RecipeElement with a Recipe; both fields are fixed by the constructor and
 * only readable afterwards.
 */
namespace Crafting {

	public struct OnRecipeSelected {
		public OnRecipeSelected(RecipeElement uiElement, Recipe selectedRecipe) {
			this.uiElement = uiElement;
			this.selectedRecipe = selectedRecipe;
		}

		public RecipeElement UiElement{
			get {return uiElement;}
		}

		public Recipe SelectedRecipe {
			get {return selectedRecipe;}
		}

		private RecipeElement uiElement;
		private Recipe selectedRecipe;
	}

}
