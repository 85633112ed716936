/*
 * A pet villager that wanders. Its main loop waits for a pathfinding cycle, picks a nearby tile
 * with no building, walks there and faces its target if it has one. It then yields a random 3 to
 * 10 before repeating. Tick restarts the loop whenever no task is running, and TravelTo replaces
 * it with a walk to a building.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Basic villager behaviour
/// </summary>
public class VillagerPetNav : VillagerNav
{
	#region EntityNavigation implementation
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
	}

	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);
		
		if (!HasTask())
		{
			ReplaceTask(MainTaskLoop());
		}
	}
	#endregion

	public void TravelTo(EntityBuilding target)
	{
		// The goal radius is the building's physical radius plus 0.2, so reaching its edge counts
		// as arrival.
		SetPathTo(target.CenterPosition, target.Position.PhysicalRadius + 0.2f);
		ReplaceTask(FollowPathTask());
	}

	protected override IEnumerator MainTaskLoop()
	{
		while (true)
		{
			while (!Tiles.HasCycleToPathFind())
			{
				yield return null;
			}

			FindTargetAndPath();
			yield return FollowPathTask();
			
			if (TargetEntity != null)
			{
				Position.FaceToTarget();
			}

			yield return World.UnSyncedRandom.Range(3f, 10f);
		}
	}

	private void FindTargetAndPath()
	{
		var rand = World.UnSyncedRandom;
		int origin = World.Tiles.OriginOffset;
		TileContainer container = null;
		Vector2 dest = new Vector2();
		// The search square grows from size 2 to 39 and is clamped to the map plus its margin. The
		// first random tile without a building wins; if all 38 tries hit buildings, no new path is
		// set.
		for (int size = 2; size < 40; size++)
		{
			int destX = Mathf.Clamp(rand.Range((int)CenterPosition.x - size, (int)CenterPosition.x + size), -origin, World.Setup.Width + origin - 1);
			int destY = Mathf.Clamp(rand.Range((int)CenterPosition.y - size, (int)CenterPosition.y + size), -origin, World.Setup.Height + origin - 1);
			container = World.Tiles.Get(destX, destY);
			if (container == null || container.BuildingEntity == null)
			{
				dest.Set(destX, destY);
				SetPathTo(dest);
				break;
			}
		}
	}

	public static Vector3 GetFacing(float facing)
	{
		// facing is a fraction of a full turn: 0 gives (0, 1) and 0.25 gives angle π/2, which is
		// (1, 0).
		float angle = facing * Mathf.PI * 2;
		float x = Mathf.Sin(angle);
		float y = Mathf.Cos(angle);
		return new Vector3(x, y);
	}
}
