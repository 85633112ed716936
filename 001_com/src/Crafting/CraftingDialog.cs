/*
 * Runs the crafting dialog, which switches between a folder view and a recipe view for the current
 * building entity. The folder view holds the folder list and the building list. The recipe view
 * holds the recipe list and the recipe details. Start fills the building list, loads that
 * building's recipes through ChangeBuilding and subscribes to the craft, building, folder and
 * recipe UI events. A resource stored by ShowRecipesForResource is used once by ChangeBuilding to
 * open a filtered folder with a title and description taken from the resource. Close steps back
 * from the recipe view to the folder view before it really closes the dialog.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.eventbus;
using CraftingResource = com.torvinex.wolf.config.CraftingResourceReward;
using TorviNex.Lang;
using UnityEngine;

namespace Crafting
{
	public class CraftingDialog : BaseCraftingDialog
	{
		[SerializeField] private RecipeList RecipeUIList;
		[SerializeField] private RecipeDetails RecipeDetails;
		[SerializeField] private FolderList FolderUIList;
		[SerializeField] private BuildingList BuildingUIList;

		[SerializeField] private DialogSymbol Title;

		public override bool IsBlocking { get { return false; } }

		private Folder currentFolder;
		/// <summary>
		/// Holds the recipes for currentEntity. It is rebuilt and sorted on each building change.
		/// </summary>
		private Collection RecipeCollection = new Collection();

		/// <summary>
		/// This is set by ShowRecipesForResource and cleared by ChangeBuilding after one use, so
		/// later building changes open the plain folder list.
		/// </summary>
		private CraftingResource inventoryResource = null;
		/// <summary>
		/// These one-shot overrides are cleared by ShowRecipeList after use, so a folder the user
		/// opens later gets its own template name.
		/// </summary>
		private string recipeTitleOverride = string.Empty;
		private string recipeDescOverride = string.Empty;

		protected override void Start()
		{
			base.Start();
			BuildingUIList.Populate(currentEntity);
			ChangeBuilding(currentEntity);
			if (Session.HasInstance)
			{
				var events = Session.Instance.UiEvents;
				// Listeners are added only when a Session exists. Without one, the dialog shows
				// but does not react to selection or craft events.
				events.AddListener<OnCraft>(OnCraftItem, gameObject);
				events.AddListener<OnBuildingSelected>(OnBuildingChanged, gameObject);
				events.AddListener<OnRecipeSelected>(OnRecipeSelected, gameObject);
				events.AddListener<OnFolderSelected>(OnFolderSelected, gameObject);
			}
		}

		public override void ShowRecipesForResource(CraftingResource resource)
		{
			inventoryResource = resource;
		}

		/// <summary>
		/// A given resource sets the title to its name. Otherwise the building type picks a key,
		/// and the current title is passed as fallback text. A null entity or a non-building
		/// template leaves the title as it is.
		/// </summary>
		private void ShowTitle(CraftingResource resource)
		{
			if (resource != null)
			{
				Title.Title = resource.craftingResource.name.Tran();
			}
			else
			{
				var building = currentEntity?.TemplateAsBuilding;
				if (building == null)
				{
					return;
				}
				switch (building.type)
				{
				case BuildingType.AlchemyHut:
					Title.Title = "dialog-crafting-title-alchemy".Tran(Title.Title);
					break;
				case BuildingType.AstronomyTower:
					Title.Title = "dialog-crafting-title-astronomy".Tran(Title.Title);
					break;
				default:
					Title.Title = "dialog-crafting-title".Tran(Title.Title);
					break;
				}
			}
		}

		void ChangeBuilding(TileEntity building)
		{
			currentEntity = building;
			// The details panel is hidden because the selected recipe may not belong to the new
			// building.
			RecipeDetails.gameObject.SetActiveIfExists(false);

			RefreshAllRecipes();
			// States are refreshed after the full reload so that they apply to the new building's
			// recipes.
			RecipeCollection.RefreshRecipeStates();

			ShowTitle(inventoryResource);

			Folder folder = null;
			if (inventoryResource != null)
			{
				// FilterByResource can return null, as the factory's check shows. A null folder
				// makes ShowRecipeFolder fall back to the folder list.
				folder = Collection.FilterByResource(inventoryResource, currentEntity);
				recipeTitleOverride = inventoryResource.GetName();
				recipeDescOverride = inventoryResource.GetDescription();
				inventoryResource = null;
			}
			
			ShowRecipeFolder(folder);
		}

		private void OnBuildingChanged(OnBuildingSelected msg)
		{
			// Only the visible cells are re-highlighted, by comparing each entry with the entry
			// carried in the event.
			List<GameObject> cells = BuildingUIList.ScrollingTable.VisibleCells;
			foreach (GameObject cell in cells)
			{
				BuildingListEntry entry = cell.GetComponent<BuildingListEntry>();
				if (entry != null)
				{
					entry.SetIsSelected(entry == msg.BuildingEntry);
				}
			}
			ChangeBuilding(msg.Building);
		}

		private void RefreshAllRecipes()
		{
			RecipeCollection.RefreshAllRecipes(currentEntity);
			RecipeCollection.Sort();
		}

		public override void Close()
		{
			// In the recipe view, Close returns to the folder list instead of closing the dialog.
			if (currentFolder == null)
			{
				base.Close();
			}
			else
			{
				ShowRecipeFolder();
			}
		}

		void ShowRecipeFolder(Folder folder = null)
		{
			currentFolder = folder;
			if (currentFolder != null)
			{
				ShowRecipeList();
			}
			else
			{
				ShowFolderList();
			}
		}

		void ShowRecipeList()
		{
			FolderUIList.gameObject.SetActiveIfExists(false);
			BuildingUIList.gameObject.SetActiveIfExists(false);
			RecipeUIList.gameObject.SetActiveIfExists(true);

			// Only the recipes that pass the folder's requirements filter are listed.
			RecipeUIList.Populate(currentFolder.FilterRecipesByRequirements());

			CraftingFolderTemplate template = currentFolder.Template;
			string title = string.Empty;
			string subtitle = string.Empty;
			// The title comes from the resource override first, then from the folder template's
			// name, then from the generic crafting title when the folder has no template.
			if (!string.IsNullOrEmpty(recipeTitleOverride))
			{
				title = recipeTitleOverride;
			}
			else
			{
				title = (template == null) ? "dialog-crafting-title".Tran() : template.name.Tran();
			}
			if (!string.IsNullOrEmpty(recipeDescOverride))
			{
				subtitle = recipeDescOverride;
			}
			else
			{
				subtitle = "dialog-crafting-subtitle".Tran();
			}
			recipeTitleOverride = string.Empty;
			recipeDescOverride = string.Empty;

			Dialog.Title = title;
			Dialog.Desc = subtitle;

			// Uses the template id, or no content when the folder has no template.
			SetDialogContent((template == null) ? string.Empty : template.id);
		}

		void ShowFolderList()
		{
			FolderUIList.gameObject.SetActiveIfExists(true);
			BuildingUIList.gameObject.SetActiveIfExists(true);
			RecipeUIList.gameObject.SetActiveIfExists(false);
			RecipeDetails.gameObject.SetActiveIfExists(false);

			// The building list becomes visible again, so the entry matching currentEntity is
			// marked as selected.
			List<GameObject> cells = BuildingUIList.ScrollingTable.VisibleCells;
			foreach (GameObject cell in cells)
			{
				BuildingListEntry entry = cell.GetComponent<BuildingListEntry>();
				if (entry != null)
				{
					entry.SetIsSelected(entry.Building == currentEntity);
				}
			}

			// Folders are filtered by requirements, and the dialog content id is cleared for the
			// folder view.
			FolderUIList.Populate(RecipeCollection.FilterByRequirements());
			SetDialogContent(string.Empty);

			string title = "dialog-crafting-title".Tran();
			Dialog.Title = title;
		}

		/// <summary>
		/// After a craft, this re-sorts the collection and refreshes each visible recipe cell and
		/// the details panel. It does not repopulate the list.
		/// </summary>
		void OnCraftItem(OnCraft msg)
		{
			RecipeCollection.Sort();
			SAPooledUITable recipeTable = RecipeUIList.ScrollingTable;
			if (recipeTable != null)
			{
				var cells = recipeTable.VisibleCells;
				if (cells != null)
				{
					foreach (GameObject go in cells)
					{
						if (go == null)
							continue;

						RecipeElement r = go.GetComponent<RecipeElement>();
						if (r != null)
						{
							r.RefreshState();
						}
					}
				}
			}
			RecipeDetails.Refresh();
		}

		void OnFolderSelected(OnFolderSelected msg)
		{
			ShowRecipeFolder(msg.SelectedFolder);
		}

		void OnRecipeSelected(OnRecipeSelected msg)
		{
			// A null selection hides the details panel, but Setup is still called with that null.
			RecipeDetails.gameObject.SetActive(msg.SelectedRecipe != null);
			RecipeDetails.Setup(msg.SelectedRecipe, RecipeCollection.GetRecipeCraftingInThisBuilding(), currentEntity);
			List<GameObject> cells = RecipeUIList.ScrollingTable.VisibleCells;
			foreach (GameObject cell in cells)
			{
				RecipeElement re = cell.GetComponent<RecipeElement>();
				if (re != null)
				{
					re.SetSelected(re == msg.UiElement);
				}
			}
		}

		private void SetDialogContent(string content)
		{
			// The content id is written into DialogContext and then applied to the dialog.
			DialogContext.content = content;
			ApplyContext();
		}

		public override void MovedDialogToTop()
		{
			base.MovedDialogToTop();

			// This refresh happens only in the recipe view, when the dialog comes back to the top.
			if (currentFolder != null)
			{
				RecipeCollection.RefreshRecipeStates();
				RecipeUIList.Refresh();
			}
		}
	}
}
