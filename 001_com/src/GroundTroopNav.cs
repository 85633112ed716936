/*
 * Ground troop navigation driven by a coroutine. SetParent subscribes to troop-attack callouts and
 * starts MainTask, which loops: it waits out busy periods, picks a target, builds a waypoint path
 * and walks it one step per frame. Walking happens inside the coroutine; Tick only advances two
 * timers that the coroutine and the attack callout read. Anything that invalidates the route goes
 * through ResetMainTask, which stops the running coroutine and starts a fresh one. Such events
 * include the stuck timer running out, a building in the way, a new attacker or changed
 * preferences. Paths come from the world pathfinder, using a seed fixed per troop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using TorviNex.Logger;

public class GroundTroopNav : EntityNavigation
{
    public GroundTroopNav()
    { }

    protected List<Vector3> path = new List<Vector3>();

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

		AnnounceWhenAttackedByTroop();

		if (World.DefensiveOwner == Owner)
		{
			// Troops of the defensive owner give up their collider here.
			Position.ReleaseCollider();
		}

        ResetMainTask();
    }

    Vector3 lastKnownTargetEntityPosition;

    TileTask mainTask;

	/// <summary>
	/// Seconds since a nearby obstacle was destroyed; WaitForBusy treats a value of 3 or less as a
	/// reason to drop the target.
	/// </summary>
	float timeSinceLastNearByDestroy = 0;
	/// <summary>
	/// Cooldown for switching to a troop that attacked an ally; a switch needs more than 3 seconds
	/// since the last one.
	/// </summary>
	float timeSinceLastActionToNearByAttackerTroop = 0;

	/// <summary>
	/// Zero means no seed has been drawn yet; SetRouteTo draws one once and reuses it for every
	/// later path of this troop.
	/// </summary>
	int pathFinderSeed = 0;

	public override void Tick(float deltaTime)
	{
		timeSinceLastActionToNearByAttackerTroop += deltaTime;
		timeSinceLastNearByDestroy += deltaTime;
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if (mainTask != null)
		{
			mainTask.Stop();
			mainTask = null;
		}
	}

    public override void FindAndSetTargetNav()
    {
        SetTargetEntity(FindTarget());

        if (TargetEntity != null)
        {
            Vector3 cp = TargetEntity.CenterPosition;
            // Unlike the base version, this also builds a route to the new target's centre.
            SetRouteTo(cp.x, cp.y);
        }
    }

	public override void NearbyObstacleDestroyed(TileEntity entity, float distance)
    {
        base.NearbyObstacleDestroyed(entity, distance);

		timeSinceLastNearByDestroy = 0;
    }

	public override bool OnNearbyEntityAttackedByTroop(AttackData attack)
	{
		// A switch needs the cooldown to have passed, a targetable attacker different from the
		// current target, a current target that is not itself a troop, and a primary ability that
		// can hit the attacker. Returning true stops the caller from offering the attack to other
		// allies.
		bool switchTarget = timeSinceLastActionToNearByAttackerTroop > 3f &&
			attack.Attacker != null &&
				attack.Attacker.Targetable &&
					attack.Attacker != TargetEntity &&
						(TargetEntity == null || !(TargetEntity.Template is TroopTemplate)) &&
						Abilities.PrimaryAbility != null &&
						Abilities.CanCastToTarget(attack.Attacker, Abilities.PrimaryAbility);

		if (switchTarget)
		{
			timeSinceLastActionToNearByAttackerTroop = 0;
			TileLogger.Log(this, () => string.Format("OnNearbyEntityAttackedByTroop {0} -> {1}", attack.Attacker, attack.Target));

            SetTargetEntity(attack.Attacker);
			ResetMainTask();
		}

		return switchTarget;
	}

	protected override void OnPreferenceOverrideChanged()
	{
		base.OnPreferenceOverrideChanged();

		// The target is dropped only when the effective preferences are non-empty, so clearing an
		// override back to an ability with no preferences keeps the current target.
		if (PrimaryPreferences != null && PrimaryPreferences.Length > 0)
		{
			TileLogger.LogNav(this, () => "OnPreferenceOverrideChanged");
			SetTargetEntity(null);
			ResetMainTask();
		}
	}

    void ResetMainTask()
    {
        Travelling = false;
        
		// A large value keeps WaitForBusy's nearby-destruction branch from firing until an actual
		// destruction resets the timer.
		timeSinceLastNearByDestroy = 100000;

        if (mainTask != null)
        {
            mainTask.Stop();
            mainTask = null;
        }

        // The task is restarted even when this is called from inside MainTask, which then ends
        // with yield break right after.
        mainTask = StartTask(MainTask());
    }

    IEnumerator MainTask()
    {
        yield return 0.1f;

        // Without a primary ability the troop never moves; the coroutine ends after a warning.
        if (Abilities.PrimaryAbility == null)
        {
			Logger.WarnCh("tileworld", "GroundTroopNav got no PrimaryAbility .. will just stand still :(");
            yield break;
        }

		float deltaTime = World.TickDeltaTime;

        while (true)
        {
	        if (Busy)
	        {
				yield return WaitForBusy();
	        }

	        yield return FindTargetAndSetPathTask();

	        if (TargetEntity != null && TargetEntity.Targetable && path != null && path.Count > 0)
	        {
		        // Waypoints are followed only while the target stays within 3 units of where it
		        // was when the path was built; if it moves further, the outer loop searches again.
		        while (TargetEntity != null && TargetEntity.Targetable && path.Count > 0 && TargetEntity.Position.IsInRange(lastKnownTargetEntityPosition, 3))
		        {
			        targetPosition = path[0];
			        Position.FacePosition(targetPosition);
			        path.RemoveAt(0);

			        Vector3 targetVector = targetPosition - CenterPosition;
			        // Each waypoint gets one second of slack plus its ideal travel time: 4 units
			        // at speed 2 allows 3 seconds before the troop counts as stuck and resets.
			        float timeLeftToTravel = 1 + targetVector.magnitude / WalkSpeed;

			        while (!ReachedTargetPosition() && TargetEntity != null && TargetEntity.Targetable)
			        {
				        if (Busy)
				        {
					        yield return WaitForBusy();
				        }
				        else
				        {
					        if (timeLeftToTravel < 0)
					        {
						        TileLogger.LogNav(this, () => "I got stuck for too long...");
						        ResetMainTask();
						        yield break;
					        }

					        Velocity = Vector3.ClampMagnitude(targetPosition - Position.Center, SAMath.Round(WalkSpeed * deltaTime, 3));
					        Velocity = TileWorldUtils.Round(Velocity, 3);

					        bool blocked;

					        // A true result means a building on the way became the new target, so
					        // the task restarts to path toward it.
					        if (CheckObstacleTowardsTravel(out blocked))
					        {
						        ResetMainTask();
						        yield break;
					        }

					        // Travelling is raised for the single frame of the move and lowered
					        // after the yield, so the travel animation is queued and popped around
					        // each step.
					        Travelling = true;
					        timeLeftToTravel -= deltaTime;

					        if (blocked)
					        {
						        // A step into an obstacle other than the target is slowed to three
						        // quarters rather than stopped.
						        Velocity *= 0.75f;
					        }

					        Position.Translate(Velocity);

					        yield return null;

					        Travelling = false;
				        }
			        }
		        }
	        }

	        yield return 0.2f;
        }
    }

	IEnumerator FindTargetAndSetPathTask()
	{
		path.Clear();
		
		if (TargetEntity == null || !TargetEntity.Targetable)
		{
			// Target search waits frame by frame until the owner has at least one enemy entity.
			while (World.Owners.GetEnemyEntitiesCount(Owner) <= 0)
			{
				yield return null;
			}

			SetTargetEntity(FindTarget());
		}

		if (TargetEntity != null)
		{
			Position.FaceToTarget();

			Vector3 cp = TargetEntity.CenterPosition;
			lastKnownTargetEntityPosition = cp;

			// Within primary range of the target's outer edge, minus a 0.1 margin, the only
			// waypoint is the target's centre and no pathfinding is done.
			if (TargetEntity.Position.IsInRangeFromOuter(CenterPosition, Abilities.PrimaryRange - 0.1f))
			{
				path.Clear();
				path.Add(cp);
			}
			else
			{
				// Pathfinding waits frame by frame until the tile world reports a free pathfinding
				// cycle.
				while (!World.Tiles.HasCycleToPathFind())
				{
					yield return null;
				}

				//check if our target hasn't decided to dissappear ..
				if (TargetEntity == null || !TargetEntity.Targetable)
				{
					SetTargetEntity(FindTarget());
				}

				if (TargetEntity != null)
				{
					// The route still goes to the position captured before the wait, even if a new
					// target was picked meanwhile.
					SetRouteTo(cp.x, cp.y);
				}
			}
		}
	}

	IEnumerator WaitForBusy()
	{
		float deltaTime = World.TickDeltaTime;

		float timeAttacking = 0;
		while (Busy)
		{
			if (TargetEntity != null && !Status.BusyFor(Abilities))
			{
				timeAttacking += deltaTime;

				// Both resets apply only to targets with no threat, and only when a pathfinding
				// cycle is free. A nearby destruction within the last 3 seconds resets at once;
				// otherwise one second of busy time here triggers a repath.
				if (TargetEntity.Status.Threat <= 0 &&
					Tiles.HasCycleToPathFind())
				{
					if (timeSinceLastNearByDestroy <= 3f)
					{
						TileLogger.LogNav(this, () => "Something nearby destroyed, I'll reset.");
						SetTargetEntity(null);
						ResetMainTask();
						yield break;
					}
					else if (timeAttacking >= 1)
					{
						TileLogger.LogNav(this, () => "Gonna try and repath because I've been bashing at this wall for a while...");
						SetTargetEntity(null);
						ResetMainTask();
						yield break;
					}
				}
			}

			yield return null;
		}
	}

	bool CheckObstacleTowardsTravel(out bool blocked)
	{
		blocked = false;

		// The probe point lies along the velocity, 0.1 beyond the troop's physical radius.
		Vector3 detPos = Position.Center + (Velocity.normalized * (Position.PhysicalRadius + 0.1f));
		TileContainer nextTile = Tiles.Get(detPos.x, detPos.y);
		if (nextTile != null)
		{
			var group = nextTile.CollidableEntityDistanceGroups[nextTile.GetCollidableGroup(TileContainer.ONE_OVER_SQRT2)];
			for (int i = group.Count - 1; i >= 0; i--)
			{
				TileEntity obstacle = group[i];
				// Any obstacle other than the target that covers the probe point marks the step
				// blocked; only buildings can become new targets.
				if (obstacle != TargetEntity && obstacle.Position.IsInRange(detPos, obstacle.Position.PhysicalRadius))
				{
					blocked = true;

					if (obstacle.Building != null)
					{
						if (TryRetargetEntity(obstacle))
							return true;
					}
				}
			}
		}

		if (path == null)
			return false;

		//if our path is not blocked, but our target is, and it is an entity, we'll attack it.
		float n = Mathf.Min(Abilities.PrimaryRange, path.Count) - 1;
		for (int i = 0; i < n; i++)
		{
			Vector3 p = path[i];
			TileContainer cont = Tiles.Get(p.x, p.y);
			if (cont != null && cont.BuildingEntity != null)
			{
				if (TryRetargetEntity(cont.BuildingEntity))
					return true;
			}
		}

		return false;
	}

	bool TryRetargetEntity(TileEntity e)
	{
		
		if (e != null && Owner.IsEnemy(e))
		{
			// A connecting wall piece is swapped for whichever of its two end walls is nearer by
			// squared distance.
			if (e.Building != null && e.Building.PlacementParent != null)
			{
				EntitySlaveWall slave = e.FindComponent<EntitySlaveWall>();
				if (slave != null &&
					slave.ParentWall != null && slave.ConnectingWall != null)
				{
					float parentDist = (CenterPosition - slave.ParentWall.CenterPosition).sqrMagnitude;
					float connectingDist = (CenterPosition - slave.ConnectingWall.CenterPosition).sqrMagnitude;

					if (parentDist <= connectingDist)
					{
						e = slave.ParentWall;
					}
					else
					{
						e = slave.ConnectingWall;
					}
				}
			}

			// Retargeting only succeeds for a targetable entity other than the current target, so
			// meeting the current target again returns false.
			if (e.Targetable && e != TargetEntity)
			{
				SetTargetEntity(e);
				Position.FaceToTarget();
				TileLogger.LogNav(this, () => "Found an enemy on the way! " + e);
				return true;
			}
		}

		return false;
	}

    protected virtual void SetRouteTo(float x, float y)
	{
        path.Clear();
		
		float edge = 1;
		// The goal is clamped to the world bounds plus one unit; for example, x = -3 becomes -1,
		// and that edge point becomes the first waypoint.
		Vector3 edgeTarget = new Vector3(Mathf.Clamp(x, -edge, World.Setup.Width + edge),
			Mathf.Clamp(y, -edge, World.Setup.Height + edge));
		if (edgeTarget.x != x || edgeTarget.y != y)
		{
			path.Add(edgeTarget);
			x = edgeTarget.x;
			y = edgeTarget.y;
		}

		if (pathFinderSeed == 0)
		{
			pathFinderSeed = World.Random.Range(1, 100000);
		}

		TroopPathFinderControls pathFinderControls = new TroopPathFinderControls(Entity, pathFinderSeed);

		List<Vector2> result = World.Tiles.FindPath(CenterPosition, new Vector2(x, y), pathFinderControls);
		if (result != null && result.Count > 1)
		{
			path.Capacity = path.Count + result.Count;
			
			Vector3 last = new Vector3(-100, -100);
			// The pathfinder result's first point is skipped; waypoints start at index 1.
			for (int i = 1, n = result.Count; i < n; i++)
			{
				last = new Vector3(result[i].x, result[i].y);
				path.Add(last);
			}

			TileContainer cont = Tiles.Get(last.x, last.y);
			if (cont != null && cont.BuildingEntity != null &&
				cont.BuildingEntity.Targetable)
			{
				// If the path ends on a targetable enemy building with threat, that building
				// becomes the target.
				if (cont.BuildingEntity.Status.Threat > 0 &&
					Owner.IsEnemy(cont.BuildingEntity))
				{
					SetTargetEntity(cont.BuildingEntity);
				}
			}
		}
		else
		{
			// With no usable path, the troop walks straight at the goal.
			path.Add(new Vector3(x, y));
		}
	}
}
