/*
 * Gates on the time since the player's latest battle ended, measured in server time.
 * TimeSinceBattle takes the newest recent attack, adds its duration, and uses the later of that
 * end time and a static fake battle time. While the wait has not yet passed, AttachUserRecheck
 * schedules a coroutine that calls the recheck, and it always subscribes the recheck to a static
 * event raised by SetFakeBattleTime; DetachUserRecheck undoes both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using Wolf;

using UnityEngine;

public class BattleInactivePredicate : BasePredicate
{
	public readonly BattleInactiveRequirement template;
	private Action recheckCached = null;
	private IEnumerator startedCoroutine = null;
	/// <summary>
	/// Shared by every instance, and while it stays at 1970 it never overrides a real battle end
	/// time.
	/// </summary>
	private static DateTime fakeBattleActiveTime = new DateTime(1970, 1, 1); //beginning of time
	private static Action fakeBattleTimeSet = null;
	public BattleInactivePredicate(BattleInactiveRequirement requirement) : base (requirement)
	{
		this.template = requirement;
		startedCoroutine = null;
	}

	public override bool Evaluate (RequirementContext context)
	{
		float timeSinceBattle = TimeSinceBattle();
		return timeSinceBattle >= this.template.timeSeconds;
	}

	public override void AttachUserRecheck(Action recheck)
	{
		recheckCached = recheck;
        
		float timeSinceBattle = TimeSinceBattle();
		if (timeSinceBattle < this.template.timeSeconds)
		{
			// The extra second keeps the recheck from firing just short of the threshold; with
			// timeSeconds 300 and 120 seconds elapsed, the coroutine waits 181 seconds.
			float timeUntilPass = this.template.timeSeconds - timeSinceBattle + 1.0f;
			startedCoroutine = this.DelayedRecheckCoroutine(timeUntilPass);
			Session.Instance.StartCoroutine(startedCoroutine);
		}
		fakeBattleTimeSet += recheck;
	}

	public override void DetachUserRecheck(Action recheck)
	{
		fakeBattleTimeSet -= recheck;
		if (startedCoroutine != null)
		{
			Session.Instance.StopCoroutine(startedCoroutine);
			startedCoroutine = null;
		}
		recheckCached = null;
	}

	IEnumerator DelayedRecheckCoroutine(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		recheckCached();
	}

	private float TimeSinceBattle()
	{
		// Reads the session profile rather than the context's profile, and sorts its RecentAttacks
		// list in place with the newest timestamp first.
		UserProfile profile = Session.Instance.Profile;
		List<com.torvinex.wolf.model.BattleResultTO> results = profile.Records.RecentAttacks;

		// With no recent attacks and no fake time, the elapsed time counts from 1970, so the check
		// passes.
		DateTime lastAttackedAt = new DateTime(1970, 1, 1); //beginning of time...
		if (results.Count > 0)
		{
			results.Sort((left, right) => (int)(right.timestamp - left.timestamp));
			com.torvinex.wolf.model.BattleResultTO mostRecentAttack = results.First();
			DateTime lastAttackTimeStart = DateUtils.UnixTimeStampToDateTime((long)mostRecentAttack.timestamp);
			TimeSpan battleDuration = ConfigUtils.GetTimeTaken(mostRecentAttack);
			lastAttackedAt = lastAttackTimeStart + battleDuration;
		}
        
		// if we have a fake battle time set, and we should expire sooner, use that time instead
		lastAttackedAt = fakeBattleActiveTime > lastAttackedAt ? fakeBattleActiveTime : lastAttackedAt;
		DateTime currentServerTime = BasicServerTime.Instance.GetCurrentTime();
		return (float)(currentServerTime - lastAttackedAt).TotalSeconds;
	}

	/// <summary>
	/// This is for testing only, To set the fake time to time now
	/// </summary>
	public static void SetFakeBattleTime()
	{
		fakeBattleActiveTime = BasicServerTime.Instance.GetCurrentTime();

		// kick our editor and users
		if (fakeBattleTimeSet != null)
		{
			fakeBattleTimeSet();
		}
	}

}
