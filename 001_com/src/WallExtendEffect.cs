/*
 * Lets the editor extend a selected wall by dragging a handle placed on the next free adjacent
 * wall slot. Refresh shows that handle only when one wall is selected in edit mode and a matching
 * wall remains in the inventory. A drag calls TryStartPlacement once and then UpdatePlacement on
 * each move. UpdatePlacement turns the drag offset into a line of segments from the original wall:
 * it moves walls already placed, returns surplus ones to the inventory and places new ones from
 * it. FinalizePlacement then selects the last placed wall. placedWalls carries the drag's walls
 * between these calls.
 */
using System.Collections.Generic;
using UnityEngine;

public class WallExtendEffect : MonoBehaviour
{
    [SerializeField]
    private GameObject groundMarker;

    private TileEntity parentEntity;

    private TilePosition tilePosition;

    /// <summary>
    /// (-1, -1) is not a valid tile, so the first UpdatePlacement call never matches it.
    /// </summary>
    private TilePosition lastPosition = new TilePosition(-1, -1);

    private bool dragActive;

    private Vector3 startGroundPos;

    private Vector3 startPosition;

    /// <summary>
    /// Walls placed from the inventory during the current drag, ordered outward from the original
    /// wall.
    /// </summary>
    private List<TileEntity> placedWalls = new List<TileEntity>();

    public void Setup(TileEntity parent)
    {
        parentEntity = parent;
        Refresh();
        // Refresh re-runs on each selection change, and OnDestroy removes the subscription.
        parentEntity.World.Editor.SelectionsChanged += Refresh;
    }

    public void OnDestroy()
    {
        if (parentEntity != null)
        {
            parentEntity.World.Editor.SelectionsChanged -= Refresh;
        }
    }

    public void Refresh()
    {
        bool placemarkerValid = false;

        var editor = parentEntity.World.Editor;
        // The handle is valid only in edit mode with this entity as the single selection.
        if (editor != null && editor != null && editor.EditMode && editor.Selections.Count == 1 && editor.Selections[0] == parentEntity.Id)
        {
            var template = parentEntity.TemplateAsBuilding;
            var buildingItem = editor.InventoryItems.Find(x => x.entityId == template.id);
            if (buildingItem != null)
            {
                var validSlot = TileWorldUtils.FindValidAdjacentWallPosition(parentEntity.World, parentEntity);
                // A negative coordinate from FindValidAdjacentWallPosition means no slot was
                // found.
                if (validSlot.x >= 0 && validSlot.y >= 0)
                {
                    tilePosition = validSlot;
                    // Adds the parent's center-minus-top-left offset so the handle sits where the
                    // slot's center would be.
                    Vector3 wallTopLeft = tilePosition.ToVector3() + (parentEntity.Position.Center - parentEntity.Position.TopLeft);
                    Vector3 newPos = TileViewUtils.ModelToView(wallTopLeft);                    
                    // Keeps the handle at its parent's height rather than the height converted
                    // from the model.
                    newPos.y = transform.parent.position.y;
                    transform.position = newPos;
                    placemarkerValid = true;                    
                }
            }
        }
        groundMarker.SetActiveIfExists(placemarkerValid);
    }

    public bool TryStartPlacement(Vector3 groundPosition)
    {
        var template = parentEntity.TemplateAsBuilding;
        // A drag starts only when the ground point lies within the slot's width and height, edges
        // included.
        if (groundPosition.x >= tilePosition.x && groundPosition.x <= tilePosition.x + template.width 
            && groundPosition.y >= tilePosition.y && groundPosition.y <= tilePosition.y + template.height)
        {
            dragActive = true;
            startGroundPos = groundPosition;
            startPosition = transform.position;
            placedWalls.Clear();
            return true;
        }
        return false;
    }

