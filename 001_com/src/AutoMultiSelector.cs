/*
 * Extends a wall selection in the world editor along straight lines. It starts from the tile of
 * the first selected entity and steps one tile at a time in both directions along x and along y,
 * stopping at the first tile without a wall building. HasNext reports whether any of these runs
 * holds a wall not yet selected. Next gathers those walls, but may end a run early at a junction
 * wall. GetWall is the shared per-tile test.
 */
using System.Collections.Generic;
using System;
using AEngine;

public static class AutoMultiSelector {
    
	/// <summary>
	/// Each direction check reads Selections[0], so at least one entity must already be selected.
	/// </summary>
	public static System.Boolean HasNext(WorldEditor editor)
	{
		if (CanSelectWallInDirection(editor, 1, 0))
		{
			return true;
		}

		if (CanSelectWallInDirection(editor, -1, 0))
		{
			return true;
		}

		if (CanSelectWallInDirection(editor, 0, 1))
		{
			return true;
		}

        if (CanSelectWallInDirection(editor, 0, -1))
        {
            return true;
        }

		return false;
	}

    public static List<EntitySelectable> Next(WorldEditor editor)
    {
        List<EntitySelectable> addedSelection = new List<EntitySelectable>();

        if (editor.Selections.Count == 0)
        {
            return addedSelection;
        }

        TileEntity entity = editor.World.Entities.GetEntityById(editor.Selections[0]);
        if (!EntityConfigUtils.IsWall(entity.Template))
        {
            return addedSelection;
        }

        SelectWallInDirection(editor, addedSelection, 1, 0);
        SelectWallInDirection(editor, addedSelection, -1, 0);
        SelectWallInDirection(editor, addedSelection, 0, 1);
        SelectWallInDirection(editor, addedSelection, 0, -1);
        return addedSelection;
    }

    private static bool CanSelectWallInDirection(WorldEditor editor, int x, int y)
    {
        TileEntity entity = editor.World.Entities.GetEntityById(editor.Selections[0]);
        TilePosition position = entity.Position.Tile;

        // Only contiguous walls count, because the first empty tile ends the scan and a wall
        // beyond a gap is never reached.
        while (true)
        {
            position.x += x;
            position.y += y;

            TileEntity wall = GetWall(editor, position.x, position.y);
            if(wall == null)
            {
                break;
            }

            if (!editor.Selections.Contains(wall.Id))
            {
                return true;
            }
        }

        return false;
    }

	private static void SelectWallInDirection(WorldEditor editor, List<EntitySelectable> addedSelection, int x, int y)
	{
		TileEntity entity = editor.World.Entities.GetEntityById(editor.Selections[0]);
        TilePosition position = entity.Position.Tile;

		// Moving along x, a wall counts as breakableWall if a wall sits directly above or below it
		// on y. Moving along y, it counts if a wall sits to either side on x.
		// lastChainWasBreakable starts true, so a junction on the very first new tile is still
		// taken.
		bool isBreakable = (x != 0);
		bool lastChainWasBreakable = true;
		while (true)
		{
			position.x += x;
			position.y += y;

			TileEntity wall = GetWall(editor, position.x, position.y);
            if (wall != null)
            {
                bool breakableWall = false;
                if (isBreakable)
                {
					if (GetWall(editor, position.x, position.y - 1) != null || GetWall(editor, position.x, position.y + 1) != null)
					{
                        breakableWall = true;
					}
                }

                if (!isBreakable)
                {
					if (GetWall(editor, position.x + 1, position.y) != null || GetWall(editor, position.x - 1, position.y) != null)
					{
                        breakableWall = true;
					}
                }

                if (!editor.Selections.Contains(wall.Id) && !addedSelection.Contains(wall.Selectable))
				{
                    // Example moving +x from (0,0), with walls at (1,0), (2,0), (3,0) and (3,1).
                    // (1,0) and (2,0) are added and clear the flag. (3,0) is then a junction
                    // following a plain wall, so the walk stops without adding it.
                    if (breakableWall && !lastChainWasBreakable)
                    {
                        break;
                    }
                    
					addedSelection.Add(wall.Selectable);
                    lastChainWasBreakable = breakableWall;
				}
				else
				{
                    // A wall that is already selected or already gathered is passed over, but it
                    // sets the flag again, so a junction right after it is added.
                    lastChainWasBreakable = true;
				}
            }
            else
            {
				break;
            }
		}
	}

	private static TileEntity GetWall(WorldEditor editor, Int32 x, Int32 y)
	{
		// A null container, an empty tile and a building that is not a wall all yield null.
		TileContainer container = editor.World.Tiles.GetBounded(x, y);
		if (container != null && container.BuildingEntity != null)
		{
            TileEntity building = container.BuildingEntity;
            if (EntityConfigUtils.IsWall(building.Template))
            {
                return building;
            }
		}

        return null;
	}
}
