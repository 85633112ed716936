/*
 * Handles selection and drag-moving of a placed building. StartMoving records the ground position,
 * and UpdateMoving sets the building at that position plus the drag delta, clamped near the board.
 * It takes tiles when the spot is free and gives them up otherwise. FinishMoving keeps the new
 * spot and CancelMoving returns to the start. While moving, Tick lifts the building into a bobbing
 * float after 8 ticks.
 */
using UnityEngine;
using System;
using com.torvinex.wolf.config;

public class EntitySelectable : EntityComponent
{
	public bool Placeholder;

	private bool selected;
	private Vector3 floatingOffset;
	private float floatingHeight;
	private int floatingTick;

	public event Action<EntitySelectable, bool> SelectionChanged;
	
	public event Action<EntitySelectable> StartedMoving;

	public event Action<EntitySelectable, Vector3> FinishedMoving;

	public event Action<EntitySelectable> CancelledMoving;

	public EntitySelectable ()
	{
	}

	/// <summary>
	/// The event fires only when the value actually changes.
	/// </summary>
	public bool Selected
	{
		get
		{
			return selected;
		}
		set
		{
			if (selected != value)
			{
				selected = value;
				if (SelectionChanged != null)
					SelectionChanged (this, selected);
			}
		}
	}

	public bool Moving
	{
		get; private set;
	}
	public bool Moved
	{
		get; private set;
	}
	
	/// <summary>
	/// Connector pieces (those with a PlacementParent), removable obstacles and templates tagged
	/// notMovable cannot be moved.
	/// </summary>
	public bool Movable
	{
		get { return Building.PlacementParent == null && !Building.IsRemovableObstacle() && !EntityConfigUtils.HasTag (Template, "notMovable"); }
	}

	public Vector3 PositionBeforeMove { get; set; }

	override public void Tick (float deltaTime)
	{
		if (Moving)
		{
			// Floating...
			if (floatingTick >= 8)
			{
				float floatTop = floatingOffset.z;
				// Height rises by 4 per second up to 0.4, reached after 0.1 s, and the sine adds
				// ±0.4, so z then swings between 0 and 0.8.
				floatingHeight = Mathf.Clamp(floatingHeight + deltaTime * 4, 0, 0.4f);
				float floatOscillate = Mathf.Sin ((floatingTick - 8) * 0.01f) * 0.4f;
				floatTop = floatingHeight + floatOscillate;
				if (floatingOffset.z != floatTop)
				{
					floatingOffset.z = floatTop;
					Vector3 pos = CenterPosition;
					pos.z = floatTop;
					Position.SetCenterPosition (pos);
				}
			}

			floatingTick ++;
		}
	}

	public void StartMoving ()
	{
		Moving = true;
		Moved = false;
		PositionBeforeMove = ResetZ(Position.Center);
		if (StartedMoving != null)
			StartedMoving (this);
	}

	public void UpdateMoving (Vector3 deltaGroundPosition)
	{
		// The float offset is added so dragging does not drop the building's z.
		Vector3 newPosition = PositionBeforeMove + deltaGroundPosition + floatingOffset;
			
		// 'buffer' is how far the center can go beyond an integer tile position
		// before it is considered to be in a 'different' tile. It's also how
		// outside the board (but not the bufferboard) a building is allowed
		// to go... this is a reasonable interpretation
		//
		const int HORSE_POWER = 5;
		// Example: x = 7.3 gives buffer 5.3, so x is clamped to the range -5.3 to Width + 5.3.
		float buffer = (float)HORSE_POWER + newPosition.x - Mathf.Floor (newPosition.x);
		
		newPosition.x = Mathf.Clamp (newPosition.x, -buffer, World.Setup.Width + buffer);
		
		buffer = (float)HORSE_POWER + newPosition.y - Mathf.Floor (newPosition.y);
		
		newPosition.y = Mathf.Clamp (newPosition.y, -buffer, World.Setup.Height + buffer);

		if (Position.Center != newPosition)
		{
			Moved = true;
			// On a free spot the building moves and takes its tiles; on a blocked spot it releases
			// its tiles first, so it holds none while overlapping.
			if (IsValidAt (newPosition))
			{
				Position.SetCenterPosition (newPosition);
				Position.TakeUpTiles ();
			}
			else
			{
				Position.GiveUpTiles ();
				Position.SetCenterPosition (newPosition);
			}
		}
	}

	public void FinishMoving ()
	{
		Moving = false;
		Moved = false;
		ResetFloater ();
		// Settles at z 0 and passes the start position to listeners.
		Position.TakeUpTiles ();
		Vector3 resetPos = ResetZ(CenterPosition);
		Position.SetCenterPosition (resetPos);
		if (FinishedMoving != null)
			FinishedMoving (this, PositionBeforeMove);
	}

	public void CancelMoving ()
	{
		Moving = false;
		ResetFloater ();
		// The start position loses any z before the building is returned there and retakes its
		// tiles.
		PositionBeforeMove = ResetZ (PositionBeforeMove);
		Position.SetCenterPosition (PositionBeforeMove);
		Position.TakeUpTiles ();
		if (CancelledMoving != null)
			CancelledMoving (this);
	}

	private Vector3 ResetZ(Vector3 pos)
	{
		pos.z = 0;
		return pos;
	}

	private void ResetFloater ()
	{
		floatingTick = 0;
		floatingOffset.z = floatingHeight = 0;
	}

	public bool IsValid ()
	{
		// The floating offset is removed, so the check uses the ground position.
		return IsValidAt(CenterPosition - floatingOffset);
	}

	private bool IsValidAt (Vector3 center)
	{
		// The spot is invalid if it is outside tile bounds or if any covered tile has a placed
		// building other than this one.
		if (!Position.IsCenterPositionWithinTileBounds (center))
			return false;

		bool valid = true;
		Position.ForEachTileAroundCenterPosition (center,
		(TileContainer container) => 
		{ 
			if (container.HasPlacedBuilding && container.BuildingEntity != entity)
				valid = false;
		});
		return valid;
	}

	override public void PopulateViewComponents(GameObject go)
	{
		go.AddComponent<EntitySelectableView>();
	}
}