    public void UpdatePlacement(Vector3 groundPosition)
    {
        if (!dragActive) return;

        // The drag is applied as an offset from where it began, so the handle keeps the point
        // where it was grabbed.
        Vector3 delta = groundPosition - startGroundPos;
        Vector3 newPos = startPosition + TileViewUtils.ModelToView(delta);
        newPos.y = transform.parent.position.y;
        transform.position = newPos;

        // Builds a model-space point by swapping the view's y and z, then shifts it from the
        // center to the top-left before rounding to a tile.
        Vector3 topLeft = new Vector3(newPos.x, newPos.z, newPos.y) + (parentEntity.Position.TopLeft - parentEntity.Position.Center);
        topLeft = TileWorldUtils.Round(topLeft);
        var currentTile = new TilePosition((int)topLeft.x, (int)topLeft.y);

        // Nothing is recomputed while the pointer stays on the same tile.
        if (currentTile == lastPosition)
        {
            return;
        }
        lastPosition = currentTile;

        Vector3 originalWallPos = parentEntity.Position.TopLeft;
        TilePosition originalTilePos = new TilePosition((int)originalWallPos.x, (int)originalWallPos.y);
        TilePosition dist = currentTile - originalTilePos;

        // Direction signs are split off so that distx and disty are non-negative and the longer
        // axis can be chosen.
        int hdir = dist.x >= 0 ? 1 : -1;
        int vdir = dist.y >= 0 ? 1 : -1;

        int distx = dist.x * hdir;
        int disty = dist.y * vdir;

        int hdelta, vdelta;
        float count;
        // The longer axis advances one full width per segment, and the shorter axis is spread
        // evenly. Example: width 2 and dist (8, 3) give count 4, vdelta round(3/4)=1 and hdelta 2.
        if (distx >= disty)
        {
            count = (float)distx / (float)parentEntity.TemplateAsBuilding.width;
            vdelta = Mathf.RoundToInt(disty / count) * vdir; // sign included
            hdelta = parentEntity.TemplateAsBuilding.width * hdir; // sign included
        }
        else
        {
            count = (float)disty / (float)parentEntity.TemplateAsBuilding.width;
            hdelta = Mathf.RoundToInt(distx / count) * hdir;
            vdelta = parentEntity.TemplateAsBuilding.width * vdir;
        }
        // count is now the number of added segments; in the example above, 3.
        count -= 1; // -1 for the original segment
        var world = parentEntity.World;        
        var editor = world.Editor;
        TilePosition singleTileDelta = new TilePosition(vdelta == 0 ? hdir : 0 , hdelta == 0 ? vdir : 0);     
        int partialCount = 0;
        // For a straight line, each of the first partialCount steps gets one extra tile. Example:
        // width 2 and count 3 give totalTiles 6, fullSegmentCount ceil(6/3)=2 and partialCount 2,
        // so two walls go at offsets 3 and 6.
        if (count > 1f)
        {
            if (hdelta == 0 || vdelta == 0)
            {
                int totalTiles = Mathf.RoundToInt(parentEntity.TemplateAsBuilding.width * count);

                int fullSegmentCount = Mathf.CeilToInt( (float)totalTiles / (float)(parentEntity.TemplateAsBuilding.width + 1) );

                partialCount = totalTiles - fullSegmentCount * parentEntity.TemplateAsBuilding.width;
                count = fullSegmentCount;
            }
        }
        
        foreach (var w in placedWalls)
        {
            // The placed walls release their tiles so that CanPlaceBuildingAt below does not see
            // them as blocking. Walls that are kept take their tiles back in the final loop.
            w.Position.GiveUpTiles();
        }

        List<TilePosition> validWallPositions = new List<TilePosition>();

        var inventoryWalls = editor.InventoryItems.FindAll(x => x.entityId == parentEntity.TemplateAsBuilding.id);

        // Capped by the walls available, counting both those still in the inventory and those
        // already placed in this drag.
        int wallCount = Mathf.Min(Mathf.FloorToInt(count), inventoryWalls.Count + placedWalls.Count);

        TilePosition checkTile = originalTilePos;
        for (int i = 0; i < wallCount; i++)
        {
            // Each step moves on from the previous one, so positions accumulate outward from the
            // original wall.
            checkTile.x += hdelta;
            checkTile.y += vdelta;

            if (i < partialCount)
            {
                checkTile += singleTileDelta;
            }

            if (TileWorldUtils.CanPlaceBuildingAt(world, checkTile, TileWorldUtils.GetSize(parentEntity.TemplateAsBuilding)))
            {
                validWallPositions.Add(checkTile);
            }
            else
            {
                break; // if we break out of continuity, don't await any new ones
            }
        }

        // remove any unwanted walls

        bool dirty = false;

        if (placedWalls.Count > validWallPositions.Count)
        {
            // Walls beyond the new valid count go back to the inventory, taken from the far end of
            // the line.
            int from = validWallPositions.Count;
            int surplusCount = placedWalls.Count - validWallPositions.Count;
            editor.MoveListToInventory(placedWalls.GetRange(from, surplusCount));
            placedWalls.RemoveRange(from, surplusCount);
            dirty = true;
        }

        // Read again after the surplus walls were returned, so the list matches the current
        // inventory.
        inventoryWalls = editor.InventoryItems.FindAll(x => x.entityId == parentEntity.TemplateAsBuilding.id);

        // now go through the valid positions

        int offset = placedWalls.Count;

        // New walls take inventory entries from index 0 onward, because offset equals the number
        // of walls already kept.
        for (int i = 0; i < validWallPositions.Count; i++)
        {
            var pos = validWallPositions[i];

            if (i < placedWalls.Count)
            {
                // update position if they're no the same
                var w = placedWalls[i];
                var wallTopLeft = w.Position.TopLeft;
                var oldPos = new TilePosition((int)wallTopLeft.x, (int)wallTopLeft.y);
                if (pos != oldPos)
                {
                    w.Position.SetTopLeftPosition(pos.x, pos.y);
                }
                // Takes its tiles back in both cases, since every placed wall gave them up
                // earlier.
                w.Position.TakeUpTiles();
            }
            else
            {
                // place a wall from the inventory
                var layoutItem = inventoryWalls[i - offset];
                var finalWall = editor.PlaceInventoryBuildingOnCanvas(layoutItem, pos, false, Vector3.zero, false);
                if (finalWall != null)
                {
                    // The item leaves the inventory only when placement actually returned an
                    // entity.
                    editor.InventoryItems.Remove(layoutItem);
                    placedWalls.Add(finalWall);
                    dirty = true;
                }
            }
        }

        // At most one announcement per update, and only when walls moved between the inventory and
        // the canvas.
        if (dirty)
        {
            editor.AnnounceInventoryChanged();
        }       
    }

    public void FinalizePlacement()
    {
        if (!dragActive) return;

        if (placedWalls.Count > 0)
        {
            // select and set the last wall to handle the dragging from
            TileEntity singleWall = placedWalls[placedWalls.Count - 1];
            List<TileEntity> selectedEntities = new List<TileEntity>();
            selectedEntities.Add(singleWall);

            parentEntity.World.Editor.ClearSelection();
            parentEntity.World.Editor.SetSelections(selectedEntities);
        }
        else
        {
            // With no wall placed, the handle is moved back to the current free slot.
            Refresh();
        }
        // Only the tracking list is cleared; the walls stay placed in the world.
        placedWalls.Clear();

        dragActive = false;
    }
}
