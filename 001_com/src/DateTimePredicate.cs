/*
 * Passes once server time reaches a start time and, if an end time later than the start is set,
 * until that end. The message shows both times converted to the player's local time.
 * AttachUserRecheck caches the callback and, if the start is still ahead, runs a session coroutine
 * that calls it just after the start. DetachUserRecheck stops that coroutine and clears the cache.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using TorviNex.Lang;
using Wolf;
using System;

public class DateTimePredicate : BasePredicate
{
	public readonly DateTimeRequirement template;
	
	private Action recheckCached = null;
	private System.Collections.IEnumerator startedCoroutine = null;
	
	public DateTimePredicate (DateTimeRequirement requirement) : base(requirement)
	{
		template = requirement;
	}
	
	public override bool Evaluate(RequirementContext context)
	{
		UInt64 nowTime = (UInt64)BasicServerTime.Instance.GetCurrentTimeLongMs();
		
		// Times are compared in milliseconds of server time.
		if (nowTime < template.startTime)
			return false;
	
		// An end that is not later than the start means no end, so the window stays open once it
		// has started.
		if (template.endTime > template.startTime)
		{
			if (nowTime > template.endTime)
				return false;
		}
		
		return true;
	}
	
	public override string GetShortMessage(RequirementContext context)
    {
		Dictionary<string,string> startEndKeys = new Dictionary<string, string>()
		{
			{"start", CreateLocalAbsoluteDateString(template.startTime)},
			{"end", CreateLocalAbsoluteDateString(template.endTime)}
		};
		
        string msg;
        if (template.endTime > template.startTime)
        {
            msg = Lang.Tran("date-requirement-range", startEndKeys);
        }
        else
        {
            msg = Lang.Tran("date-requirement-start", startEndKeys);
        }
        return msg;
    }
	
	private string CreateLocalAbsoluteDateString(UInt64 timeStamp)
	{
		DateTime convertedServerTime = DateUtils.UnixTimeStampToDateTime((long)(timeStamp));
		DateTime convertedLocalTime = BasicServerTime.Instance.ServerToLocalTime(convertedServerTime);
		string outputText = DateUtils.CreateFriendlyDateString(convertedLocalTime);
		return outputText;
	}

	public override void AttachUserRecheck(Action recheck)
	{
		// Only the start moment schedules a recheck; reaching the end time does not trigger one
		// here.
		recheckCached = recheck;
		
		UInt64 nowTime = (UInt64)BasicServerTime.Instance.GetCurrentTimeLongMs();
		
		// If the time has not arrive yet set up a time out to recheck when the time has arrived
		if (nowTime < template.startTime)
		{
			// The delay is converted to seconds and lands one millisecond past the start: a start
			// 5,000 ms away waits 5.001 s.
			float timeDifference = (float)(template.startTime - nowTime + 1) / 1000f;
			startedCoroutine = DelayedRecheckCoroutine(timeDifference);
			Session.Instance.StartCoroutine(startedCoroutine);
		}
	}

	public override void DetachUserRecheck(Action recheck)
	{
		if (startedCoroutine != null)
		{
			Session.Instance.StopCoroutine(startedCoroutine);
			startedCoroutine = null;
		}
		recheckCached = null;
	}
	
	private System.Collections.IEnumerator DelayedRecheckCoroutine(float delayTime)
	{
		yield return new UnityEngine.WaitForSeconds(delayTime);
		// Calls the cached callback; Detach clears it only after stopping this coroutine.
		recheckCached();
	}
}
