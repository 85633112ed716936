/*
 * Event value pairing a RecipeFolderUI element with a Folder; both fields are fixed by the
 * constructor and only readable afterwards.
 */
namespace Crafting {

	public struct OnFolderSelected {
		public OnFolderSelected(RecipeFolderUI uiElement, Folder selectedFolder) {
			this.uiElement = uiElement;
			this.selectedFolder = selectedFolder;
		}

		public RecipeFolderUI UiElement{
			get {return uiElement;}
		}

		public Folder SelectedFolder {
			get {return selectedFolder;}
		}

		private RecipeFolderUI uiElement;
		private Folder selectedFolder;
	}

}
