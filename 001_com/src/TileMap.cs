/*
 * Keeps the world's grid of TileContainer cells, with a two-cell border on every side, so world
 * coordinates are shifted by OriginOffset before indexing. SetWorld builds the grid and the
 * pathfinder from the world setup, and Tick resets the per-tick pathfinding cost and entity-search
 * counters that callers check first. Entity queries read the cells' collidable group lists for
 * range searches and their block lists for ring-by-ring searches. Area iteration and line
 * traversal give tile-level access. TilePosition is the integer coordinate value used by the line
 * walk.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using algorithms;
using com.torvinex.wolf.config;
using PathFindInterface;
using System.Diagnostics;

public class TileMap : TileWorldComponent
{
    // profiling
    public int PathFindCostsThisTick = 0;   /// Used to throttle pathfinding cost per tick
    public int EntitySearchesThisTick = 0;   /// Used to throttle entity searches per tick

    private int Width;
	private int Height;
	private TileContainer[,] tiles;
    private int _origin;

    private int fullWidth;
    private int fullHeight;
    public int OriginOffset { get { return _origin; } }
    
    public WolfPathFinder PathFinder { get; private set; }
    public float BiggestPathfinderRadius { get; private set; }
    public float[] PathfinderRadiuses;

    private readonly HashSet<TileEntity> searchListCache = new HashSet<TileEntity>();

    /// <summary>
    /// Static, so it is built by the first map whose SetWorld runs and then shared by every
    /// TileMap.
    /// </summary>
    public static iSqrtLookup sqrtLookup = null;
    
    #region Public Interface

    public override void SetWorld(TileWorld world)
    {
        base.SetWorld(world);

        Width = world.Setup.Width;
        Height = world.Setup.Height;

        if (sqrtLookup == null)
        {
            sqrtLookup = SqrtLookup.Create(40 * 40, 4, false); // These are hard-coded to match what is being used I think
        }

        // offset parameters are either 0,1 or 2. Int division is probably faster
        _origin = 2;
        // Example: Width 40 gives fullWidth 44, and tile X values run from -2 to 41.
        fullWidth = Width + _origin + _origin;
        fullHeight = Height + _origin + _origin;

        tiles = new TileContainer[fullWidth, fullHeight];

        PathfinderRadiuses = world.Setup.GetPathfinderRadiuses();

        for (int i = 0; i < fullWidth; ++i)
        {
            for (int j = 0; j < fullHeight; ++j)
            {
                // Each container gets world coordinates, so tiles[0,0] reports X = -2, Y = -2. All
                // containers share the same radius array.
                tiles[i, j] = new TileContainer(i - OriginOffset, j - OriginOffset, PathfinderRadiuses);
            }
        }
        PathFinder = new WolfPathFinder(this);
    }

    // Unclamped.
    public int GetCollidableRangeGroup(float radiusRequired)
    {
        return FindBestGroup(PathfinderRadiuses, radiusRequired);
    }
    
    /// <summary>
    /// Scans from the last radius down and stops at the first one smaller than required. The result
    /// is the lowest index of that trailing run. Example: {0, 1} with required 0.7 stops at 0 and
    /// returns 1. If required exceeds the last radius, the last index is returned; an empty array
    /// gives -1.
    /// </summary>
    public static int FindBestGroup(float[] groups, float required)
    {
        int j = groups.Length-1;
        for (int i = j; i >= 0; i--)
        {
            var colDist = groups[i];
            if (required > colDist)
            {
                break;
            }
            j = i;
        }

        RecordGroupHit(j, required);
        return j;
    }

    /// <summary>
    /// With the Conditional attribute, calls to this empty method are dropped unless the logging
    /// symbol is defined.
    /// </summary>
    [Conditional(TileLogger.LOG_CONDITIONS)]
    private static void RecordGroupHit(int selectedGroup, float required)
    {
    }

    public override void Tick(float deltaTime)
    {
        PathFindCostsThisTick = 0;
        EntitySearchesThisTick = 0;
    }

    public bool HasCycleToPathFind()
    {
        return PathFindCostsThisTick < GameFeatures.Instance.GamePlay_PathFindBudgetPerTick;
    }

    public List<Vector2> FindPath(Vector2 start, Vector2 end, PathFinderControls controls)
    {
		// Calculate path cost based on distance
		float distance = (start - end).magnitude;
		// Cost is charged before the search runs. Example: distance 12.7 with a minimum cost of 5
		// charges 12; distance 2.0 charges 5.
		PathFindCostsThisTick += Mathf.Max((int)distance, GameFeatures.Instance.GamePlay_PathFindMinCost);

		var whenStart = DateTime.Now;
		// The seed depends only on the tick, so searches in the same tick use the same seed.
		PathFinder.Seed = (int)World.TickNumber;
        List<Vector2> path = PathFinder.FindPath(start, end, controls);
        TileLogger.Log(() =>
        {
            var timeTaken = DateTime.Now - whenStart;
            return String.Format("Pathfinder: {0} to {1} ({2}) took {3}ms", start, end, Vector2.Distance(start, end),
                timeTaken.TotalMilliseconds);
        });
		return path;
    }

    // decide if in range (strictly less than width & height of existing world, not including border)
	public bool InRange(int x, int y)
	{
		return x >= 0 && x < Width && y >= 0 && y < Height;
	}

    // tile access methods //
	public TileContainer GetBounded(int x, int y)
	{
		if (InRange(x, y))
		{
            // Only interior cells are returned; border cells yield null here but are reachable
            // through Get.
            return tiles[x + _origin, y + _origin];
		}
		return null;
	}

    public TileContainer Get(float x, float y)
    {
        // FloorToInt maps -0.5 to tile -1, a border cell, rather than to tile 0.
        return Get(Mathf.FloorToInt(x), Mathf.FloorToInt(y));
    }

	public TileContainer Get(int x, int y)
	{
        x += _origin; y += _origin;
        // Example: Get(-2, 0) reads tiles[0, 2], while Get(-3, 0) returns null.
        if (x >= 0 && x < fullWidth && y >= 0 && y < fullHeight)
		{
			return tiles[x, y];
		}
		return null;
	}

    public TileContainer GetRaw(int x, int y)
    {
        // Takes array indices with no origin shift; out-of-range values raise the array's
        // exception.
        return tiles[x, y];
    }
	
    public bool HasCycleToSearchEntity()
    {
        // Allows one entity search per tick; callers must call SearchedEntity to use it up.
        return EntitySearchesThisTick < 1;
    }

    public void SearchedEntity()
    {
        EntitySearchesThisTick++;
    }

    public void ClampPosition(float x, float y, out float clamped_x, out float clamped_y)
    {
		// The clamp happens in shifted space, so with Width 40, x = -5 becomes -2 and x = 50
		// becomes 42.
		clamped_x = Mathf.Min(Mathf.Max(x + _origin, 0), fullWidth) - _origin;
		clamped_y = Mathf.Min(Mathf.Max(y + _origin, 0), fullHeight) - _origin;
    }

	public delegate bool ForEachEntityDelegate(TileEntity entity, float distance);
	
	public void ForEachEntityInRange(Vector3 center, float min, float max, ForEachEntityDelegate callback, bool usePhysicalRadius = true)
	{
		int fromX = Mathf.FloorToInt(center.x - max);
		int fromY = Mathf.FloorToInt(center.y - max);
		int toX = Mathf.CeilToInt(center.x + max);
		int toY = Mathf.CeilToInt(center.y + max);

		// The shared cache is cleared on entry, so a callback must not start another range search
		// on this map during the scan.
		searchListCache.Clear();

        // Only the list for the ONE_OVER_SQRT2 group is read; with radii {0, 1} that is group 1.
        var colrange = GetCollidableRangeGroup(TileContainer.ONE_OVER_SQRT2);
        float mind = min < 0 ? 0 : min * min;
        float maxd = max * max;

		for (int i = fromX; i <= toX; ++i)
		{
			for (int j = fromY; j <= toY; ++j)
			{
				var tile = Get(i, j);
				if (tile != null)
				{
                    var list = tile.CollidableEntityDistanceGroups[colrange];
					for (int k = list.Count - 1; k >= 0; --k)
					{
						var entity = list[k];
						// An entity listed in several tiles is measured and reported only once per
						// call.
						if (!searchListCache.Contains(entity))
						{
							searchListCache.Add(entity);
                            float distance;
                            if (usePhysicalRadius)
                            {
                                // Measures to the entity's outer edge when usePhysicalRadius is
                                // set, and to its position otherwise.
                                distance = entity.Position.GetDistanceFromOuterWithLookup(center.x, center.y, sqrtLookup);
                            }
                            else
                            {
                                distance = entity.Position.GetDistanceWithLookup(center.x, center.y, sqrtLookup);
                            }
                            if (distance >= min && distance <= max)
							{
								if (!callback(entity, distance))
								{
									return;
								}
							}
						}
					}
				}
			}
		}
	}
	
	// Only guarantees to cover a diamond. Returns entities closer to the center, may miss entities out of range beyond diamond midpoints.
	// Corners of square will be out of range but are not checked. Guarantees an ordered search, not the cheapest if an entity is out in range space only.
	public void ForEachEntityInSpiralSearch(Vector3 center, Predicate<TileEntity> callback)
	{
		int mindist = 0;

		// Casting truncates toward zero, so -0.5 becomes 0 rather than -1.
		int fromX = (int)center.x;
		int fromY = (int)center.y;

		// Ring mindist 0 visits only the center tile: the top-row loop covers it, and the other
		// three loops have empty ranges.
		for (int d = Mathf.Max(World.Setup.Width, World.Setup.Height); mindist < d; ++mindist)
		{
			int minX = fromX - mindist;
			int minY = fromY - mindist;
			int maxX = fromX + mindist;
			int maxY = fromY + mindist;

			int x = Math.Max(minX, 0);
			int y = maxY;
			for (; x <= maxX; ++x)
			{
				var tile = Get(x, y);
				if (tile != null)
				{
					if (!ForEachEntityInTile(tile, callback))
					{
						return;
					}
				}
				else
				{
					// Each side stops at its first null tile, which is past the border.
					break;
				}
			}

			x = maxX;
			y = Math.Min(maxY - 1, World.Setup.Height);
			for (; y >= minY; --y)
			{
				var tile = Get(x, y);
				if (tile != null)
				{
					if (!ForEachEntityInTile(tile, callback))
					{
						return;
					}
				}
				else
				{
					break;
				}
			}

			y = minY;
			x = Math.Min(maxX - 1, World.Setup.Width);
			for (; x >= minX; --x)
			{
				var tile = Get(x, y);
				if (tile != null)
				{
					if (!ForEachEntityInTile(tile, callback))
					{
						return;
					}
				}
				else
				{
					break;
				}
			}

			x = minX;
			y = Math.Max(minY + 1, 0);
			for (; y < maxY; ++y)
			{
				var tile = Get(x, y);
				if (tile != null)
				{
					if (!ForEachEntityInTile(tile, callback))
					{
						return;
					}
				}
				else
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Walks the block list backwards and reports false as soon as the callback asks to stop.
	/// </summary>
	private bool ForEachEntityInTile(TileContainer tile, Predicate<TileEntity> callback)
	{
		var lst = tile.EntitiesByBlock;
		for (int k = lst.Count - 1; k >= 0; --k)
		{
			if (!callback(lst[k]))
				return false;
		}
		return true;
	}

	// Return parameter determines loop continuation
	public delegate bool ForEachTileContainerDelegate(TileContainer container);

	/// <summary>
	/// Bounds are inclusive; cells outside the full grid are skipped, not clamped.
	/// </summary>
	public void ForEachTileContainerInArea(int minX, int minY, int maxX, int maxY, ForEachTileContainerDelegate callback)
	{
		for (int i = minX; i <= maxX; ++i)
		{
			for (int j = minY; j <= maxY; ++j)
			{
				var tile = Get(i, j);
				if (tile != null)
				{
					if (!callback(tile))
						return;
				}
			}
		}
	}

	public bool HasBuildingInArea(int minX, int minY, int maxX, int maxY)
	{
		bool found = false;
		ForEachTileContainerInArea(minX, minY, maxX, maxY, container =>
		{
			// Only Targetable building entities count, and the scan stops at the first one found.
			if (container.BuildingEntity != null && container.BuildingEntity.Targetable)
				found = true;
			return !found;
		});
		return found;
	}

	// Uses Digital differential analyzer all-points line visiting
	public IEnumerable<TilePosition> VisitAllOnLine(int x0, int y0, int x1, int y1)
	{
		int dx = Mathf.Abs(x1 - x0);
		int sx = x0 < x1 ? 1 : -1;
		int dy = -Mathf.Abs(y1 - y0);
		int sy = y0 < y1 ? 1 : -1;
		// Each step moves along only one axis, so consecutive positions share an edge. Example:
		// (0,0) to (2,1) yields (0,0), (1,0), (2,0), (2,1).
		int err = dx + dy;

		while (true)
		{
			// The sequence is produced lazily, one position at a time as the caller enumerates.
			yield return new TilePosition(x0, y0);
			if (x0 == x1 && y0 == y1)
				break;

			int e2 = err + err;
			if (e2 > dy)
			{
				err += dy;
				x0 += sx;
			}
			else if (e2 < dx)
			{
				err += dx;
				y0 += sy;
			}
		}
	}

	#endregion
}

public struct TilePosition
{
	public int x, y;

	public TilePosition(int pX, int pY)
	{
		x = pX;
		y = pY;
	}

	public bool Equals(TilePosition other)
	{
		return x == other.x && y == other.y;
	}

	public override bool Equals(object obj)
	{
		if (ReferenceEquals(null, obj)) return false;
		return obj is TilePosition && Equals((TilePosition) obj);
	}

	public override int GetHashCode()
	{
		// go bigger and overflow!
		return unchecked (x * 10000 + y);
	}

	public Vector2 ToVector2()
	{
		return new Vector2(x, y);
	}

	public Vector3 ToVector3()
	{
		return new Vector3(x, y, 0);
	}
    
	public Vector2 ToCentreVector2()
	{
		return new Vector2(x + .5f, y + .5f);
	}
    
	public Vector3 ToCentreVector3()
	{
		return new Vector3(x + .5f, y + .5f, 0);
	}

	public override string ToString()
	{
		return "[" + x + ", " + y + "]";
	}

	public float GetSqrMagnitude()
	{
		// Computed in int arithmetic and then converted to float.
		return x * x + y * y;
	}
    

	// Addition //
	public static TilePosition operator +(TilePosition t1, TilePosition t2)
	{
		return new TilePosition(t1.x + t2.x, t1.y + t2.y);
	}

	// Subtraction //

	public static TilePosition operator -(TilePosition t1, TilePosition t2)
	{
		return new TilePosition(t1.x - t2.x, t1.y - t2.y);
	}

	public static bool operator ==(TilePosition t1, TilePosition t2)
	{
		return (t1.x == t2.x) && (t1.y == t2.y);
	}

	public static bool operator !=(TilePosition t1, TilePosition t2)
	{
		return !(t1 == t2);
	}
}
