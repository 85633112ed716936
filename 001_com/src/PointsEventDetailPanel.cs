/*
 * Shows one points event in the detail tab and drives its buttons. Refresh works out the event's
 * state from a timestamp and shows the matching pre-active, active or post-active root. It then
 * sets the countdowns, title, description and images and takes one of two branches. A survival
 * contest fills the battle cost, next reward and streak labels, while other events choose between
 * a join-kingdom prompt and a battle button. GoBattle, PromptJoinKingdom, StartSurvivalBattle and
 * ShowSurvivalInfo act on the event stored by the last Refresh, so Refresh must run first, and
 * Close also needs Rebuild to have stored the owning dialog.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

/// <summary>
/// UI panel for displaying the detailed information about a points event
/// </summary>
public class PointsEventDetailPanel : MonoBehaviour {
	[SerializeField]
	Countdown countdownTimer;
	[SerializeField]
	Countdown bigCountdownTimer;
	[SerializeField]
	Countdown panelCountdownTimer;
	[SerializeField]
	UILabel titleLabel;
	[SerializeField]
	UILabel contentLabel;
	[SerializeField]
	UIScalingSprite fgImage;
	[SerializeField]
	UIScalingSprite bgImage;
	[SerializeField]
	GameObject preActiveRoot;
	[SerializeField]
	GameObject activeRoot;
	[SerializeField]
	GameObject postActiveRoot;
	[SerializeField]
	GameObject activeSurvivalMode;
	[SerializeField]
	Transform topSection;
	[SerializeField]
	Transform topSectionNonSurvivalPos;
	[SerializeField]
	ButtonSymbol battleButton;
	[SerializeField]
	ButtonSymbol joinKingdomButton;

	[SerializeField]
	ResourceAmountSymbol survivalBattleButton;
	[SerializeField]
	ResourceAmountSymbol survivalReward;
	[SerializeField]
	UILabel streakLabel;
	[SerializeField]
	UILabel bestStreakLabel;

	/// <summary>
	/// Owning dialog, stored only by Rebuild; Close calls through it.
	/// </summary>
	PointsEventDialog dialog;
	/// <summary>
	/// Event from the latest Refresh, read by the battle and survival actions.
	/// </summary>
	PointsEvent eventData;
	
	/// <summary>
	/// First-time setup: keeps the dialog reference, then does a full Refresh with the same event
	/// and timestamp.
	/// </summary>
	public void Rebuild(PointsEventDialog _dialog, PointsEvent _eventData, ulong _timeStamp) {
		dialog = _dialog;
		Refresh(_eventData, _timeStamp);
	}
	
	/// <summary>
	/// May run many times for one panel, so the state roots and the two action buttons are switched
	/// explicitly on each call rather than left from the previous one.
	/// </summary>
	public void Refresh(PointsEvent _eventData, ulong _timeStamp) {
		eventData = _eventData;

		// One state picks exactly one of the three roots; the other two are switched off.
		PointsEventUtils.EventStates state = PointsEventUtils.GetPointsEventState(eventData, _timeStamp);
		GameObjectUtils.SetActiveIfExists(preActiveRoot, state == PointsEventUtils.EventStates.PreActive);
		GameObjectUtils.SetActiveIfExists(activeRoot, state == PointsEventUtils.EventStates.Active);
		GameObjectUtils.SetActiveIfExists(postActiveRoot, state == PointsEventUtils.EventStates.PostActive);

		// To keep the points event the same across all dialogs, set a target time to keep all the countdowns in sync
		if(countdownTimer != null) {
			countdownTimer.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)eventData.eventStartTime));
		}

		if(bigCountdownTimer != null) {
			bigCountdownTimer.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)eventData.eventEndTime));
		}

		if(panelCountdownTimer != null) {
			// Unlike the two timers above, this one is configured from the event and the passed
			// timestamp by the extension helper.
			PointsEventExtension.SetupCountdown(eventData, panelCountdownTimer, (long)_timeStamp);
		}
		
		// Title follows the state: fixed texts before and after the event, and the event's flavour
		// key while active.
		if (state == PointsEventUtils.EventStates.PreActive) {
			titleLabel.Populate(Lang.Tran("points-event-pre"));
		}
		else if(state == PointsEventUtils.EventStates.PostActive) {
			titleLabel.Populate(Lang.Tran("Event-Complete"));
		}
		else {
			titleLabel.Populate(Lang.Tran(eventData.eventFlavor));
		}
		
		// Set unconditionally here; the kingdom branch below may overwrite it with the
		// join-kingdom text, so this must come first.
		contentLabel.Populate(Lang.Tran(eventData.eventDescription));
		
		if(fgImage != null) {
			// Both images use the pre-event image IDs whatever the current state.
			ResourceLoader.Instance.LoadInto(fgImage, ResourceLoader.Instance.GetScalingSpriteByID(eventData.preEventFGImage), false);
		}
		
		if(bgImage != null) {
			ResourceLoader.Instance.LoadInto(bgImage, ResourceLoader.Instance.GetScalingSpriteByID(eventData.preEventBGImage), false);
		}
		
		// Reset some things first, since we don't want to activate certain buttons on every refresh call
		GameObjectUtils.SetAllActive(false, battleButton, joinKingdomButton);
		
		// Activate survival mode UI.
		GameObjectUtils.SetAllActive(eventData.hasSurvivalContest && state == PointsEventUtils.EventStates.Active, activeSurvivalMode);

		// Non-survival events: a kingdom event with no alliance shows the join button, and every
		// other case leaves the battle button to SetupBattleButton.
		if (!eventData.hasSurvivalContest) {
			// Move the top section down to make room for the tag in non-survival events
			if (topSection != null && topSectionNonSurvivalPos != null) {
				topSection.position = topSectionNonSurvivalPos.position;
			}

			// Check that we're in a kingdom if this is a kingdom event
			if (eventData.eventType == LeaderboardEventType.Kingdom) {
				// With no alliance the battle button stays hidden even while the event is active.
				if (Session.Instance.Profile.Alliance == null) {
					GameObjectUtils.SetActiveIfExists(joinKingdomButton, true);
					contentLabel.Populate(Lang.Tran("points-event-join-kingdom"));
				}
				else {
					SetupBattleButton(state);
				}
			}
			else {
				SetupBattleButton(state);
			}
		}
		else {
			// Survival mode battle button.
			if (survivalBattleButton != null) {
				// Survival battles use the world config's battle cost, not a price from the event.
				Resource battleCost = Config.WorldConfig.battleCost;
				survivalBattleButton.Set(battleCost.type, battleCost.amount, false);
			}
			
			// Survival mode reward amount.
			SurvivalEvents survivalEvents = Session.Instance.Profile.SurvivalEvents;
			if (survivalReward != null) {
				// Next reward, current streak and best streak are all looked up by event id in the
				// profile's survival data.
				survivalReward.Set(eventData.resourceType, survivalEvents.GetNextRewardAmount(eventData.id), false);
			}	
			
			// Streaks
			streakLabel.Populate(survivalEvents.GetCurrentStreak(eventData.id));
			bestStreakLabel.Populate(survivalEvents.GetBestStreak(eventData.id));
		}
	}

	public void Close() {
		// Relies on Rebuild having run; before that the dialog field is null.
		dialog.Close();
	}

	/// <summary>
	/// All four must hold: state Active, event has a resource drop, event has a totaliser or
	/// leaderboard, and the event's stat exists with purchaseResource equal to the event's resource
	/// type. Otherwise the button keeps the hidden state Refresh gave it.
	/// </summary>
	void SetupBattleButton(PointsEventUtils.EventStates eventState) {
		// Should we show the battle button
		if(eventState == PointsEventUtils.EventStates.Active && eventData.hasResourceDrop) {
			if (eventData.hasTotaliser || eventData.hasLeaderboard) {
				PlayerStat playerStat = Config.Shared.GetPlayerStatById(eventData.statId);
				if (playerStat != null && playerStat.purchaseResource == eventData.resourceType) {
					GameObjectUtils.SetActiveIfExists(battleButton, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Takes the battle type from the first drop whose condition maps to one. For drops [another
	/// condition, ArenaWin, PVPWin] the loop stops at ArenaWin and opens the world map for
	/// BTGuardian. If no drop maps, nothing happens.
	/// </summary>
	public void GoBattle() {
		// Find battle type
		BattleType battleType = BattleType.BTUnknown;
		foreach (ResourceDrop drop in eventData.drops) {
			switch(drop.dropCondition) {
			case ResourceDropCondition.DropCondPVPWin: battleType = BattleType.BTPvP; break;
			case ResourceDropCondition.DropCondArenaWin: battleType = BattleType.BTGuardian; break;
			case ResourceDropCondition.DropCondWarWin: battleType = BattleType.BTWar; break;
			case ResourceDropCondition.DropCondDailyCampaignWin: battleType = BattleType.BTDailyCampaign; break;
			}

			// Conditions without a case leave battleType at BTUnknown, so scanning continues.
			if (battleType != BattleType.BTUnknown) {
				break;
			}
		}
		
		if (battleType != BattleType.BTUnknown) {
			Session.Instance.Scenes.GoToWorldMap(battleType);
		}
	}
	
	/// <summary>
	/// With alliances unlocked the join dialog opens; otherwise the player is sent to the alliance
	/// map.
	/// </summary>
	public void PromptJoinKingdom() {
		if(AllianceUtils.AreAlliancesUnlocked()) {
			JoinAllianceDialog.Show();
		}
		else {
			Session.Instance.Scenes.GoToAllianceMap();
		}
	}
	
	/// <summary>
	/// Checks run in order: first whether the allow-list is used up, then whether any owned titan
	/// is still unused, and only then the battle starts.
	/// </summary>
	public void StartSurvivalBattle() {
		UserProfile profile = Session.Instance.Profile;
		SurvivalEvents survivalEvents = profile.SurvivalEvents;
		// Titans already spent in this event's streak; the length is compared against both limits
		// below.
		string[] usedTitans = survivalEvents.GetUsedTitans(eventData.id);
		// Read again from live config by id, so the allow-list comes from the current config
		// entry.
		PointsEvent pointsEvent = Config.LiveConfig.GetPointsEventById(eventData.id);
		
		// Do some checks before starting the battle.
		if (pointsEvent.survivalAllowedTitans.Length > 0 && usedTitans.Length >= pointsEvent.survivalAllowedTitans.Length) {
			// You don't have any more titans you can use for this event.
			BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-2");
			dialogData.Title = Lang.Tran("survival-no-titans-title");
			dialogData.Headline = Lang.Tran("survival-no-titans-headline-no-option");
			dialogData.Body = Lang.Tran("survival-no-titans-body-no-option");
			// The only choice offered is ending the streak, which queues a reset command for this
			// event.
			dialogData.Buttons = new System.Collections.Generic.Dictionary<string, System.Action>(){
				{Lang.Tran("survival-no-titans-end-streak-button"), () => comms.ResetStreakCommand.CreateAndEnqueue(eventData.id)}
			};
			
			BasicDialog noTitansDialog = BasicDialog.Show(dialogData);
			if (noTitansDialog) {
				noTitansDialog.ShowCloseButton();
			}	
			
			// Both refusal branches log the same funnel page.
			Analytics.TrackFunnelPage("OutOfAncients");
		}
		else if (usedTitans.Length >= GetNumOwnedTitansFromList(profile.Titans, pointsEvent.survivalAllowedTitans)) {
			// You don't have any ancients.
			BasicDialog.DialogData dialogData = new BasicDialog.DialogData("title-headline-1");
			dialogData.Title = Lang.Tran("survival-no-titans-title");
			dialogData.Headline = Lang.Tran("survival-no-titans-headline");
			dialogData.Body = Lang.Tran("survival-no-titans-body");
			// Offers a trip to the shop or ending the streak.
			dialogData.Buttons = new System.Collections.Generic.Dictionary<string, System.Action>(){
				{Lang.Tran("survival-no-titans-more-button"), () => {
						// Uses the first shop category flagged liveChestOverride; if none is
						// flagged, no shop opens.
						ShopCategory liveShopTabCategory = System.Array.Find(Config.Shared.shopCategories, x=>x.liveChestOverride);
						if(liveShopTabCategory != null) {
							ShopDialog.ShowCategory(liveShopTabCategory); 
						}
					}
				},
				{Lang.Tran("survival-no-titans-end-streak-button"), () => comms.ResetStreakCommand.CreateAndEnqueue(eventData.id)}
			};
			
			BasicDialog noTitansDialog = BasicDialog.Show(dialogData);
			if (noTitansDialog) {
				noTitansDialog.ShowCloseButton();
			}	
			
			Analytics.TrackFunnelPage("OutOfAncients");
		}
		else {
			// Start the battle!
			comms.StartSurvivalBattleCommand.StartCoroutine(eventData.id);
		}
	}
	
	/// <summary>
	/// An empty list counts the templates from FindTitansAvailable called with null and false.
	/// Otherwise each owned list entry adds one, so an id listed twice counts twice.
	/// </summary>
	public int GetNumOwnedTitansFromList(PlayerTitans playerTitans, string[] idList) {
		if (idList.Length <= 0) {
			System.Collections.Generic.List<TitanTemplate> templates = playerTitans.FindTitansAvailable(null, false);	// If no whitelist exists, number of ancients owned is number of templates.
			return templates.Count;
		}
		else {
			int count = 0;
			foreach(string id in idList) {
				if(playerTitans.OwnsTitan(id)) {
					count++;
				}
			}
			return count;
		}
	}

	/// <summary>
	/// Uses the same tutorial key the dialog shows on a first survival open.
	/// </summary>
	public void ShowSurvivalInfo() {
		TutorialSlideDialog.ShowDialog("survival-contest-instruction");
	}
}
