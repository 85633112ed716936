/*
 * Keeps a set of custom effects on the charged building (when the template asks for it) and on
 * qualifying buildings that touch it on each of its four sides. The building moving, its work
 * starting or finishing, or a change on a watched neighbour tile only sets a dirty flag. The next
 * Tick then rebuilds the target list and passes it to the effects manager. SetParent creates that
 * manager and subscribes to everything, so it must run before Tick. OnRemoved undoes each
 * subscription and calls RemoveAll.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class BuildingAdjacentEffectCharge : EntityBuildingCharge
{
	private BuildingChargeAdjacentEffect effectTemplate;
	private CustomEffectsManager manager;
	private List<TileContainer> containers = new List<TileContainer>();

	/// <summary>
	/// Starts true so the first Tick after attaching computes the targets.
	/// </summary>
	private bool invalidated = true;

	public BuildingAdjacentEffectCharge(BuildingChargeAdjacentEffect effectTemplate) : base(effectTemplate)
	{
		this.effectTemplate = effectTemplate;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		this.manager = new CustomEffectsManager(entity, false);

		Position.Moved += HandleMoved;
		Building.WorkStarted += HandleBuildingWorkChange;
		Building.WorkFinished += HandleBuildingWorkChange;
		// Subscribes to the four neighbour tiles now; HandleMoved repeats this whenever the
		// footprint moves.
		UpdateListeners();
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		Position.Moved -= HandleMoved;
		Building.WorkStarted -= HandleBuildingWorkChange;
		Building.WorkFinished -= HandleBuildingWorkChange;
		UnlistenContainers();
		manager.RemoveAll();
	}

	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);
		if (invalidated)
		{
			Respawn();
		}
	}

	private void HandleBuildingWorkChange(BuildingTemplate template)
	{
		Invalidate();
	}

	private void Invalidate()
	{
		invalidated = true;
	}

	private void HandleMoved(EntityPosition position)
	{
		invalidated = true;
		UpdateListeners();
	}

	private void Respawn()
	{
		// Cleared before the rebuild, so an event raised while Update runs still leaves the flag
		// set for a later tick.
		invalidated = false;
		List<TileEntity> buildings = new List<TileEntity>();
		// While the building is busy the list stays empty, but Update is still called with that
		// empty list.
		if (!Busy)
		{
			Vector3 posTopLeft = Position.TopLeft;
			Vector3 posCenter = Position.Center;
			if (effectTemplate.applyToSelf)
			{
				buildings.Add(Entity);
			}
			// With TopLeft (10, 20), Center (11.5, 21.5) and a 3 by 3 footprint, the four probes
			// land on tiles (9, 21), (13, 21), (11, 19) and (11, 23) after the int casts.
			FindBuilding(buildings, posTopLeft.x - 1, posCenter.y); //left
			FindBuilding(buildings, posTopLeft.x + Position.TileWidth, posCenter.y); //right
			FindBuilding(buildings, posCenter.x, posTopLeft.y - 1); //top
			FindBuilding(buildings, posCenter.x, posTopLeft.y + Position.TileHeight); //bottom
		}

		manager.Update(buildings, effectTemplate.effects, true);
	}

	private void FindBuilding(List<TileEntity> buildings, float x, float y)
	{
		var container = Tiles.Get((int)x, (int)y);
		// Tiles off the map give null and are skipped, and a building counts only if it matches
		// the template's targetable flags.
		if (container != null && container.BuildingEntity != null &&
			entity.Abilities.MatchesTargetableTags(container.BuildingEntity, effectTemplate.targetableFlags, null)
			)
		{
			buildings.Add(container.BuildingEntity);
		}
	}

	private void UnlistenContainers()
	{
		for (int i = containers.Count - 1; i >= 0; i--)
		{
			containers[i].BuildingChanged -= HandleBuildingChanged;
		}
		containers.Clear();
	}

	private void UpdateListeners()
	{
		// Old subscriptions are dropped first, so a move never leaves handlers on tiles that are
		// no longer adjacent.
		UnlistenContainers();
		Vector3 posTopLeft = Position.TopLeft;
		Vector3 posCenter = Position.Center;
		ListenTile(posTopLeft.x - 1, posCenter.y);
		ListenTile(posTopLeft.x + Position.TileWidth, posCenter.y);
		ListenTile(posCenter.x, posTopLeft.y - 1);
		ListenTile(posCenter.x, posTopLeft.y + Position.TileHeight);
	}

	private void ListenTile(float x, float y)
	{
		var container = Tiles.Get((int)x, (int)y);
		// Only existing containers are stored, so the list holds exactly the tiles this object
		// listens to.
		if (container != null)
		{
			container.BuildingChanged += HandleBuildingChanged;
			containers.Add(container);
		}
	}

	private void HandleBuildingChanged(TileContainer container)
	{
		invalidated = true;
	}
}
