/*
 * Fills one row of the inventory grid. Each item, up to the number of cells, gets its absolute
 * cell index (row start plus position) and its row index, and then populates its cell. Every cell
 * past the item count is hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class InventoryCellRow : MonoBehaviour 
{
    [SerializeField]
    private InventoryCell[] inventoryCells;

    public void Setup(List<BaseInventoryItem> inventoryItems, int rowIndex, int cellStartIndex)
    {
        int count = 0;

        if (inventoryItems != null && inventoryCells != null)
        {
            count = inventoryItems.Count;
            for (int i = 0; i < inventoryItems.Count; i++)
            {
                if (i < inventoryCells.Length)
                {
                    inventoryCells[i].gameObject.SetActive(true);
                    // For example, with cellStartIndex 8 the third item (i = 2) gets CellIndex 10.
                    inventoryItems[i].CellIndex = cellStartIndex + i;
                    inventoryItems[i].RowIndex = rowIndex;
                    inventoryItems[i].Populate(inventoryCells[i]);
                }
            }
        }

        // Make sure the rest of the inventory cells are deactivated
        if (inventoryCells != null)
        {
            // count stays at the item count even when there are more items than cells, and then
            // this loop hides nothing. With null or no items, every cell is hidden.
            for (int i = count; i < inventoryCells.Length; i++)
            {
                if (inventoryCells[i] != null)
                {
                    inventoryCells[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
