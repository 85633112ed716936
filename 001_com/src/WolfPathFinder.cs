/*
 * Adapts the generic grid search to a tile map padded by OriginOffset on every side. World
 * positions are shifted into padded grid indices and floored, then searched. Each returned cell is
 * shifted back and moved to its centre.
 */
using System.Collections.Generic;
using UnityEngine;

public class WolfPathFinder : SAPathFinder<TileContainer>
{
    TileMap tiles;

    public WolfPathFinder(TileMap tiles) : base(tiles.Setup.Width + tiles.OriginOffset * 2, tiles.Setup.Height + tiles.OriginOffset * 2)
    {
        this.tiles = tiles;
    }

    public override List<Vector2> FindPath(Vector2 start, Vector2 goal, SAPathFinderControls<TileContainer> parameters)
    {
        var origin = tiles.OriginOffset;
        start.x += origin;
        start.y += origin;
        goal.x += origin;
        goal.y += origin;
        var arr = base.FindPath(TileWorldUtils.Floor(start), TileWorldUtils.Floor(goal), parameters);
        if (arr == null)
            return null;
        for (var i = arr.Count - 1; i >= 0; i--)
        {
            var cell = arr[i];
            cell.x += 0.5f - origin;
            cell.y += 0.5f - origin;
            arr[i] = cell;
        }
        return arr;
    }

    protected override TileContainer GetTileData(int x, int y)
    {
        return tiles.GetRaw(x, y);
    }
}
