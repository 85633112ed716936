/*
 * Provides helpers for a tile grid: snapping vectors, searching for spots where a building
 * footprint fits, counting buildings against per-castle-level limits, converting squads to banner
 * setups, and listing what a castle upgrade unlocks. All placement searches end in
 * CanPlaceBuildingAt, which tests every tile of a width-by-height rectangle anchored at its lower
 * corner. FindPlacementNearEntity tries the neighbour-mirroring search first and falls back to the
 * square search of FindFreeSpaceToFit. The unlock listing reads Config.Shared and the current
 * Session's world, so both must be loaded first.
 */
using UnityEngine;
using TorviNex.Lang;
using System.Collections.Generic;
using System;
using System.Linq;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public static class TileWorldUtils
{
	/// <summary>
	/// Vector3 is a struct, so the caller's vector is untouched; for example (-0.5, 1.7, 2) becomes
	/// (-1, 1, 2).
	/// </summary>
	public static Vector3 Floor(Vector3 point)
	{
		point.x = Mathf.Floor(point.x);
		point.y = Mathf.Floor(point.y);
		point.z = Mathf.Floor(point.z);
		return point;
	}

	public static Vector3 Round(Vector3 point)
	{
		point.x = SAMath.Round(point.x);
		point.y = SAMath.Round(point.y);
		point.z = SAMath.Round(point.z);
		return point;
	}

	public static Vector3 Round(Vector3 point, int digit)
	{
		point.x = SAMath.Round(point.x, digit);
		point.y = SAMath.Round(point.y, digit);
		point.z = SAMath.Round(point.z, digit);
		return point;
	}

	/// <summary>
	/// Each component is shifted down by 0.49 before SAMath.Round, which biases the result toward
	/// the lower tile index.
	/// </summary>
	public static Vector3 RoundFromTopLeft(Vector3 point)
	{
		point.x = SAMath.Round(point.x - 0.49f);
		point.y = SAMath.Round(point.y - 0.49f);
		point.z = SAMath.Round(point.z - 0.49f);
		return point;
	}

	public static TilePosition? FindFreeSpaceToFit(TileWorld world, Vector3 pos, EntityTemplate template, System.Predicate<TilePosition> selector=null)
	{
		// The casts truncate toward zero, so 3.8 gives 3 and -0.5 gives 0.
		TilePosition worldPos = new TilePosition((int)pos.x, (int)pos.y);
		Vector2 size = GetSize(template);

		return FindFreeSpaceToFit(world, worldPos, size, selector);
	}
	/// <summary>
	/// Scans squares of growing half-width around center, rescanning inner cells each time. Cells
	/// on the center's row or column are returned at once if they fit and pass the selector.
	/// Diagonal cells are only remembered and returned once the whole square has been scanned.
	/// Example at offset 1: (-1,-1) is diagonal and only noted, then (-1,0) is on the axis and
	/// returns if it fits. Returns null when nothing fits.
	/// </summary>
	public static TilePosition? FindFreeSpaceToFit(TileWorld world, TilePosition center, Vector2 size, System.Predicate<TilePosition> selector=null)
	{
		TilePosition result = center;
		TilePosition xzQueryPosition = center;
		int offset;
		bool hasFallback = false;
		// The search radius is twice the larger world side, so a 40x30 world allows offsets 0 to
		// 79.
		float maxOffset = Mathf.Max(world.Setup.Width, world.Setup.Height) * 2;
		for (offset = 0; offset < maxOffset; offset++)
		{
			for (int x = -offset; x <= offset; x++)
			{
				for (int y = -offset; y <= offset; y++)
				{
					if (x == 0 || y == 0)
					{
						result.x = center.x + x;
						result.y = center.y + y;

						if (CanPlaceBuildingAt(world, result, size))
						{
							if (selector == null || selector(result))
							{
								return result;
							}
						}
					}
					else
					{
						result.x = center.x + x;
						result.y = center.y + y;

						if (CanPlaceBuildingAt(world, result, size))
						{
							if (selector == null || selector(result))
							{
								// Later qualifying diagonals overwrite earlier ones, so the
								// fallback is the last fitting cell in x-then-y scan order.
								xzQueryPosition = result;
								hasFallback = true;
							}
						}
					}
				}
			}

			if (hasFallback)
			{
				return xzQueryPosition;
			}
		}

		result.x = -1;
		return null;
	}

	/// <summary>
	/// Returns (-1,-1) when both searches fail, so callers must check that both coordinates are
	/// non-negative. The fallback search is centred on the anchor's CenterPosition and sized from
	/// the template.
	/// </summary>
	public static TilePosition FindPlacementNearEntity(TileWorld world, EntityTemplate template, TileEntity anchorEntity, System.Predicate<TilePosition> selector=null)
	{
		TilePosition position = FindPlacementNearEntityNoFallback (world, template, anchorEntity, selector);

		if (position.x >= 0 && position.y >= 0)
		{
			return position;
		}
		else
		{
			// Fallback to free search
			System.Nullable<TilePosition> fallbackPosition = FindFreeSpaceToFit(world, anchorEntity.CenterPosition, template, selector);

			if (fallbackPosition.HasValue)
				return fallbackPosition.Value;
		}

		return new TilePosition(-1, -1); // no room apparently
	}

	/// <summary>
	/// Only runs when the anchor and the template share an upgrade path. It probes one anchor
	/// footprint north, east, south and west. If that tile holds an entity of the same path, it
	/// proposes the mirrored spot on the opposite side, extending the line. Example: an anchor at
	/// (10,10) with height 3 probes (10,13), and a match there proposes (10,7). The step uses the
	/// anchor's size, but the fit check uses the template's size.
	/// </summary>
	public static TilePosition FindPlacementNearEntityNoFallback(TileWorld world, EntityTemplate template, TileEntity anchorEntity, System.Predicate<TilePosition> selector=null)
	{
		if (anchorEntity.Template.upgradePath == template.upgradePath)
		{
			TilePosition anchor = anchorEntity.Position.Tile;
			int width = anchorEntity.Position.TileWidth;
			int height = anchorEntity.Position.TileHeight;

			TilePosition[] DIRECTIONS = new TilePosition[]
			{
				new TilePosition(0, height),			// North
				new TilePosition(width, 0),				// East
				new TilePosition(0, -height),			// South
				new TilePosition(-width, 0)				// West
			};

			for (int i = 0; i < DIRECTIONS.Length; i++)
			{
				TilePosition query = anchor + DIRECTIONS[i];

				// A null container is skipped, so that direction yields no candidate.
				TileContainer tile = world.Tiles.GetBounded(query.x, query.y);

				if (tile != null)
				{
					// only consider buildings of the same upgrade path
					foreach (TileEntity tileEntity in tile.EntitiesByBlock)
					{
						if (tileEntity.Template.upgradePath == anchorEntity.Template.upgradePath)
						{
							// use the reversed DIR as opposite direction for result
							TilePosition oppositeDirection = new TilePosition(DIRECTIONS[i].x * -1, DIRECTIONS[i].y * -1);
							TilePosition queryResult = anchor + oppositeDirection;

							if (CanPlaceBuildingAt(world, queryResult, GetSize(template)))
							{
								if (selector == null || selector(queryResult))
								{
									return queryResult;
								}
							}
						}
					}
				}
			}
			
		}
		return new TilePosition(-1, -1);
	}

	/// <summary>
	/// First tries the mirroring search with the anchor's own template. After that it tries a ring
	/// of offsets at a distance of TileWidth on both axes, with no selector.
	/// </summary>
	public static TilePosition FindValidAdjacentWallPosition (TileWorld world, TileEntity anchorEntity)
	{
		TilePosition pos = FindPlacementNearEntityNoFallback (world, anchorEntity.Template, anchorEntity);

		if (pos.x >= 0 && pos.y >= 0)
		{
			return pos;
		}

		// Ring query search
		int width = anchorEntity.Position.TileWidth;
		TilePosition anchor = anchorEntity.Position.Tile;
		TilePosition[] QUAD = new TilePosition[] { new TilePosition(1, 1), new TilePosition(-1, 1), new TilePosition(1, -1), new TilePosition(-1, -1) };
		List<TilePosition> ringQuery = new List<TilePosition>();

		// For width 1 the ring order is (0,-1), (1,0), (-1,0), (0,1) and then the four corners.
		// Axis neighbours are inserted at the front, so they are tried before corners. For larger
		// widths, the entries with j>0 come after the corners.
		for (int j = 0; j < width; j++)
		{
			for (int i = 0; i < QUAD.Length; i++)
			{
				TilePosition dir = QUAD[i];

				if (j == 0)
				{
					if (dir.x == dir.y)
					{
						ringQuery.Insert(0, new TilePosition(dir.x * j, dir.y * width));
					}
					else
					{
						ringQuery.Insert(0, new TilePosition(dir.x * width, dir.y * j));
					}
					ringQuery.Add(new TilePosition(dir.x * width, dir.y * width));
				}
				else
				{
					ringQuery.Add(new TilePosition(dir.x * j, dir.y * width));
					ringQuery.Add(new TilePosition(dir.x * width, dir.y * j));
				}
			}
		}

		TilePosition[] RING = ringQuery.ToArray();

		for (int i = 0; i < RING.Length; i++)
		{
			TilePosition query = anchor + RING[i];

			if (CanPlaceBuildingAt(world, query, GetSize(anchorEntity.Template)))
			{
				return query;
			}
		}

		return new TilePosition(-1, -1);
	}

	/// <summary>
	/// Checks the half-open range from tile to tile+size with the size truncated to ints. Tile
	/// (4,5) with size 2x3 checks x 4..5 and y 5..7, six tiles. A zero or negative size skips the
	/// loops and returns true.
	/// </summary>
	public static bool CanPlaceBuildingAt(TileWorld world, TilePosition tile, Vector2 size)
	{
		// Create range query
		TilePosition rangeQuery = new TilePosition((int)size.x, (int)size.y);
		rangeQuery.x += tile.x;
		rangeQuery.y += tile.y;

		TilePosition rangeTile;

		// bounds check
		for (rangeTile = new TilePosition(tile.x, tile.y); rangeTile.x < rangeQuery.x; ++rangeTile.x)
		{
			for (rangeTile.y = tile.y; rangeTile.y < rangeQuery.y; ++rangeTile.y)
			{
				TileContainer position = world.Tiles.GetBounded(rangeTile.x, rangeTile.y);

				// A null container or a tile holding a placed building rejects the whole
				// footprint.
				if (position == null)
				{
					return false;
				}
				else if (position.HasPlacedBuilding)
				{
					return false;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Any template that is not a BuildingTemplate counts as 1x1.
	/// </summary>
	public static Vector2 GetSize(EntityTemplate template)
	{
		Vector2 size = new Vector2(1, 1);
		if (template is BuildingTemplate)
		{
			BuildingTemplate buildingTemplate = (BuildingTemplate)template;
			size.x = buildingTemplate.width;
			size.y = buildingTemplate.height;
		}
		return size;
	}

	/// <summary>
	/// Comparisons are inclusive, so rectangles that only touch count as overlapping. With minA 0
	/// and sizeA 2, maxA is 2, and a B starting at 2 overlaps.
	/// </summary>
	public static bool CheckOverlap(Vector2 minA, Vector2 sizeA, Vector2 minB, Vector2 sizeB)
	{
		Vector2 maxA = minA + sizeA;
		Vector2 maxB = minB + sizeB;
		bool overlap = (minA.x <= maxB.x && maxA.x >= minB.x) && (minA.y <= maxB.y && maxA.y >= minB.y);
		return overlap;
	}

	/// <summary>
	/// Counts live building entities that are neither placeholders nor removed, plus editor
	/// inventory items, all matched by upgradePath_id.
	/// </summary>
	public static int CountBuildingsByUpgradePath(this TileWorld world, string upgradePath)
	{
		// Buildings in Castle
		int builtCount = world.Entities.Entities.Count(e => e.TemplateAsBuilding != null && !e.Selectable.Placeholder && !e.IsRemoved && e.TemplateAsBuilding.upgradePath_id == upgradePath);

		// Buildings in editor storage
		if (world.Editor != null)
		{
			int storeCount = world.Editor.InventoryItems.Count(item =>
			{
				BuildingTemplate buildingTemplate = Config.Shared.GetBuildingById(item.entityId);
				return buildingTemplate.upgradePath != null && buildingTemplate.upgradePath_id == upgradePath;
			});

			builtCount += storeCount;
		}

		return builtCount;
	}

	/// <summary>
	/// Returns the index of the first castle level whose limit exceeds the built count. With limits
	/// [1,2,4] and 2 built, it returns 2, which is castle level 3. It returns -1 when no level
	/// allows another, and 0 when the template has no upgrade path.
	/// </summary>
	public static int CanBuildAnotherAtCastleLevel(this TileWorld world, BuildingTemplate candidateTemplate)
	{
		if (candidateTemplate.upgradePath == null) {
			return 0;
		}

		int builtCount = CountBuildingsByUpgradePath(world, candidateTemplate.upgradePath.id);
		int[] countArray = candidateTemplate.upgradePath.maximumPerCastleLevel;

		for (int i = 0; i < countArray.Length; i++)
		{
			if (builtCount < countArray[i])
			{
				// i is the index not level. castle level 1 -> i = 0
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Keeps one entry per list element in order; a null squad, banner or troop gives null ids
	/// rather than a skipped entry.
	/// </summary>
	public static BattleBannerSetupTO[] ConvertToSquadTo(List<Squad> squads)
	{
		BattleBannerSetupTO[] bannerSquads = new BattleBannerSetupTO[squads.Count];
		int index = 0;
		foreach (Squad squad in squads)
		{
			bannerSquads[index] = new BattleBannerSetupTO () {
				bannerId = squad != null && squad.Banner != null ? squad.Banner.id : null,
				troopId = squad != null && squad.PortalTroop != null ? squad.PortalTroop.id : null
			};
			++index;
		}
		return bannerSquads;
	}

	public static List<BuildingCastleUnlock> FindBuildingsUnlocked(PlayerProfile profile, int targetCastleLevel=0)
	{
		return FindBuildingsUnlocked (profile.World.DefensiveOwner.CastleLevel, targetCastleLevel);
	}

	/// <summary>
	/// With targetCastleLevel 0 it compares against the next castle level; otherwise it compares
	/// against that exact level. For each shop building with a path, a rise in the allowed count
	/// adds an entry. For example, 2 allowed rising to 3 gives AddCount 1 and IsNew false.
	/// </summary>
	public static List<BuildingCastleUnlock> FindBuildingsUnlocked(int currentCastleLevel, int targetCastleLevel=0)
	{
		List<BuildingCastleUnlock> result = new List<BuildingCastleUnlock>();
		BuildingTemplate currentCastle = Config.Shared.buildings.FirstOrDefault(b => b.tags.Contains("castle") && b.level == currentCastleLevel);
		BuildingTemplate nextCastle;
		if (targetCastleLevel == 0)
		{
			nextCastle = EntityConfigUtils.FindNextLevel(currentCastle, false);
		}
		else
		{
			nextCastle = EntityConfigUtils.FindBuildingByPathAndLevel(currentCastle.upgradePath, targetCastleLevel, true);
		}

		if (nextCastle == null)
		{
			return result;
		}

		// Records the paths handled by the shop pass so the placed-building pass below does not
		// repeat them.
		HashSet<UpgradePath> shopItems = new HashSet<UpgradePath>();

		foreach (ShopCategory shopCategory in Config.Shared.shopCategories)
		{
			foreach (ShopCategoryItem shopItem in shopCategory.items)
			{
				BuildingTemplate building = shopItem.building;
				if (building != null && building.upgradePath != null)
				{
					shopItems.Add(building.upgradePath);

					int oldAllowed = EntityConfigUtils.GetMaxBuildingCountAtCastle(building, currentCastle.level);
					int newAllowed = EntityConfigUtils.GetMaxBuildingCountAtCastle(building, nextCastle.level);

					// The Exists check keeps one count entry per path when several shop items
					// share a path.
					if (oldAllowed < newAllowed && !result.Exists(b => b.template.upgradePath == building.upgradePath)) // result has no duplicate
					{
						result.Add(new BuildingCastleUnlock()
							{
								AddCount = newAllowed - oldAllowed,
								template = building,
								IsNew = oldAllowed == 0
							});
					}

					ProcessCastleUnlockedLevel(building, nextCastle.level, result);
				}
			}
		}

		//include other buildings already placed -- looking for changed level squad buildings
		Session.Instance.Profile.World.Entities.ForEachTargetableBuilding(
			(EntityBuilding building) => {
				// Placed buildings whose path is not sold in the shop still get the level-change
				// check. This reads the Session's world, not the world of the profile passed to
				// the other overload.
				if (building.TemplateAsBuilding.upgradePath != null && !shopItems.Contains(building.TemplateAsBuilding.upgradePath))
				{
					ProcessCastleUnlockedLevel(building.TemplateAsBuilding, nextCastle.level, result);
				}
				return true;
			});

		return result;
	}

	/// <summary>
	/// Accepts a direct CastleLevelRequirement or a combinator that wraps exactly one. Anything
	/// else gives null, so those levels are never matched.
	/// </summary>
	private static CastleLevelRequirement GetCastleLevelRequirement(RequirementTemplate requirement)
	{
		if (requirement is CastleLevelRequirement)
		{
			return requirement as CastleLevelRequirement;
		}

		if (requirement is RequirementCombinator)
		{
			RequirementCombinator combinator = (RequirementCombinator)requirement;
			if (combinator.requirements != null && combinator.requirements.Length == 1)
			{
				return combinator.requirements[0] as CastleLevelRequirement;
			}
		}

		return null;
	}

	/// <summary>
	/// Walks the path upward from level 1 to the first level whose castle requirement equals
	/// castleLevel. It then updates that path's existing entry, or adds one with only template and
	/// ChangedLevel set.
	/// </summary>
	private static void ProcessCastleUnlockedLevel(BuildingTemplate template, int castleLevel, List<BuildingCastleUnlock> unlock)
	{
		// don't report castles as "new"
		if (template.tags.Contains("castle"))
		{
			return;
		}

		// Restarts at level 1 whatever level the passed template had, so the match is the lowest
		// level gated by this castle level.
		template = EntityConfigUtils.FindBuildingByPathAndLevel(template.upgradePath, 1, false);
		while (template != null)
		{
			CastleLevelRequirement level = GetCastleLevelRequirement(template.requirement);
			if (level != null && level is CastleLevelRequirement && level.minCastleLevel == castleLevel)
			{
				// found it!
				BuildingCastleUnlock u = unlock.Find(u2 => u2.template.upgradePath == template.upgradePath);
				if (u == null)
				{
					u = new BuildingCastleUnlock();
					unlock.Add(u);
				}
				u.template = template;
				u.ChangedLevel = true;
				break;
			}

			template = EntityConfigUtils.FindNextLevel(template, false);
		}
	}
}

/// <summary>
/// One entry per upgrade path in FindBuildingsUnlocked's result. AddCount and IsNew come from the
/// allowance comparison. ChangedLevel marks a level gated exactly by the new castle level, and
/// template then points at that level.
/// </summary>
public class BuildingCastleUnlock {
	public BuildingTemplate template;
	public int AddCount;
	public bool IsNew;
	public bool ChangedLevel;
}
