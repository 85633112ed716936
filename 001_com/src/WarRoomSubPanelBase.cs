using UnityEngine;
using System;

public class WarRoomSubPanelBase : MonoBehaviour
{
	[SerializeField] protected UILabel TimeLeft;
	[SerializeField] protected WolfButton DebugSkip;

	/// <summary>
	/// Fetched on every access, so it follows the stage currently held in the session.
	/// </summary>
	public WarContestStage Stage
	{
		get
		{
			var contestType = RelicUtils.GetContestTypeForUIMagic();
			return Session.Instance.Contests.GetWarStage(contestType);
		}
	}
	
	public string GetTimeSinceString()
	{
		return DateUtils.CreateFriendlyTimeSpanString(Stage.GetTimeSince());
	}
	
	public string GetTimeRemainingString(string finishedString = "")
	{
		WarContestStage warInProgress = Stage;
		
		if (warInProgress != null)
		{
			TimeSpan remaining = warInProgress.GetTimeToExpire();
			finishedString = DateUtils.CreateFriendlyTimeSpanString(remaining, finishedString);

			// Once the time runs out and the stage has been nudged, this retries each frame; a
			// flush happens only when TryNudgeForNextStage returns true.
			if(remaining.TotalMilliseconds < 0 && (warInProgress.HaveNudged))
			{
				// if we've told the server that the stage is over, but it hasn't nudged yet - ask for a refresh every second
				if (warInProgress.TryNudgeForNextStage())
				{
					Session.Instance.Network.FlushASAP();
				}
			}
		}
	
		return finishedString;
	}

	public void SkipStage()
	{
	}
}
