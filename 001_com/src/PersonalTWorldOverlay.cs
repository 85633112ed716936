/*
 * Drives the personal tournament overlay on the world map, redrawing it every frame from the
 * current tournament stage. While the tournament runs, the top label alternates between time left
 * and battles remaining, and the player's position is shown. After the tournament only the
 * position is shown. Before it, the overlay offers joining, shows the disabled look when enrolment
 * requirements fail, or removes itself if no contest is available. ShouldShow is the static check
 * for whether the overlay should exist.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class PersonalTWorldOverlay : WorldMapNodeOverlayUI
{
	[SerializeField]
	private UILabel timeLeftLbl;

	[SerializeField]
	private UILabel positionLbl;

	private float timeSince;

	[SerializeField]
	private float LabelFlipTime = 3f;

	private void Start()
	{
		gameObject.AddComponent<ActionHighlightUi>().SetHighlightKey("pt");
	}

	protected override void Populate()
	{
		// Populate just runs one Update, so the overlay is drawn as soon as the view is set.
		Update();
	}

	protected override void Update()
	{
		base.Update();
		PersonalTournamentStage personalTournament = Session.Instance.Contests.PersonalTournament;
		bool showActive = true;
		if (personalTournament is PersonalTournamentInProgress)
		{
			PTProgressItemTO playerProgress = personalTournament.FindPlayerProgress(Session.Instance.Profile.Clide);
			if (timeLeftLbl != null)
			{
				// A flip time of zero or less leaves this false, so the label always shows battles
				// remaining.
				bool showTimeLeft = false;
				if (LabelFlipTime > 0f && timeLeftLbl != null)
				{
					// timeSince cycles through twice the flip time: the first half shows time left
					// and the second shows battles remaining. With the default of 3 seconds, 0 to
					// 3 shows time and 3 to 6 shows battles.
					timeSince += Time.deltaTime;
					timeSince %= LabelFlipTime * 2f;
					showTimeLeft = timeSince < LabelFlipTime;
				}
				if (showTimeLeft)
				{
					PopulateUtil.Populate(timeLeftLbl, DateUtils.CreateFriendlyTimeSpanString(personalTournament.GetTimeToExpire()));
				}
				else
				{
					// A missing player entry counts as zero battles remaining.
					int fightsForScoring = personalTournament.Confg.fightsForScoring;
					timeLeftLbl.text = Lang.Tran("PT_ToastBattles", new Dictionary<string, string>
					{
						{
							"battlesDone",
							(playerProgress?.fightsRemaining ?? 0).AddCommasToNumber()
						},
						{
							"totalBattles",
							fightsForScoring.ToString()
						}
					}, "[battlesDone]/[totalBattles] battles remaining");
				}
			}
			string ordinalPosition = StringUtils.AddOrdinalLoc(personalTournament.Progresses.IndexOf(playerProgress) + 1);
			PopulateUtil.Populate(positionLbl, ordinalPosition);
		}
		else if (personalTournament is PersonalTournamentPost)
		{
			PopulateUtil.Populate(timeLeftLbl, string.Empty);
			PTProgressItemTO playerProgress = personalTournament.FindPlayerProgress(Session.Instance.Profile.Clide);
			string ordinalPosition = StringUtils.AddOrdinalLoc(personalTournament.Progresses.IndexOf(playerProgress) + 1);
			PopulateUtil.Populate(positionLbl, ordinalPosition);
		}
		else
		{
			ContestTemplate contestTemplate = personalTournament.FindAvailableContest();
			if (contestTemplate != null)
			{
				if (!Requirements.Eval(contestTemplate.enrollRequirements))
				{
					showActive = false;
				}
				else
				{
					PopulateUtil.Populate(timeLeftLbl, Lang.Tran("pt-join"));
					PopulateUtil.Populate(positionLbl, string.Empty);
				}
			}
			else
			{
				// No stage is running and no contest is available, so the overlay removes itself
				// and skips the active toggle below.
				UnityEngine.Object.Destroy(base.gameObject);
				return;
			}
		}
		GameObjectUtils.SetActiveIfExists(activeNode, showActive);
		GameObjectUtils.SetActiveIfExists(disabledNode, !showActive);
	}

	public void MoreInfoClicked()
	{
		Session.Instance.Contests.PersonalTournament.ShowMainDialog();
	}

	public static bool ShouldShow()
	{
		PersonalTournamentStage personalTournament = Session.Instance.Contests.PersonalTournament;
		bool result = false;
		// Waiting, active or post stages always show. Otherwise visibility follows the available
		// contest's display requirements, and it is false when there is no contest.
		if (personalTournament.IsWaitingActiveOrPost())
		{
			result = true;
		}
		else
		{
			ContestTemplate contestTemplate = personalTournament.FindAvailableContest();
			if (contestTemplate != null)
			{
				return Requirements.Eval(contestTemplate.displayRequirements);
			}
		}
		return result;
	}
}
