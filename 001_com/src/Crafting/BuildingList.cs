/*
 * Fills a vertical table with one entry per crafting building from the current profile, and fades
 * those entries out one after another. Populate clears the table, remembers which building should
 * start selected, and hands each building to PopulateFolderCell as the table builds its cells. The
 * first cell whose building matches the remembered one is marked selected and announced through
 * the session's UI events.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

namespace Crafting
{
    public class BuildingList : CraftingList
    {
        [SerializeField]
        private BuildingListEntry BuildingEntryPrefab;

        private TileEntity SelectedEntity;
        /// <summary>
        /// Allows one selection per Populate call; PopulateFolderCell turns it off after the first
        /// match.
        /// </summary>
        private bool SelectActiveEntity = true;

        public void Populate(TileEntity selectedEntity)
        {
            Clear();

            Table.enabled = true;
            Table.Horizontal = false;
            Table.CentreIfFits = false;

            this.SelectedEntity = selectedEntity;
            this.SelectActiveEntity = true;
            List<TileEntity> buildings = UserProfile.Current.Crafting.GetCraftingEntites();
            
            Table.Populate<BuildingListEntry, TileEntity>(BuildingEntryPrefab, buildings, PopulateFolderCell);
        }

        public override void Dissappear()
        {
            for (int i = 0; i < Table.VisibleCells.Count; i++)
            {
                BuildingListEntry entry = Table.VisibleCells[i].GetComponent<BuildingListEntry>();
                if (entry != null)
                {
                    // Staggers the fades: the cell at index i starts after i × 0.1 s, so the third
                    // visible cell (i = 2) starts at 0.2 s.
                    entry.Disappear(i * BuildingListEntry.TIME_BETWEEN_APPEARING);
                }
            }
        }

        private void PopulateFolderCell(BuildingListEntry buildingEntry, TileEntity building)
        {
            BuildingTemplate b = building.TemplateAsBuilding;
            // Cells whose entity has no building template are not set up, but they can still be
            // selected below.
            if (b != null)
            {
                Debug.Log("Populate building cell for " + b.id);
                buildingEntry.Setup(building);
            }

            if (SelectActiveEntity)
            {
                if (building == SelectedEntity)
                {
                    if (Session.HasInstance)
                    {
                        Session.Instance.UiEvents.Fire(new OnBuildingSelected(buildingEntry, building));
                    }
                    buildingEntry.SetIsSelected(true);
                    // Clearing both fields means any later call to this callback before the next
                    // Populate leaves its cell unselected.
                    SelectedEntity = null;
                    SelectActiveEntity = false;
                }
            }
        }
    }
}
