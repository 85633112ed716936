/*
 * A pathfinder whose per-tile data is simply the tile's coordinates as a Vector2.
 */
using UnityEngine;

public class SABasicPathFinder : SAPathFinder<Vector2>
{
    public SABasicPathFinder( int width,  int height) : base(width, height)
    {
    }

    protected override Vector2 GetTileData(int x, int y)
    {
        return new Vector2(x, y);
    }


}
