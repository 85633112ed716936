/*
 * Drives a walker tied to a home entity: the main task walks it to a fixed offset from the home
 * centre and casts a sleeping ability there, while Tick watches the home building so that work in
 * progress triggers Retire. Retiring stops the current task, wakes the walker if it slept, sends
 * it to one of two exit points and then removes its entity; the edit-mode task takes the same exit
 * route without the removal.
 */
using System.Collections;
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasTitanTroopNav : VillagerNav
{
	public static Vector3 SLEEP_OFFSET = new Vector3(0.5f, -0.5f, 0.5f);

	private const string SLEEPING_ABILITY_ID = "pve-forevail-sleeping";
	private const string AWAKE_ABILITY_ID = "pve-forevail-awake";

	private TileEntity home;
	bool retired = false;
	bool sleeping = false;

	public CanvasTitanTroopNav(TileEntity home)
	{
		this.home = home;
		EditModeWalkSpeedIncrease = 0.5f;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		Position.ReleaseCollider(); // we don't want them on the NavGrid
	}

	public override bool ReachedTargetPosition()
	{
		return Position.IsInRange(targetPosition, 0.1f);
	}

	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);
		// The retired flag is set inside RetireTask, so once a retirement has started, later ticks
		// with work still in progress do not restart it.
		if(!retired)
		{
			if (home.Building.WorkInProgress)
			{
				Retire();
			}
		}
	}

	protected override IEnumerator MainTaskLoop()
	{
		if (retired)
		{
			yield return RetireTask();
			yield break;
		}

		// Don't start right away
		yield return null;

		// Travel can end short of the spot, so this retries until within 0.2 of it, facing down
		// and yielding 1f between attempts.
		while(!Position.IsInRange(home.CenterPosition + SLEEP_OFFSET, 0.2f))
		{
			var sleepspot = home.CenterPosition + SLEEP_OFFSET;
			WalkSpeedMultiplier = 1.2f;
			yield return TravelTask(sleepspot.x, sleepspot.y, sleepspot.z);
			WalkSpeedMultiplier = 1f;
			Travelling = false;
			Position.FaceVector(Vector3.down, false);
			yield return 1f;
		}

		var sleepingAbility = Config.Shared.GetAbilityById(SLEEPING_ABILITY_ID);
		if(sleepingAbility != null)
		{
			Abilities.CastCustomAbility(sleepingAbility, CastData.CreateSelfCast(entity), false);
			sleeping = true;
		}
	}

	public void Retire()
	{
		if (task != null)
			task.Stop();

		task = StartTask(RetireTask());
	}

	IEnumerator RetireTask()
	{
		retired = true;

		WalkSpeedMultiplier = 1;

		yield return GoToExit();

		entity.Remove();
	}

	protected override IEnumerator EditModeTask()
	{
		return GoToExit();
	}

	private IEnumerator GoToExit()
	{
		if(sleeping)
		{
			var awakeAbility = Config.Shared.GetAbilityById(AWAKE_ABILITY_ID);
			if(awakeAbility != null)
			{
				if(Abilities.Casting)
				{
					Abilities.CastCustomAbility(awakeAbility, CastData.CreateSelfCast(entity), false);
					
					while(Abilities.Casting)
					{
						yield return null;
					}
				} 
				
			}

			sleeping = false;
		}

		var roll = World.UnSyncedRandom.GetFloat();
		Vector3 exit;
		
		if(roll < 0.5f)
		{
			exit = new Vector3(30, 75, 40);
		}
		else
		{
			exit = new Vector3(-30, 3, 36);
		}
		
		yield return TravelTask(exit.x, exit.y, exit.z);
	}
}
