/*
 * Builds and maintains the connector pieces that join a large wall to neighbouring compatible
 * walls. Moving, giving up tiles and tile updates mark it invalid, and the next Tick or
 * UpdateIfRequired recomputes the joins. UpdateSpawns probes fixed tile offsets around the wall.
 * It subscribes to each probed container's BuildingChanged, so later changes there also invalidate
 * it, and sets one bit per DualWallDirection for each join found. It then creates, repositions or
 * removes one slave wall entity per direction, and raises WallsCountChanged when a connector
 * appears, disappears or changes its connected wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityLargeWall : EntityComponent
{
	
	public event Action WallsCountChanged;

	// Outputs...
	private EntitySlaveWall[] walls = new EntitySlaveWall[11];

	// Internal State...
	private bool invalidated = false;
	/// <summary>
	/// These are the containers currently subscribed to, and UnlistenContainers detaches them all.
	/// </summary>
	private List<TileContainer> containers = new List<TileContainer> ();
	/// <summary>
	/// Holds the enum values, filled on the first read of AllWallDirections.
	/// </summary>
	private static DualWallDirection[] _allWallDirections;

	// Setup...

	override public void SetParent (TileEntity parent)
	{
		base.SetParent (parent);
		// Subscribes to position changes and forces a first rebuild on the next tick.
		Position.Moved += HandleMoved;
		Position.GivenUpTiles += PreUpdateTiles;
		Position.PreUpdateTiles += PreUpdateTiles;
		invalidated = true;
	}

	/// <summary>
	/// Indexes by the enum's numeric value, so every direction must fit within the 11-slot array.
	/// </summary>
	public EntitySlaveWall GetWall (DualWallDirection direction)
	{
		return walls [(int)direction];
	}

	/// <summary>
	/// Stops listening to the old tiles before the entity's tiles change, and defers the rebuild to
	/// the next update.
	/// </summary>
	private void PreUpdateTiles ()
	{
		UnlistenContainers ();
		invalidated = true;
	}

	// Ticking...

	override public void Tick(float deltaTime)
	{
		base.Tick (deltaTime);

		if (invalidated)
		{
			UpdateSpawns ();
		}
	}

	// Settings...

	public void Invalidate ()
	{
		invalidated = true;
	}

	public void UpdateIfRequired()
	{
		if (invalidated)
			UpdateSpawns();
	}

	// Events...

	private void HandleMoved (EntityPosition position)
	{
		invalidated = true;
	}

	private void HandleBuildingChanged (TileContainer container)
	{
		invalidated = true;
	}

	// Iteration...
	
	private void UnlistenContainers ()
	{
		TileContainer container;
		// Detaches each handler, and takes this entity out of any container that still holds it as
		// its building.
		for (int i = containers.Count - 1; i >= 0; --i)
		{
			container = containers [i];
			container.BuildingChanged -= HandleBuildingChanged;
			if (container.BuildingEntity == entity)
				container.RemoveEntity (entity);
		}
		containers.Clear ();
	}
	
	private void UpdateSpawns ()
	{
		UnlistenContainers ();
		TilePosition tile = Position.Tile;
		float x = Position.Center.x;
		float y = Position.Center.y;
		int takenSpawns = 0;

		// Neighbours are probed only when the wall is placed or updating tiles mid-move; a wall
		// dragged without tile updates gets an empty set, so all its connectors are removed.
		if (!entity.Selectable.Moving || entity.Position.UpdateTiles)
		{
			TileEntity otherEnd;
		
			// TOP LEFT...
			otherEnd = ListenContainer (tile.x - 2, tile.y);
			// Example: a neighbour at the same y and exactly x - 2 gives Top2. At the same y but
			// another x it gives TopSlightLeft, but only if both tiles between are empty. At x - 2
			// and y - 1 it gives Top1.
			if (otherEnd != null && IsConnectable (otherEnd))
			{
				Vector3 otherPos = otherEnd.CenterPosition;
				if (otherPos.y == y)
				{
					if (otherPos.x == x - 2)
						takenSpawns |= 1 << (int)DualWallDirection.Top2;
					else if (ListenContainer (tile.x - 1, tile.y) == null && ListenContainer (tile.x - 1, tile.y + 1) == null)
						takenSpawns |= 1 << (int)DualWallDirection.TopSlightLeft;
				}
				else if (otherPos.x == x - 2 && otherPos.y == y - 1)
					takenSpawns |= 1 << (int)DualWallDirection.Top1;
			}

			// BOTTOM LEFT...
			otherEnd = ListenContainer (tile.x - 1, tile.y + 2);
			// A neighbour one row down (y + 1) gives RightSlightTop; otherwise x - 2 gives
			// BottomRight, and any other position gives RightSlightBottom.
			if (otherEnd != null && IsConnectable (otherEnd))
			{
				if (otherEnd.CenterPosition.y == y + 1)
					takenSpawns |= 1 << (int)DualWallDirection.RightSlightTop;
				else if (otherEnd.CenterPosition.x == x - 2)
					takenSpawns |= 1 << (int)DualWallDirection.BottomRight;
				else
					takenSpawns |= 1 << (int)DualWallDirection.RightSlightBottom;
			}

			// BOTTOM RIGHT...
			otherEnd = ListenContainer (tile.x + 1, tile.y + 3);
			if (otherEnd != null && IsConnectable (otherEnd))
			{
				// Two rows down: Right1 if x matches, otherwise TopSlightRight. A matching x at
				// another y gives TopRight only if both tiles between are empty.
				if (otherEnd.CenterPosition.y == y + 2)
					takenSpawns |= otherEnd.CenterPosition.x == x ? 1 << (int)DualWallDirection.Right1 : 1 << (int)DualWallDirection.TopSlightRight;
				else if (otherEnd.CenterPosition.x == x && ListenContainer (tile.x, tile.y + 2) == null && ListenContainer (tile.x + 1, tile.y + 2) == null)
					takenSpawns |= 1 << (int)DualWallDirection.TopRight;
			}

			// TOP RIGHT...
			otherEnd = ListenContainer (tile.x + 2, tile.y + 2);
			if (otherEnd != null && IsConnectable (otherEnd))
			{
				// Only a neighbour exactly at x + 2, y + 2 gives Right2.
				if (otherEnd.CenterPosition.y == y + 2 && otherEnd.CenterPosition.x == x + 2)
					takenSpawns |= 1 << (int)DualWallDirection.Right2;
			}
		}

		DualWallDirection[] allWallDirections = AllWallDirections;
		bool changed = false;
		int length = allWallDirections.Length;
		DualWallDirection direction;
		EntitySlaveWall wall;
		int relativeX, relativeY;
		int taken;
		TileContainer tileWithWall;
		
		for (int i = length - 1; i >= 0; --i)
		{
			direction = allWallDirections [i];
			wall = GetWall (direction);
			// The mask bit is 1 shifted by the direction's numeric value, the same way takenSpawns
			// was built.
			taken = 1 << (int)direction;
			if ((takenSpawns & taken) > 0)
			{
				relativeX = GetWallOffsetX (direction);
				relativeY = GetWallOffsetY (direction);
				// The tile at the direction's offset holds the neighbour that this connector joins
				// to.
				tileWithWall = Tiles.Get (tile.x + relativeX, tile.y + relativeY);
				if (wall == null)
				{
					// A new connector entity is created hidden from view and centered on this
					// wall. It gets an EntitySlaveWall pointing back here, and its PlacementParent
					// makes ListenContainer ignore it and EntitySelectable treat it as not
					// movable.
					TileEntity wallCell = World.Factory.Create(World.Factory.GetLargeWallSlaveTempate(TemplateAsBuilding), Owner, 0);
					wallCell.ViewRepresentable = false;
					wallCell.Position.SetCenterPosition(x, y, 0);
					wallCell.Building.PlacementParent = Building;
					
					wall = new EntitySlaveWall(this);
					wallCell.AddComponent(wall);
					walls[i] = wall;
					World.Entities.Add(wallCell);
				}
				if (wall.ConnectingWall != tileWithWall.BuildingEntity)
				{
					wall.ConnectingWall = tileWithWall.BuildingEntity;
					changed = true;
				}
				// The connector sits at half the tile offset from this wall's center; for example,
				// Top2's (-3, 0) puts it 1.5 lower in x.
				Vector3 offset = new Vector3 (relativeX * 0.5f, relativeY * 0.5f);
				if (wall.CenterPosition != CenterPosition + offset)
				{
					wall.Position.SetCenterPosition (CenterPosition + offset);
				}
			}
			else if (wall != null)
			{
				// A direction that is no longer joined loses its connector entity.
				wall.Entity.Remove ();
				walls [i] = null;
				changed = true;
			}
		}

		// Cleared after the rebuild, so later ticks skip the work until the next invalidation.
		invalidated = false;

		if (changed && WallsCountChanged != null)
			WallsCountChanged ();
	}
	
	/// <summary>
	/// A neighbour joins if it is a building on a compatible upgrade path, is not this entity, and
	/// is either placed or updating tiles while being moved.
	/// </summary>
	private bool IsConnectable(TileEntity c)
	{
		return
			c.Building != null
			&& MatchesUpgradePath(c)
			&& c != entity
			&& (!c.Selectable.Moving || c.Position.UpdateTiles);
	}

	/// <summary>
	/// Matches when the upgrade paths are equal, or when the other template lists this wall's path
	/// in connectsToUpgradePaths; only the other entity's list is checked.
	/// </summary>
	public bool MatchesUpgradePath(TileEntity tileEntity)
	{
		if (tileEntity.Building.Template.upgradePath == Template.upgradePath)
		{
			return true;
		}
		else
		{
			BuildingTemplate template = tileEntity.Building.TemplateAsBuilding;
			if (template != null)
			{
				var connectPaths = from upgradePath in template.connectsToUpgradePaths where upgradePath == Template.upgradePath select upgradePath;
				if (connectPaths.Count() > 0)
					return true;
			}
		}
		return false;
	}

	// Static Facades

	public static int GetWallOffsetX(DualWallDirection direction)
	{
		// Gives the tile x offset of the neighbour each direction joins; directions not listed,
		// such as Right1 and Right2, use 0.
		switch (direction)
		{
		case DualWallDirection.Top2:
			return -3;
		case DualWallDirection.TopSlightLeft:
		case DualWallDirection.Top1:
		case DualWallDirection.TopSlightRight:
		case DualWallDirection.TopRight:
			return -2;
		case DualWallDirection.RightSlightTop:
			return -1;
		case DualWallDirection.RightSlightBottom:
			return 1;
		case DualWallDirection.BottomRight:
			return 2;
		default:
			return 0;
		}
	}

	public static int GetWallOffsetY(DualWallDirection direction)
	{
		// Y counterpart of the x offset; Top2 and Top1 use 0.
		switch (direction)
		{
		case DualWallDirection.TopSlightLeft:
			return -1;
		case DualWallDirection.TopSlightRight:
			return 1;
		case DualWallDirection.TopRight:
		case DualWallDirection.RightSlightTop:
		case DualWallDirection.Right1:
		case DualWallDirection.RightSlightBottom:
		case DualWallDirection.BottomRight:
			return 2;
		case DualWallDirection.Right2:
			return 3;
		default:
			return 0;
		}
	}

	// Helpers...

	TileEntity ListenContainer(int x, int y)
	{
		// Subscribes to every existing probed container, even an empty one, so a building placed
		// there later invalidates the wall. Only top-level buildings are returned, and connectors
		// with a PlacementParent are ignored.
		TileContainer container = Tiles.Get (x, y);
		if (container != null)
		{
			containers.Add (container);
			container.BuildingChanged += HandleBuildingChanged;
			TileEntity e = container.BuildingEntity;
			return e != null && e.Building.PlacementParent == null ? e : null;
		}
		return null;
	}

	public override void OnRemoved ()
	{
		base.OnRemoved ();
		// Detaches from position and tile events, then removes every remaining connector entity.
		Position.Moved -= HandleMoved;
		Position.GivenUpTiles -= PreUpdateTiles;
		Position.PreUpdateTiles -= PreUpdateTiles;
		UnlistenContainers ();
		
		for (int i = walls.Length - 1; i >= 0; --i)
		{
			if (walls [i] != null)
			{
				walls [i].Entity.Remove ();
			}
		}
	}
	// Statics...

	public static DualWallDirection[] AllWallDirections 
	{
		get
		{
			// The Enum.GetValues result is cached once for all instances.
			if (_allWallDirections == null)
				_allWallDirections = (DualWallDirection[])System.Enum.GetValues(typeof(DualWallDirection));
			return _allWallDirections;
		}
	}

}
