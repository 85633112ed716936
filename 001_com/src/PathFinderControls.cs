/*
 * Fixes the shared pathfinder controls to TileContainer tiles.
 */
using UnityEngine;

public abstract class PathFinderControls : SAPathFinderControls<TileContainer>
{
}
