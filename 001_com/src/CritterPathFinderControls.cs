/*
 * Critter path costs: any tile holding a building costs 3, other tiles cost nothing, and moving
 * between tiles is free.
 */
using UnityEngine;

public class CritterPathFinderControls : PathFinderControls
{
    public CritterPathFinderControls(TileEntity entity)
    {

    }
    
    public override float GetTileCost(TileContainer tile)
    {
        return (tile.BuildingEntity != null) ? 3f : 0;

    }

    public override float GetPassingCost(TileContainer from, TileContainer to)
    {
        return 0f;
    }
}
