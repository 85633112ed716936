/*
 * Fills its pooled table with one RecipeFolderUI per folder, laid out horizontally, after clearing
 * the old cells. A folder is shown disabled when it is empty or fails its requirements. Cells
 * whose prefab has no Button are left unset.
 */
using System.Collections.Generic;
using TorviNex.Lang;
using UnityEngine;

namespace Crafting
{
	public class FolderList : CraftingList
	{
		[SerializeField] private RecipeFolderUI FolderEntryPrefab;

		public void Populate(IList<Folder> folders)
		{
			Clear();

			Table.enabled = true;
			Table.Horizontal = true;
			Table.CentreIfFits = false;

			Table.Populate<RecipeFolderUI, Folder>(FolderEntryPrefab, folders, PopulateFolderCell);
		}

		private void PopulateFolderCell(RecipeFolderUI folderUI, Folder folderContent)
		{
			Debug.Log("Populate folder cell for " + (folderContent.Template != null ? folderContent.Template.id.ToString() : "no template"));

			if (folderUI.Button == null) return;

			var template = folderContent.Template;
			var isEmpty = folderContent.IsEmpty;
			var meetsRequirements = folderContent.MeetsRequirements();
			bool disabled = isEmpty || !meetsRequirements;
			folderUI.Setup(template, disabled, folderContent);
		}

		public override void Dissappear()
		{
			for (int i = 0; i < Table.VisibleCells.Count; i++)
			{
				RecipeFolderUI ui = Table.VisibleCells[i].GetComponent<RecipeFolderUI>();
				if (ui != null)
				{
					// The argument grows by 0.1 for each visible index, so index 0 gets 0 and
					// index 3 gets 0.3.
					ui.Disappear(i * .1f);
				}
			}
		}
	}
}
