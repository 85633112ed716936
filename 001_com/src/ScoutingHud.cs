/*
 * Battle HUD shown while scouting a target before attacking. Start fills in the defender's name
 * and alliance and the player's own, plus the difficulty when several targets are offered. It also
 * shows war morale, any active points-event drop for this battle type, the honour win/loss
 * amounts, raidable gold and the battle cost. It wires the next/previous, battle and exit buttons,
 * and next/previous load a new world with the neighbouring target setup. The time remaining is
 * shown only under fifteen minutes, and the selection overlay created in Start is destroyed
 * together with the HUD.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

public class ScoutingHud : BaseBattleHud {
	[SerializeField] private UILabel infoLbl;

	[SerializeField] private UILabel myNameLbl;
	[SerializeField] private UILabel myAllianceLbl;
	[SerializeField] private UISprite infoBg;
	[SerializeField] private ButtonSymbol battleButton;
	[SerializeField] private ButtonSymbol exitScoutButton;
	[SerializeField] private ButtonSymbol nextButton;
	[SerializeField] private ButtonSymbol prevButton;
	[SerializeField] private ResourceAmountSymbol honorChangeRes;
	[SerializeField] private ResourceAmountSymbol goldResourceRes;
	[SerializeField] private ResourceAmountSymbol eventResourceRes;
	[SerializeField] private UILabel eventNameLabel;
	[SerializeField] private ResourceAmountSymbol battleCostRes;
    [SerializeField] private ResourceAmountSymbol myMainResource;
	[SerializeField] private ResourceAmountSymbol myStonesResource;

	private WorldSelectableUI selectableUI;

	public static ScoutingHud Show() {
        GameObject prefab = ResourceLoader.Instance.Load(Config.WorldConfig.scoutingHud, false) as GameObject;
		return RootUI.AddPrefab<ScoutingHud>(prefab);
	}

	protected override void Start() {
		base.Start();
		SetupNameAndAllianceFromDefender();

		selectableUI = WorldSelectableUI.Create();

		UserProfile profile = UserProfile.Current;
		if (profile != null) {
			PopulateUtil.Populate(myNameLbl, profile.Name);
			PopulateUtil.Populate(myAllianceLbl, profile.AllianceMembership != null ? profile.Alliance.Name : string.Empty);
		}

        // Points Event
        eventResourceRes.SetActiveIfExists(false);
        PVPWorldSetup pvp = World.Setup as PVPWorldSetup;
        if(pvp != null) {
            // Adjust difficulty display
            if(pvp.PlayerToAttack != null && pvp.PlayersToAttack != null && pvp.PlayersToAttack.Length > 1) {
				if(infoLbl) {
            		infoLbl.text = GuardianAttackItem.GetDifficulityString(pvp.PlayerToAttack.difficulty);
				}

				if(infoBg) {
                	infoBg.color = GuardianAttackItem.GetDifficulityColor(pvp.PlayerToAttack.difficulty);
				}
            }

	        // In war battles the main resource symbol tracks the profile's morale and the stones
	        // symbol is hidden.
	        if(myMainResource && pvp.GetBattleType() == com.torvinex.wolf.config.BattleType.BTWar) {
		        myMainResource.SetType(com.torvinex.wolf.config.ResourceType.Morale);
		        myMainResource.AutoUpdateFromProfile(Session.Instance.Profile);

				myStonesResource.SetActiveIfExists(false);
	        }

            if(eventResourceRes != null) {
                // Events are matched against the battle start time taken from the setup rather
                // than the current time.
                ulong time = ResourceDropEventUtils.GetBattleStartTimeFromSetup(pvp);

                List<PointsEvent> activeEvents = ResourceDropEventUtils.GetActiveDroppingEventsForTime(time);

                // Show the first active event that drops resources for this battle type
                ResourceDropCondition idealCondition = pvp.GetBattleType().GetDropConditionFromBattleType();
                // Battle types without a drop condition never show the event resource, which was
                // hidden above.
                if(idealCondition != ResourceDropCondition.DropCondNone) {
                    foreach(PointsEvent pEvent in activeEvents) {
                        // Cannot drop if not in the correct alliance.
                        if(pEvent.eventType == LeaderboardEventType.Kingdom && Session.Instance.Profile.Alliance == null) {
                            continue;
                        }

                        // Looks for a drop whose condition matches this battle type; the first
                        // event that has one is shown and the loop stops.
                        ResourceDrop drop = System.Array.Find(pEvent.drops, x => x.dropCondition == idealCondition);
                        if(drop != null) {
                            eventResourceRes.gameObject.SetActive(true);
                            eventResourceRes.Set(pEvent.resourceType, (int)drop.dropAmount);
                            PopulateUtil.Populate(eventNameLabel, Lang.Tran(pEvent.eventName));
                            break;
                        }
                    }
                }
            }
        }

		if(honorChangeRes) {
			int winAmount = World.BattleSetup.Rewards.WinningResources.Get(com.torvinex.wolf.config.ResourceType.Honour);
			int lossAmount = World.BattleSetup.Rewards.LosingResources.Get(com.torvinex.wolf.config.ResourceType.Honour);

			// Shown only when both amounts are non-zero; e.g. win 1200 and loss 300 produce
			// "+1,200 / 300" with the fallback format. Otherwise the symbol is hidden.
			if(winAmount != 0 && lossAmount != 0) {
				honorChangeRes.SetCustomText(Lang.Tran("honor-win-loss", new Dictionary<string, string>() {
					{ "win", StringUtils.AddCommasToNumber(winAmount) },
					{ "loss", StringUtils.AddCommasToNumber(lossAmount) },
				}, "+[win] / [loss]"), com.torvinex.wolf.config.ResourceType.Custom);
			} else {
				honorChangeRes.gameObject.SetActive(false);
			}
		}

		if(goldResourceRes) {
			int value = World.BattleSetup.FindTotalResourceGivenToRaid(com.torvinex.wolf.config.ResourceType.Gold);
			goldResourceRes.Set(com.torvinex.wolf.config.ResourceType.Gold, value);
		}

		if(battleCostRes) {
			battleCostRes.SetCost(World.BattleSetup.GetCostToBattle());
		}

		PlayerToAttackTO[] setups = World.BattleSetup.PlayersToAttack;
		// The cycling buttons appear only when there are two or more targets.
		bool hasMultiplePossibilities = setups != null && setups.Length > 1;
		if(nextButton) {
			if(hasMultiplePossibilities) {
				// GetNextSetup(1) and GetNextSetup(-1) step forward or back through the targets,
				// and GoToWorld loads a fresh world for the chosen setup.
				nextButton.ResetOnClick((ButtonSymbol obj) => { Session.Instance.Scenes.GoToWorld(World.BattleSetup.GetNextSetup(1)); });
			} else {
				nextButton.gameObject.SetActive(false);
			}
		}

		if(prevButton) {
			if(hasMultiplePossibilities) {
				prevButton.ResetOnClick((ButtonSymbol obj) => { Session.Instance.Scenes.GoToWorld(World.BattleSetup.GetNextSetup(-1)); });
			} else {
				prevButton.gameObject.SetActive(false);
			}
		}

		if(battleButton) {
			battleButton.ResetOnClick(OnBattleClicked);
		}

		if(exitScoutButton) {
			exitScoutButton.ResetOnClick((ButtonSymbol obj) => { Session.Instance.Scenes.GoToWorldMap(); });
		}
	}

	protected override void UpdateTimeRemaining() {
		TimeSpan timeRemaining = World.BattleSetup.StartExpiryTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
		// E.g. 14 minutes left shows a friendly countdown, while 15 minutes or more hides the
		// label.
		if(timeRemaining.TotalMinutes < 15) {
			TimeRemaining.text = DateUtils.CreateFriendlyTimeSpanString(timeRemaining);
		} else {
			TimeRemaining.gameObject.SetActive(false);
		}
	}

	private void OnBattleClicked(ButtonSymbol btn) {
		World.WorldSession.OnSoutingSelectToBattle();
	}

	public override string GetExitText() {
		return string.Empty;
	}
	public override string GetExitButtonText() {
		return string.Empty;
	}

	/// <summary>
	/// The selection overlay is a separate object added through RootUI, so it is destroyed here
	/// along with the HUD.
	/// </summary>
	private void OnDestroy() {
		if(selectableUI) {
			Destroy(selectableUI.gameObject);
		}
	}
}
