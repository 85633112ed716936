/*
 * Shared walking behaviour for villagers. One task runs at a time through ReplaceTask: either the
 * subclass's MainTaskLoop or an edit-mode task that walks the villager out past the nearest
 * village edge. World-editor mode changes switch between the two and add or remove a walk-speed
 * bonus. editModeTask records whether the bonus is applied, so it is never added or removed twice.
 * Movement uses a queue of waypoints in path, which FollowPathTask takes from the front one at a
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Basic villager behaviour
/// </summary>
public abstract class VillagerNav : EntityNavigation
{
	protected WorldEditor editor;
	protected TileTask task;

	protected List<Vector3> path = new List<Vector3>();
	protected float EditModeWalkSpeedIncrease = 0.2F;

	private bool editModeTask;

	protected abstract IEnumerator MainTaskLoop();

	#region EntityNavigation implementation
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		Abilities.CanAutoCast = false;
		// Zero threat means the defence targeting in EntityNavBuildingDefence never picks
		// villagers as candidates.
		Status.Threat = 0;

		editor = World.Editor;
		if (editor != null)
		{
			editor.EditModeChanged += HandleEditModeChange;
			// Applies the editor's current mode straight away, so a villager created during
			// editing starts in the edit task.
			HandleEditModeChange(editor.EditMode);
		}
		else
		{
			HandleEditModeChange(false);
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();

		if (editor != null)
		{
			editor.EditModeChanged -= HandleEditModeChange;
		}
	}
	#endregion

	protected bool HasTask()
	{
		return task != null && !task.Ended;
	}

	protected bool IsInMainBitOfCanvas()
	{
		int offset = World.Tiles.OriginOffset;
		// The bounds include the OriginOffset margin: with offset 4 on a 40-wide map, x from -4 up
		// to but not including 44 counts as inside.
		return CenterPosition.x >= -offset && CenterPosition.x < World.Setup.Width + offset &&
			CenterPosition.y >= -offset && CenterPosition.y < World.Setup.Height + offset;
	}

	private void HandleEditModeChange(bool editMode)
	{
		if (editMode && !editModeTask && IsInMainBitOfCanvas())
		{
			StartEditModeTask();
		}
		else if (task == null || editModeTask)
		{
			StopEditModeTask();
		}
	}

	protected void StartEditModeTask()
	{
		if (!editModeTask)
		{
			WalkSpeedMultiplier += EditModeWalkSpeedIncrease;
		}

		StopTravelling();
		ReplaceTask(EditModeTask());
		editModeTask = true;
	}

	protected void StopEditModeTask()
	{
		if (editModeTask)
		{
			WalkSpeedMultiplier -= EditModeWalkSpeedIncrease;
		}

		StopTravelling();
		ReplaceTask(MainTaskLoop());
		editModeTask = false;
	}

	public void ReplaceTask(IEnumerator newTask)
	{
		// The running task is stopped before the new one starts, so a villager never runs two.
		if (task != null && !task.Ended)
		{
			task.Stop();
		}

		task = StartTask(newTask);
	}

	protected IEnumerator FollowPathTask()
	{
		while (path.Count > 0)
		{
			SetNextPathNode();
			
			// Each waypoint gets one navigation step per yielded tick until it is reached.
			while (!ReachedTargetPosition())
			{
				ApplyNavigation(World.TickDeltaTime);
				Travelling = true;

				yield return null;
			}
		}

		path.Clear();
		Travelling = false;
	}

	protected void SetNextPathNode()
	{
		if (path.Count > 0)
		{
			Vector3 sample = path[0];
			path.RemoveAt(0);
			SetTravelTarget(sample);
		}
	}

	protected void SetPathTo(Vector3 targetPos, float radius)
	{
		SetPathTo(new Vector2(targetPos.x, targetPos.y), radius);
	}

	protected void SetPathTo(Vector2 targetPos, float radius = 0.05f)
	{
		path.Clear();
		CritterPathFinderControls controls = new CritterPathFinderControls(Entity);
		controls.GoalRange = radius;
		List<Vector2> results = World.Tiles.FindPath(CenterPosition, targetPos, controls);
		// A null result leaves path empty, so a following FollowPathTask ends at once.
		if (results != null)
		{
			for (int i = 1, iMax = results.Count; i < iMax; i++)
			{
				path.Add(new Vector3(results[i].x, results[i].y));
			}
		}
	}

	protected IEnumerator TravelTask(float x, float y, float z = 0)
	{
		path.Clear();
		path.Add(new Vector3(x, y, z));
		yield return FollowPathTask();
	}
	
	protected IEnumerator PathToPositionTask(float x, float y, float radius = 0.05f)
	{
		// Waits until the tile system reports a free pathfinding cycle before asking for a path.
		while (!Tiles.HasCycleToPathFind())
		{
			yield return null;
		}

		SetPathTo(new Vector2(x, y), 0.05f);
		yield return FollowPathTask();
	}

	private void SetPathToClosestEdgeOfVillage()
	{
		// Heads to the edge on whichever axis the villager is farther from the village center. On
		// a 40 by 30 map, a villager at (35, 16) has offset (15, 1), so the x branch runs: edge
		// (39, 16), then outside (40 + d, 16), with d random between 0.5 and OriginOffset.
		Vector3 villageCenter = new Vector3(World.Setup.Width, World.Setup.Height, 0) * 0.5f;
		Vector3 offset = CenterPosition - villageCenter;
		Vector2 edge = new Vector2(CenterPosition.x, CenterPosition.y);
		Vector2 outside = edge;
		int origin = Tiles.OriginOffset;
		float distance = World.UnSyncedRandom.Range(0.5f, (float)origin);

		if (Mathf.Abs(offset.x) < Mathf.Abs(offset.y))
		{
			edge.x = outside.x = Mathf.Clamp(edge.x, 0, World.Setup.Width - 1);
			edge.y = offset.y < 0 ? 0 : World.Setup.Height - 1;
			outside.y = offset.y < 0 ? -distance : World.Setup.Height + distance;
		}
		else
		{
			edge.y = outside.y = Mathf.Clamp(edge.y, 0, World.Setup.Height - 1);
			edge.x = offset.x < 0 ? 0 : World.Setup.Width - 1;
			outside.x = offset.x < 0 ? -distance : World.Setup.Width + distance;
		}

		SetPathTo(edge, 0);
		// The outside point becomes the last waypoint, beyond the map edge.
		path.Add(outside);
	}

	/// <summary>
	/// Perfored when the villager is walked around the village.
	/// </summary>
	/// <returns>The mode task.</returns>
	protected virtual IEnumerator EditModeTask()
	{
		//going to the edge of the village
		SetPathToClosestEdgeOfVillage();
		yield return FollowPathTask();

		//playing around
		var rand = World.UnSyncedRandom;
		// After arriving, the villager faces a random direction with positive x and negative y.
		Position.FaceVector(new Vector3(rand.Range(1f, 5f), -rand.Range(1f, 5f)), false);
	}

	#region NAVIGATION
	protected AbilityTemplate WorkingAbilityTemplate
	{
		get { return Config.Shared.GetAbilityById("villagerInspection"); }
	}

	public override bool Travelling
	{
		// A busy villager reports not travelling even when the base state says it is.
		get { return base.Travelling && !Busy; }
	}
	#endregion
}
