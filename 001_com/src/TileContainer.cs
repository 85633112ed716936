/*
 * Models one map cell and which entities affect it. EntitiesByBlock holds entities whose footprint
 * covers the cell. Each entry of CollidableEntityDistanceGroups matches one pathfinder radius and
 * holds entities whose physical radius plus that radius reaches the cell. UpdateCollidableEntity
 * takes a squared distance from the caller and either appends (addOnly) or reconciles membership
 * and reports the transition. ForceAddEntity and RemoveEntity skip the distance tests. The Added,
 * Removed and BuildingChanged events fire as the block list and BuildingEntity change.
 */
using System;
using System.Collections.Generic;
using algorithms;
using UnityEngine;
using com.torvinex.wolf.config;

public class TileContainer
{
	public const float ONE_OVER_SQRT2 = 0.70710678f;
	/// <summary>
	/// The same array reference passed in by the caller; index i here lines up with
	/// CollidableEntityDistanceGroups[i].
	/// </summary>
	public readonly float[] CollidableEntityDistances;
	public readonly List<TileEntity>[] CollidableEntityDistanceGroups;
	public readonly List<TileEntity> EntitiesByBlock = new List<TileEntity>();

	public event Action<TileContainer> BuildingChanged;
	public event Action<TileEntity> Added;
	public event Action<TileEntity> Removed;

	public TileContainer(int x, int y, float[] pathfinderRadiuses)
	{
		X = x;
		Y = y;

		CollidableEntityDistances = pathfinderRadiuses;
		int rangecount = pathfinderRadiuses.Length;
		CollidableEntityDistanceGroups = new List<TileEntity>[rangecount];
		for (int i = 0; i < rangecount; i++)
		{
			CollidableEntityDistanceGroups[i] = new List<TileEntity>();
		}
	}

	public TileEntity BuildingEntity { get; private set; }

	public bool HasPlacedBuilding
	{
		// A building counts as placed only when its Building has no PlacementParent.
		get { return BuildingEntity != null && BuildingEntity.Building.PlacementParent == null; }
	}

	// Position of this tile
	public int X { get; private set; }
	public int Y { get; private set; }

	/// <summary>
	/// BuildingEntity is replaced only while no placed building holds the cell. BuildingChanged
	/// fires for every building entity added, even one that does not become BuildingEntity. Added
	/// fires last, after the building state is already updated.
	/// </summary>
	private void AddBlockEntity(TileEntity entity)
	{
		EntitiesByBlock.Add(entity);

		if (entity.Building != null)
		{
			if (!HasPlacedBuilding)
			{
				BuildingEntity = entity;
			}

			if (BuildingChanged != null)
			{
				BuildingChanged(this);
			}
		}
		
		if (Added != null)
		{
			Added(entity);
		}
	}

	/// <summary>
	/// Delegates to TileMap.FindBestGroup. With radii {0, 1} and 0.7071 required, the result is
	/// group 1.
	/// </summary>
	public int GetCollidableGroup(float radiusRequired)
	{
		return TileMap.FindBestGroup(CollidableEntityDistances, radiusRequired);
	}

	public enum UpdateCollidableResult
	{
		NoChange,
		Added,
		Removed
	}

