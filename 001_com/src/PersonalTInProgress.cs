/*
 * In-progress view of the personal tournament showing remaining time, the scoring fight count and
 * the player's remaining fights. It hosts a leaderboard panel that refreshes whenever the
 * tournament raises Changed. Start subscribes and OnDestroy unsubscribes, tying the handler to
 * this object's lifetime.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class PersonalTInProgress : MonoBehaviour 
{
	[SerializeField] private UILabel TimeLabel;
	[SerializeField] private UILabel infoLabel;
	[SerializeField] private UILabel stonesLeft;
	[SerializeField] private PersonalTLeaderboardPanel leaderboard;

	private PersonalTournamentStage Tournament;

	private void Awake()
	{
		// Cleared so no placeholder text shows before the first Update.
		if (TimeLabel)
		{
			TimeLabel.text = string.Empty;
		}
	}

	private void Start()
	{
		Tournament = Session.Instance.Contests.PersonalTournament;

		if (Tournament != null)
		{
			PopulateUtil.Populate(infoLabel, Lang.Tran("PT_ProgressInfo", "count", Tournament.Confg.fightsForScoring.ToString()));
			var progress = Tournament.FindPlayerProgress(Session.Instance.Profile.Clide);
			if (stonesLeft)
			{
				// Remaining fights show as "x" followed by the count, or "0" when the player has
				// no entry.
				stonesLeft.text = progress != null ? "x" + progress.fightsRemaining : "0";
			}

			// Paired with the removal in OnDestroy.
			Tournament.Changed += HandleStateChanged;

			leaderboard.Init(Tournament);
			Analytics.TrackEvent("app.view", "app_funnel_page", "personalTournamentInprogress");
		}
	}

	private void Update()
	{ 
		if (TimeLabel)
		{
			if (Tournament != null)
			{
				var timeToExpire = Tournament.GetTimeToExpire();
				TimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeToExpire, String.Empty, false);
			}
			else
			{
				TimeLabel.text = string.Empty;
			}
		}
	}

	private void OnDestroy()
	{
		if (Tournament != null)
		{
			Tournament.Changed -= HandleStateChanged;
		}
	}

	private void HandleStateChanged()
	{
		leaderboard.Refresh();
	}

	public void BattleNowClicked()
	{
		comms.FindPlayerToAttackPvPCommand.StartCoroutine();
	}
}
