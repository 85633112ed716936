/*
 * Draws one relic row in a list and handles taps on it. Setup stores the relic config and the war
 * state, and Refresh fills the image, name, tooltip and current holder. Refresh then derives a
 * phase from the RelicUtils timing checks. SetupDetailsState uses that phase to show a label and
 * countdown, the clickable or non-clickable visuals, and the marker for the player's alliance.
 * OnClick reads the phase saved by the last Refresh and picks the bidding dialog, the alliance
 * map, the contest dialog or only a log message.
 */
using UnityEngine;
using System.Collections.Generic;
using Fabric;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class RelicListItem : MonoBehaviour
{
	[SerializeField] private UIScalingSprite _relicImage;
	[SerializeField] private EmblemSymbol _kingdomEmblem;
	[SerializeField] private UILabel _kingdomName;
	[SerializeField] private UILabel _relicName;
	[SerializeField] private UILabel _stateDetailsLabel;
	[SerializeField] private Countdown _stateCountdownLabel;
	[SerializeField] private UILabel _streakLabel;
	[SerializeField] private GameObject _clickableVisualRoot;
	[SerializeField] private GameObject _nonClickableVisualRoot;
	[SerializeField] private CustomTextTooltipAnchor _tooltip;
	[SerializeField] private GameObject _kingdomActive;

	private RelicData relicData;
	private RelicWarStateTO relicWarState;
	/// <summary>
	/// Phase computed by the last Refresh. OnClick relies on it, and it stays NOT_AVAILABLE (the
	/// enum default) until Refresh has run.
	/// </summary>
	private eStateDetailsState detailsState;

	/// <summary>
	/// Set by Start so that Setup redraws only after the object has started; before that, Start
	/// performs the first Refresh.
	/// </summary>
	private bool started;

	private enum eStateDetailsState
	{
		NOT_AVAILABLE,
		BIDDING_PHASE,
		WAR_PHASE,
		COOLDOWN_PHASE
	}

	public void Setup(RelicData _relicData, RelicWarStateTO _relicWarState)
	{
		this.relicData = _relicData;
		this.relicWarState = _relicWarState;

		if (started)
		{
			Refresh();
		}
	}

	void Start()
	{
		started = true;
		Refresh();
	}

	private void Refresh()
	{
		if (this.relicData != null)
		{
			if (this.relicData.relicListImage != null)
			{
				GameObjectUtils.SetActiveIfExists(this._relicImage, true);
				if (this._relicImage != null)
				{
					ResourceLoader.Instance.LoadInto(this._relicImage, this.relicData.relicListImage);
				}
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(this._relicImage, false);
			}
			PopulateUtil.Populate(this._relicName, Lang.Tran(this.relicData.name));

			if (this._tooltip != null && this.relicData != null)
			{
				this._tooltip.Set(Lang.Tran(this.relicData.name), Lang.Tran(this.relicData.description));  
			}
		}

		// The holder name, emblem and streak are shown together, and only when the war state
		// reports a current holder.
		bool showKingdomDetails = false;

		if (this.relicWarState != null && this.relicWarState.currentHolder != null)
		{
			showKingdomDetails = true;
		}

		GameObjectUtils.SetActiveIfExists(this._kingdomName, showKingdomDetails);
		GameObjectUtils.SetActiveIfExists(this._kingdomEmblem, showKingdomDetails);
		GameObjectUtils.SetActiveIfExists(this._streakLabel, showKingdomDetails);

		if (showKingdomDetails)
		{
			PopulateUtil.Populate(this._kingdomName, this.relicWarState.currentHolder.name);

			if (this._streakLabel != null)
			{
				string tran = "relic-streak";
				// The streak count replaces the [number] placeholder, so with the English fallback
				// a streak of 3 reads "Streak: 3".
				var keys = new Dictionary<string, string>() { { "number", this.relicWarState.currentHolder.relicStreak.ToString() } };
				tran = Lang.Tran (tran, keys, "Streak: [number]");
				PopulateUtil.Populate(this._streakLabel, tran );
			}

			if (this._kingdomEmblem != null)
			{
				this._kingdomEmblem.Setup(this.relicWarState.currentHolder);
			}

		}

		detailsState = GetDetailsState(this.relicData, this.relicWarState);
		SetupDetailsState(detailsState);
	}

	/// <summary>
	/// Each phase shows the state label with its own text. The countdown appears only when a war
	/// state exists, and it counts to the donation end, to the league's expected end, or in
	/// cooldown to the donation start time.
	/// </summary>
	private void SetupDetailsState(eStateDetailsState detailsState)
	{
		switch (detailsState)
		{
		case eStateDetailsState.NOT_AVAILABLE:
			GameObjectUtils.SetActiveIfExists(this._stateDetailsLabel, false);
			GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, false);
			break;

		case eStateDetailsState.BIDDING_PHASE:
			GameObjectUtils.SetActiveIfExists(this._stateDetailsLabel, true);
			if (this._stateDetailsLabel != null)
			{
				PopulateUtil.Populate(this._stateDetailsLabel, Lang.Tran("relic-bidding-state","Bidding Phase"));
			}
			if (this._stateCountdownLabel != null && this.relicWarState != null)
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, true);
				// Times arrive as Unix milliseconds. BIDDING_PHASE is also chosen after the
				// donation window has ended while no league exists, so this target can already be
				// in the past.
				this._stateCountdownLabel.SetTargetTime(DateUtils.UnixMsToDateTime(this.relicWarState.donationEvent.donationEndTime));
				this._stateCountdownLabel.SetDoneTran("relic-bidding-state-done");
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, false);
			}
			break;

		case eStateDetailsState.WAR_PHASE:
			GameObjectUtils.SetActiveIfExists(this._stateDetailsLabel, true);
			if (this._stateDetailsLabel != null)
			{
				PopulateUtil.Populate(this._stateDetailsLabel, Lang.Tran("relic-war-state","War Phase"));
			}
			if (this._stateCountdownLabel != null && this.relicWarState != null)
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, true);
				// GetWarEndTime reads league.expectedEndTime, and WAR_PHASE is chosen only when a
				// league is present.
				this._stateCountdownLabel.SetTargetTime(DateUtils.UnixMsToDateTime(RelicUtils.GetWarEndTime(this.relicWarState)));
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, false);
			}
			break;

		case eStateDetailsState.COOLDOWN_PHASE:
			GameObjectUtils.SetActiveIfExists(this._stateDetailsLabel, true);
			if (this._stateDetailsLabel != null)
			{
				PopulateUtil.Populate(this._stateDetailsLabel, Lang.Tran("relic-cooldown-state","Cooldown Phase"));
			}
			if (this._stateCountdownLabel != null && this.relicWarState != null)
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, true);
				this._stateCountdownLabel.SetTargetTime(DateUtils.UnixMsToDateTime(this.relicWarState.donationEvent.donationStartTime));
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(this._stateCountdownLabel, false);
			}
			break;

		default:
			break;
		}

		// Only bidding and war rows get the clickable visuals. The alliance marker is evaluated
		// for every phase, NOT_AVAILABLE included.
		bool canClick = CanClick(detailsState);
		GameObjectUtils.SetActiveIfExists(this._clickableVisualRoot, canClick);
		GameObjectUtils.SetActiveIfExists(this._nonClickableVisualRoot, !canClick);

		bool kingdomActive = IsPlayerAllianceActiveOnRelic(this.relicWarState);
		GameObjectUtils.SetActiveIfExists(this._kingdomActive, kingdomActive);
	}

	/// <summary>
	/// Short-circuits on a missing war state, profile, alliance membership or alliance info. It
	/// matches both the relic the alliance holds and the relic in CurrentBiddingRelicId.
	/// </summary>
	private bool IsPlayerAllianceActiveOnRelic(RelicWarStateTO relicWarState)
	{
		//The relicId in the relicWarState must equal the current player alliance's relicId and the player must be in an alliance
		return relicWarState != null && UserProfile.Current != null && UserProfile.Current.InAlliance && UserProfile.Current.Alliance.Info != null && 
			(UserProfile.Current.Alliance.Info.RelicId == relicWarState.relicId || UserProfile.Current.Alliance.Info.CurrentBiddingRelicId == relicWarState.relicId);
	}

	/// <summary>
	/// Order matters: a league wins over any donation window, and an ended donation window with no
	/// league still counts as bidding. For example, with donation times 100 to 200 and no league,
	/// both 150 and 250 give BIDDING_PHASE; once a league exists, the result is WAR_PHASE.
	/// </summary>
	private eStateDetailsState GetDetailsState(RelicData relicData, RelicWarStateTO relicWarState)
	{
		if (relicData == null || relicWarState == null)
		{
			return eStateDetailsState.NOT_AVAILABLE;
		}

		if ( RelicUtils.InWarPhase( relicWarState ) )
		{
			return eStateDetailsState.WAR_PHASE;
		}

		if (RelicUtils.InBiddingPhase (relicWarState))
		{
			return eStateDetailsState.BIDDING_PHASE;
		}

		if (RelicUtils.IsBetweenBiddingAndWar (relicWarState))
		{
			return eStateDetailsState.BIDDING_PHASE;
		}

		if (RelicUtils.InCooldownPhase (relicWarState))
		{
			return eStateDetailsState.COOLDOWN_PHASE;
		}

		// Reached, for example, when there is no holder and the time is still before the donation
		// start.
		return eStateDetailsState.NOT_AVAILABLE;
	}

	private void DebugRelic(string text)
	{
		UnityEngine.Debug.Log("<color=magenta>"+text+"</color>");
		Logger.InfoCh("alliance", text);
	}

	private bool CanClick(eStateDetailsState detailsState)
	{
		switch (detailsState)
		{
		case eStateDetailsState.BIDDING_PHASE:
		case eStateDetailsState.WAR_PHASE:
			return true;
		}
		return false;
	}

	/// <summary>
	/// Acts on the phase stored by the last Refresh rather than recomputing it, so time that has
	/// passed since then does not change the outcome.
	/// </summary>
	public void OnClick()
	{
		switch (detailsState)
		{
		case eStateDetailsState.NOT_AVAILABLE:
			if (this.relicData == null)
			{
				DebugRelic ("RelicListItemClicked - has no relicData");
			}
			else if (this.relicWarState == null)
			{
				DebugRelic ("RelicListItemClicked - has no war state");
			}
			break;

		case eStateDetailsState.BIDDING_PHASE:
			DebugRelic ("RelicListItemClicked - currently in bidding phase");
			// If the player's alliance is already bidding on this relic, the tap either reopens
			// the bidding dialog over the open alliance map or travels to the map with the relic's
			// project selected. Otherwise it opens the bidding dialog directly.
			bool challengingForRelic = RelicUtils.ChallengingForRelic (Session.Instance.Profile, this.relicData.id);
			if (challengingForRelic)
			{
				if (AllianceMap.Current != null)
				{
					DebugRelic ("Already challenging for this relic and in kingdommap");
					RootUI.Instance.CloseCurrentDialog ();
					RelicWarBiddingDialog.ShowForRelic (this.relicData.id, this.relicWarState);
				}
				else
				{
					DebugRelic ("Already challenging for this relic - should open kingdom map");
					Session.Instance.Scenes.GotoAllianceMapAndSelectProjectByUpgradePath (this.relicData.relicType.allianceProject.upgradePath.id);
				}
			} 
			else
			{
				DebugRelic ("NOT Yet challenging for this relic - should open bidding dialog");
				RelicWarBiddingDialog.ShowForRelic (this.relicData.id, this.relicWarState);
			}
			break;

		case eStateDetailsState.WAR_PHASE:
			// A contest stage is built from the war state's league; when none comes back, the tap
			// does nothing.
			ContestStageBase nextStage = Session.Instance.Contests.GenerateContestStage (this.relicWarState.league);
			if (nextStage != null) {
				nextStage.ShowMainDialog (this.relicData.id);
			}

			break;

		case eStateDetailsState.COOLDOWN_PHASE:
			DebugRelic ("RelicListItemClicked - currently in cooldown phase");
			break;

		default:
			DebugRelic ("RelicListItem - NO IDEA WHAT TO DO");
			break;
		}
	}


}
