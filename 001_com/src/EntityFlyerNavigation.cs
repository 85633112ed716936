/*
 * Drives a flying unit with a single coroutine. The coroutine waits for the battle to leave its
 * NotStarted stage, then repeatedly picks a target and flies toward its center at flight height.
 * It stops moving while busy or once the target position is reached. SetParent and a change of
 * preferred targets both restart the coroutine, stopping the old one first so only one loop runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityFlyerNavigation : EntityNavigation
{
	TileTask mainTask;

	#region EntityNavigation implementation
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		AnnounceWhenAttackedByTroop();

		ResetMainTask();
	}

	protected override void OnPreferenceOverrideChanged()
	{
		base.OnPreferenceOverrideChanged();

		if (PrimaryPreferences != null && PrimaryPreferences.Length > 0)
		{
			TileLogger.LogNav(this, () => "OnPreferenceOverrideChanged");
			SetTargetEntity(null);
			ResetMainTask();
		}
	}

	private void ResetMainTask()
	{
		Travelling = false;
		if (mainTask != null)
		{
			mainTask.Stop();
			mainTask = null;
		}
		mainTask = StartTask(FlyerTaskLoop());
	}

	private static TileLogger.TileLogHandler bay;

	private IEnumerator FlyerTaskLoop()
	{
		yield return 0.1F;

		// The tick delta is read once when the loop starts and reused for every navigation step
		// after that.
		float deltaTime = World.TickDeltaTime;

		//wait until combat moves past the first stage
		while (World.BattleDirector != null && World.BattleDirector.Stage == BattleDirectorStage.NotStarted)
		{
			yield return null;
		}
		
		while (true)
		{
			//retarget?
			if (TargetEntity == null || !TargetEntity.Targetable)
			{
				FindAndSetTargetNav();
			}

			if (TargetEntity == null)
			{
				// With no target found, the loop yields 0.5F before searching again rather than
				// searching every pass.
				yield return 0.5F;
			}
			
			while (TargetEntity != null && TargetEntity.Targetable)
			{
				//is busy?
				if (Busy)
				{
					Travelling = false;
				}
				else
				{
					Vector3 t = TargetEntity.CenterPosition;
					// Only x and y follow the target; the height is always the flyer's own flight
					// height.
					t.z = Position.FlightHeight;

					SetTravelTarget(t);
					
					if (ReachedTargetPosition())
					{
						Travelling = false;
					}
					else
					{
						Travelling = true;
						ApplyNavigation(deltaTime);
					}
				}

				yield return null;
			}
		}
	}
	#endregion
}