	// returns whether added or removed
	public UpdateCollidableResult UpdateCollidableEntity(TileEntity entity, float distanceSquared, bool addOnly)
	{
		bool containedInItsTile = false;
		bool containsTile = false;
		
		var physicalRadius = entity.Template.physicalRadius;

		// Collidable range determines extra barrier around physical radius which this tile factors in to blocked state
		for (int i = 0, len = CollidableEntityDistances.Length; i < len; ++i)
		{
			var colDist = CollidableEntityDistances[i];
			var radiusRequired = physicalRadius + colDist;
			var radiusRequiredSq = radiusRequired * radiusRequired;
			// addOnly appends without checking for duplicates, so the caller must not repeat it
			// for an entity already present.
			if (addOnly)
			{
				if (distanceSquared < radiusRequiredSq)
				{
					CollidableEntityDistanceGroups[i].Add(entity);
				}
			}
			else
			{
				// Presence in any group before the update marks the entity as previously
				// contained; the result compares this with presence after the update.
				int idx = CollidableEntityDistanceGroups[i].IndexOf(entity);

				if (idx != -1)
				{
					containedInItsTile = true;
				}

				if (distanceSquared < radiusRequiredSq)
				{
					if (idx == -1)
					{
						CollidableEntityDistanceGroups[i].Add(entity);
					}

					containsTile = true;
				}
				else
				{
					if (idx != -1)
					{
						CollidableEntityDistanceGroups[i].RemoveAt(idx);
					}
				}
			}
		}

		bool containedInItsBlock;

		// Buildings are special case that must iterate over each block they are placed on and maintain individual references
		// That way when the pathfinder queries the tilemap looking for what tiles are blocked, it will find all blocks of an entity regardless of which one it knows about
		var building = entity.TemplateAsBuilding;
		if (building != null)
		{	// small optimisation to not iterate over bounds every time but assumes building doesnt have coll rng
			containedInItsBlock = X >= entity.Position.TopLeft.x && Y >= entity.Position.TopLeft.y
								   && X < entity.Position.TopLeft.x + building.width && Y < entity.Position.TopLeft.y + building.height;
		}
		else
		{
			var bounds = entity.CenterPosition;
			var rad = physicalRadius;
			// Example: center (3.2, 4.9) with radius 0.5 covers tiles x 2..3 and y 4..5, with both
			// bounds inclusive.
			containedInItsBlock = X >= Mathf.FloorToInt(bounds.x - rad)
								   && Y >= Mathf.FloorToInt(bounds.y - rad)
								   && X <= Mathf.FloorToInt(bounds.x + rad)
								   && Y <= Mathf.FloorToInt(bounds.y + rad);

		}

		if (addOnly)
		{
			if (containedInItsBlock)
			{
				AddBlockEntity(entity);
			}
			// In add-only mode the result is Added even when the entity reached no group and no
			// block.
			return UpdateCollidableResult.Added;
		}
		else
		{
			int idx = EntitiesByBlock.IndexOf(entity);
			if (idx != -1)
			{
				containedInItsTile = true;
			}

			if (containedInItsBlock)
			{
				containsTile = true;
				if (idx == -1)
				{
					AddBlockEntity(entity);
				}
			}
			else
			{
				if (idx != -1)
				{
					EntitiesByBlock.RemoveAt(idx);
					if (Removed != null)
					{
						Removed(entity);
					}
				}
			}

			// Added means the entity was nowhere in this cell before and is somewhere now. Removed
			// means the reverse. Staying present or absent gives NoChange.
			return containsTile != containedInItsTile ? (containsTile ? UpdateCollidableResult.Added : UpdateCollidableResult.Removed) : UpdateCollidableResult.NoChange;
		}
	}

	/// <summary>
	/// Puts the entity into every group whatever its distance. BuildingEntity is claimed only when
	/// empty, unlike AddBlockEntity, which only checks for a placed building.
	/// </summary>
	public void ForceAddEntity(TileEntity entity)
	{
		if (!EntitiesByBlock.Contains(entity))
		{
			EntitiesByBlock.Add(entity);
			
			if (Added != null)
			{
				Added(entity);
			}
		}

		for (int i = 0, len = CollidableEntityDistanceGroups.Length; i < len; ++i)
		{
			var lst = CollidableEntityDistanceGroups[i];
			if (!lst.Contains(entity))
			{
				lst.Add(entity);
			}
		}
		
		if (entity.Building != null && BuildingEntity == null)
		{
			BuildingEntity = entity;
			if (BuildingChanged != null)
			{
				BuildingChanged(this);
			}
		}
	}

	public void RemoveEntity(TileEntity entity)
	{
		// Removed fires only when the entity was in the block list, not when it was only in
		// distance groups.
		if (EntitiesByBlock.Remove(entity) && Removed != null)
		{
			Removed(entity);
		}

		for (int i = 0, len = CollidableEntityDistanceGroups.Length; i < len; ++i)
		{
			var lst = CollidableEntityDistanceGroups[i];
			lst.Remove(entity);
		}
		
		if (BuildingEntity == entity)
		{
			BuildingEntity = null;
			if (BuildingChanged != null)
			{
				BuildingChanged(this);
			}
		}
	}
}
