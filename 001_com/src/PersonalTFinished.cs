/*
 * Finished-stage view of the personal tournament. It shows the player's final position, counts
 * down the stage's remaining time, and offers a premium skip whose price follows that time. Start
 * caches the tournament, which Update and both click handlers read.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class PersonalTFinished : MonoBehaviour {

	[SerializeField] private UILabel endingPosition;
	[SerializeField] private UILabel timeToNext;
	[SerializeField] private ButtonSymbol skipButton;
	[SerializeField] private ResourceAmountSymbol skipCost;


	private PersonalTournamentStage Tournament;

	private void Start()
	{
		Tournament = Session.Instance.Contests.PersonalTournament;

		var progress = Tournament.FindPlayerProgress(Session.Instance.Profile.Clide);
		if (progress != null)
		{
			// The position is the one-based index of the player's entry in the progress list.
			var index = Tournament.Progresses.IndexOf(progress);
			PopulateUtil.Populate(endingPosition, Lang.Tran("PT_LastResult", "position", StringUtils.AddOrdinalLoc(index + 1)));
		}	
		else
		{
			PopulateUtil.Populate(endingPosition, string.Empty);
		}

		if (skipCost)
		{
			skipCost.SetType(ResourceType.Premium);
		}
	}

	private void Update()
	{ 
		var timeToExpire = Tournament.GetTimeToExpire();
		if (timeToNext)
		{
			timeToNext.text = DateUtils.CreateFriendlyTimeSpanString(timeToExpire, string.Empty, false);
		}

		// While time remains, the cost is recomputed each frame, and a zero cost switches the
		// button text to a free skip.
		if (timeToExpire.TotalSeconds > 0.0)
		{
			var cost = TimeCost.GetCostForTime(timeToExpire);

			if (skipButton)
			{
				if (cost > 0)
				{
					skipButton.SetText(Lang.Tran("button-skip"));
				}
				else
				{
					skipButton.SetText(Lang.Tran("skip-for-free", "SKIP FOR FREE"));
				}
			}

			if (skipCost)
			{
				skipCost.Set(ResourceType.Premium, cost);
			}
		}
		else
		{
			// Once time has run out, the button is disabled and the cost display is cleared.
			if (skipButton)
			{
				skipButton.Disable();
			}

			if (skipCost)
			{
				skipCost.Set(ResourceType.NA, 0);
			}
		}
	}

	public void SkipClicked()
	{
		// The button is disabled after enqueueing, and Update only changes its text, so it stays
		// disabled.
		comms.PayToSkipContestCommand.TryAndEnqueue(Tournament.ContestTemplate);
		if (skipButton)
		{
			skipButton.Disable();
		}
	}

	public void LeaderboardClicked()
	{
		Tournament.ShowLeaderboard();
	}
}
