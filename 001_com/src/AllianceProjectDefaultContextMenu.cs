/*
 * Shows the context menu for one alliance project as one of three panels: disabled, active
 * (donating), or passive (bonus only). The panel depends on the project's current and next level
 * status, on the next level's requirement and, for temporary projects, on the live-config start,
 * donation-end and end times. UpdateStatus hides every panel and fills the shared title and level
 * labels. It then takes the first branch that matches and returns, recording refreshTime or
 * countdownTime so Update can run it again when a time boundary or the player's donation cooldown
 * passes. The active button pays to skip the cooldown or donates one chunk, depending on whether a
 * cooldown countdown is set. SetupTemporaryCountdown is static so the levels dialog can label a
 * temporary project's phase the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fabric;

using UnityEngine;



using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class AllianceProjectDefaultContextMenu : AllianceProjectContextMenu {
	[SerializeField]
	[HeaderAttribute("Common")]
	private UILabel titleLabel;

	[SerializeField]
	private UILabel descriptionLabel;

	[SerializeField]
	private UILabel currentLevelLabel;

	[SerializeField]
	private UILabel nextLevelLabel;

	[SerializeField]
	private Countdown temporaryCountdown;

	[SerializeField]
	[HeaderAttribute("Disabled")]
	private GameObject disabledNode;

	[SerializeField]
	private GameObject disabledRequirementNode;

	[SerializeField]
	private UILabel disabledRequirementLabel;

	[SerializeField]
	private GameObject disabledTimeNode;

	[SerializeField]
	private Countdown disabledTimeCountdown;

	[SerializeField]
	private ButtonSymbol disabledButton;

	[SerializeField]
	[HeaderAttribute("Active")]
	private GameObject activeNode;

	[SerializeField]
	private SATabbedUI activeTabs;

	[SerializeField]
	private ButtonSymbol activeButton;

	[SerializeField]
	private ResourceAmountSymbol activeButtonResource;

	[SerializeField]
	private UILabel progressDescriptionLabel;

	[SerializeField]
	private BarSymbol progressBar;

	[SerializeField]
	private UISprite progressCostIcon;

	[SerializeField]
	private UILabel progressAmountLabel;

	[SerializeField]
	private GameObject progressPerksNode;

	[SerializeField]
	private UILabel progressPerksLabel;

	[SerializeField]
	private GameObject progressCountdownNode;

	[SerializeField]
	private Countdown progressCountdown;

	[SerializeField]
	private AllianceProjectDonationLeaderboardLoader donationLeaderboard;

	[HeaderAttribute("Passive")]
	[SerializeField]
	private GameObject passiveNode;

	[SerializeField]
	private UILabel passivePerksLabel;

	[SerializeField]
	private GameObject passiveMaxedNode;

	[SerializeField]
	private GameObject passiveTimeNode;

	[SerializeField]
	private UILabel passiveTimeLevelLabel;

	[SerializeField]
	private Countdown passiveTimeCountdown;

	/// <summary>
	/// Next phase boundary of a temporary project (start, donation end or end); Update runs
	/// UpdateStatus again once server time passes it. It is cleared at the top of every
	/// UpdateStatus, so only the branch just taken can schedule a refresh.
	/// </summary>
	private DateTime? refreshTime = null;
	/// <summary>
	/// End of this player's donation cooldown; it is set only while the pay-to-skip state is shown,
	/// and ActiveButtonClicked uses its presence to choose between paying and donating.
	/// </summary>
	private DateTime? countdownTime = null;

	/// <summary>
	/// Once the next level has been reached, finds the status pair whose current template has the
	/// id of the level that used to be next, and rebuilds the menu from it so the menu steps
	/// forward one level.
	/// </summary>
	protected override void UpdateNewLevel() {
		// The bare this test is Unity's destroyed-object check; the menu can be torn down before
		// the callback runs.
		if (this && projectStatus.Next != null && Session.HasProfile && Session.Instance.Profile.Alliance != null) {
			AllianceProjects.ProjectStatusPair curPair = Session.Instance.Profile.Alliance.Projects.GetProjectStatusPairs()
				.Find(pair => pair.Current != null && pair.Current.Template.id == projectStatus.Next.Template.id);
			Setup(curPair);
		}
	}

	protected override void UpdateStatus() {
		if (!this || !this.gameObject) {
			return;
		}

		// Hide all nodes to start
		GameObjectUtils.SetAllActive(false, disabledNode, activeNode, passiveNode);
		// Timers are cleared so a state that no longer schedules anything does not keep Update
		// rebuilding the menu.
		refreshTime = null;
		countdownTime = null;

		// Visible on all
		AllianceProjectStatus activeStatus = projectStatus.Current ?? projectStatus.Next;
		AllianceProjectTemplate curTemplate = activeStatus.Template;
		UpgradePath path = curTemplate.upgradePath;
		PopulateUtil.Populate(titleLabel, Lang.Tran(path.name));
		GameObjectUtils.SetActiveIfExists(descriptionLabel, true);
		PopulateUtil.Populate(descriptionLabel, Lang.Tran(path.description));

		// Worked values: no current status or current level 0 gives curLevel 1 and nextLevel 1;
		// current level 3 gives curLevel 3 and nextLevel 4.
		bool isFirstProgress = projectStatus.Current == null || projectStatus.Current.Template.level == 0;
		int curLevel = Mathf.Max(1, curTemplate.level);
		int nextLevel = isFirstProgress
			? 1
			: curLevel + 1;

		// Temporary projects show a phase countdown in place of the two level labels.
		if (curTemplate.temporary) {
			if (temporaryCountdown != null) {
				SetupTemporaryCountdown(temporaryCountdown, path.id);
			}
			GameObjectUtils.SetAllActive(false, currentLevelLabel, nextLevelLabel);
		} else {
			GameObjectUtils.SetActiveIfExists(temporaryCountdown, false);
			GameObjectUtils.SetAllActive(true, currentLevelLabel, nextLevelLabel);
			PopulateUtil.Populate(currentLevelLabel, Lang.Tran("level-n", "Level", curLevel.ToString(), "Level [Level]"));
			PopulateUtil.Populate(nextLevelLabel, Lang.Tran("level-n", "Level", nextLevel.ToString(), "Level [Level]"));
		}



		// Passive if maxed
		AllianceProjectStatus passiveStatus = projectStatus.Next;
		// With no next level the project is maxed: the passive panel shows the current perks and
		// the next-level label is hidden. For a temporary project the passive countdown runs to
		// its end time, and it is hidden if the project is missing from live config.
		if (passiveStatus == null) {
			GameObjectUtils.SetActiveIfExists(passiveNode, true);
			GameObjectUtils.SetActiveIfExists(passiveMaxedNode, true);
			GameObjectUtils.SetActiveIfExists(passiveTimeNode, false);

			GameObjectUtils.SetActiveIfExists(nextLevelLabel, false);

			PopulateUtil.Populate(passivePerksLabel, curTemplate.GetProjectPerkString());

			if (passiveTimeCountdown != null) {
				if (curTemplate.temporary) {
					TemporaryAllianceProject temporaryProject = Config.LiveConfig.GetTemporaryAllianceProjectById(path.id);
					passiveTimeCountdown.gameObject.SetActive(temporaryProject != null);
					if (temporaryProject != null) {
						DateTime targetTime = DateUtils.UnixTimeStampToDateTime((long)temporaryProject.endTime);
						passiveTimeCountdown.SetTargetTime(targetTime);
					}
				} else {
					passiveTimeCountdown.gameObject.SetActive(false);
				}
			}
			return;
		}

		AllianceProjectTemplate nextTemplate = passiveStatus.Template;
		RequirementTemplate reqTemplate = nextTemplate.requirement;

		// Disabled if doesn't meet requirement
		if (reqTemplate != null) {
			// The next level's requirement is checked against the session's requirement context.
			// On failure the disabled panel shows the predicate's short message and no timer is
			// set, so this state does not refresh on its own.
			BasePredicate predicate = BasePredicate.Create(reqTemplate);
			RequirementContext context = Session.Instance.RequirementContext;
			bool passesReq = predicate.Evaluate(context);
			if (!passesReq) {
				GameObjectUtils.SetActiveIfExists(disabledNode, true);
				GameObjectUtils.SetActiveIfExists(disabledRequirementNode, true);
				GameObjectUtils.SetActiveIfExists(disabledTimeNode, false);
				PopulateUtil.Populate(disabledRequirementLabel, predicate.GetShortMessage(context));
				return;
			}
		}

		// Server clock in milliseconds; it is used for every time-window comparison and for the
		// cooldown check below.
		long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

		// Phases of a temporary project, checked in order: missing or past its end time gives
		// disabled with no button; before its start gives disabled with a countdown to the start;
		// after donation end gives the passive bonus; otherwise it falls through to the active
		// panel.
		if (curTemplate.temporary) {
			TemporaryAllianceProject temporaryProject = Config.LiveConfig.GetTemporaryAllianceProjectById(path.id);

			if (temporaryProject == null || now > (long)temporaryProject.endTime) {
				GameObjectUtils.SetActiveIfExists(disabledNode, true);
				GameObjectUtils.SetActiveIfExists(disabledRequirementNode, false);
				GameObjectUtils.SetActiveIfExists(disabledTimeNode, false);
				GameObjectUtils.SetActiveIfExists(disabledButton, false);
				return;
			}

			// Disabled if start time not reached
			if (now < (long)temporaryProject.startTime) {
				GameObjectUtils.SetActiveIfExists(disabledNode, true);
				GameObjectUtils.SetActiveIfExists(disabledRequirementNode, false);
				GameObjectUtils.SetActiveIfExists(disabledTimeNode, true);
				GameObjectUtils.SetActiveIfExists(disabledButton, true);
				DateTime targetTime = DateUtils.UnixTimeStampToDateTime((long)temporaryProject.startTime);
				disabledTimeCountdown.SetTargetTime(targetTime);
				// The menu rebuilds itself at the start time and moves on to the active panel.
				refreshTime = targetTime;
				return;
			}

			// Passive bonus instead if donation period over
			if (now > (long)temporaryProject.donationEndTime) {
				GameObjectUtils.SetActiveIfExists(passiveNode, true);
				GameObjectUtils.SetActiveIfExists(passiveMaxedNode, false);
				GameObjectUtils.SetActiveIfExists(passiveTimeNode, true);
				PopulateUtil.Populate(passiveTimeLevelLabel, curTemplate.level.ToString());
				PopulateUtil.Populate(passivePerksLabel, curTemplate.GetProjectPerkString());

				DateTime targetTime = DateUtils.UnixTimeStampToDateTime((long)temporaryProject.endTime);
				if (passiveTimeCountdown != null) {
					passiveTimeCountdown.gameObject.SetActive(true);
					passiveTimeCountdown.SetTargetTime(targetTime);
				}

				// At the end time the rebuild reaches the missing-or-ended branch above.
				refreshTime = targetTime;
				return;
			}

			// Inside the donation window: the active panel is shown, and a refresh is scheduled at
			// donation end so it switches to passive without reopening.
			refreshTime = DateUtils.UnixTimeStampToDateTime((long)temporaryProject.donationEndTime);
		}

		GameObjectUtils.SetActiveIfExists(activeNode, true);
		// The active panel repeats the description inside its progress section, so the common
		// description is hidden.
		GameObjectUtils.SetActiveIfExists(descriptionLabel, false);
		PopulateUtil.Populate(progressDescriptionLabel, Lang.Tran(path.description));
		// Progress is the total donated to the next level against its required amount; the bar's
		// title is the level being built.
		if (nextTemplate.resourceRequired != null) {
			long current = passiveStatus.TotalDonated;
			int needed = nextTemplate.resourceRequired.amount;

			if (progressCostIcon != null) {
				UnityAsset costAsset = ResourceAmountSymbol.GetIconAsset(nextTemplate.resourceRequired.type);
				ResourceLoader.Instance.LoadInto(progressCostIcon, costAsset);
			}

			if (progressBar != null) {
				progressBar.Title = nextLevel.ToString();
				progressBar.SetValue(current, needed);
			}

			PopulateUtil.Populate(progressAmountLabel, StringUtils.AddCommasToNumber(current) + "[ffab06]/" + needed.AddCommasToNumber());
		}

		activeTabs.SetActiveTab(0);

		long cooldownTimestamp = 0;
		if (passiveStatus.Donations != null) {
			AllianceProjectDonationTO alliProDonationTo = passiveStatus.Donations
				.Find(x => x.clide == Session.Instance.Profile.Clide);
			if (alliProDonationTo != null) {
				// The cooldown ends cooldownSeconds after the player's recorded timestamp,
				// converted to milliseconds: a timestamp of 1,000,000 with 600 seconds gives
				// 1,600,000. Without a donation by this player it stays 0, so the cooldown branch
				// below is never taken.
				cooldownTimestamp = alliProDonationTo.cooldownTimestamp + nextTemplate.cooldownSeconds * 1000L;
			}
		}

		if (donationLeaderboard != null) {
			donationLeaderboard.ManualPopulate(AllianceMap.Current.GetAlliance(), passiveStatus, null);
		}

		// During the cooldown the perks give way to a countdown, and the button becomes
		// pay-to-skip. Its price uses whole remaining seconds truncated by integer division
		// (90,500 ms gives 90 s); Update later reprices it with the seconds rounded up.
		if (now < cooldownTimestamp) {
			GameObjectUtils.SetActiveIfExists(progressPerksNode, false);
			GameObjectUtils.SetActiveIfExists(progressCountdownNode, true);

			DateTime targetTime = DateUtils.UnixTimeStampToDateTime(cooldownTimestamp);
			progressCountdown.SetTargetTime(targetTime);

			activeButton.SetText(Lang.Tran("allianceProject-payToSkip"));
			if (activeButtonResource != null) {
				int premiumRequired = TimeCost.GetCostForTime((int)((cooldownTimestamp - now) / 1000));
				activeButtonResource.Set(ResourceType.Premium, premiumRequired);
			}

			// Setting countdownTime both drives the per-frame repricing and makes
			// ActiveButtonClicked take the skip path.
			countdownTime = targetTime;
		} else {
			GameObjectUtils.SetActiveIfExists(progressPerksNode, true);
			GameObjectUtils.SetActiveIfExists(progressCountdownNode, false);

			PopulateUtil.Populate(progressPerksLabel, nextTemplate.GetProjectPerkString());

			if (activeButton != null) {
				activeButton.SetText(Lang.Tran("alliportal-donate"));
			}

			if (activeButtonResource != null && nextTemplate.resourceRequired != null) {
				// Ceiling division of the required amount into donationChunks parts: 1000 over 3
				// chunks gives (1000 + 2) / 3 = 334.
				int donationAmount = (nextTemplate.resourceRequired.amount + nextTemplate.donationChunks - 1) / nextTemplate.donationChunks;
				activeButtonResource.Set(nextTemplate.resourceRequired.type, donationAmount);
			}
		}
	}

	/// <summary>
	/// Runs every frame. When the cooldown reaches zero the menu is rebuilt; until then the skip
	/// price is recomputed from the rounded-up remaining seconds and written only when it changed.
	/// Once refreshTime passes, UpdateStatus runs again, and it clears the time or sets the next
	/// phase boundary.
	/// </summary>
	private void Update() {
		if (countdownTime != null) {
			DateTime now = Wolf.BasicServerTime.Instance.GetCurrentTime();
			TimeSpan timeRemaining = countdownTime.Value - now;

			float seconds = (float)timeRemaining.TotalSeconds;
			if (seconds <= 0) {
				UpdateStatus();
			} else {
				int roundedUpSeconds = Mathf.CeilToInt(seconds);
				int skipCost = TimeCost.GetCostForTime(roundedUpSeconds);

				if (activeButtonResource != null && activeButtonResource.Amount != skipCost) {
					activeButtonResource.Set(ResourceType.Premium, skipCost);
				}
			}
		}

		if (refreshTime != null) {
			DateTime now = Wolf.BasicServerTime.Instance.GetCurrentTime();
			if (now > refreshTime) {
				UpdateStatus();
			}
		}
	}

	/// <summary>
	/// Labels the countdown with the first phase boundary still ahead: start, then donation end,
	/// then end. After the end, or when live config has no such project, it shows the locked label
	/// with a target one year from local now, so the countdown does not run out while shown.
	/// </summary>
	public static void SetupTemporaryCountdown(Countdown countdown, string temporaryId) {
		TemporaryAllianceProject temporaryProject = Config.LiveConfig.GetTemporaryAllianceProjectById(temporaryId);
		if (temporaryProject != null) {
			ulong now = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
			if (now < temporaryProject.startTime) {
				countdown.SetFormatTran("temp-project-starts-in");
				countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)temporaryProject.startTime));
			} else if (now < temporaryProject.donationEndTime) {
				countdown.SetFormatTran("temp-project-donations-end-in");
				countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)temporaryProject.donationEndTime));
			} else if (now < temporaryProject.endTime) {
				countdown.SetFormatTran("temp-project-bonuses-active-for");
				countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)temporaryProject.endTime));
			} else {
				countdown.SetFormatTran("temp-project-locked");
				DateTime farFuture = DateTime.Now;
				farFuture = farFuture.AddYears(1);
				countdown.SetTargetTime(farFuture);
			}
		} else {
			countdown.SetFormatTran("temp-project-locked");
			DateTime farFuture = DateTime.Now;
			farFuture = farFuture.AddYears(1);
			countdown.SetTargetTime(farFuture);
		}
	}

	/// <summary>
	/// countdownTime is non-null only while the cooldown state is displayed.
	/// </summary>
	public void ActiveButtonClicked() {
		if (countdownTime != null) {
			PayToSkipCooldownClicked();
		} else {
			ContributeClicked();
		}
	}

	/// <summary>
	/// Charges exactly the type and amount the button currently shows, which Update keeps current.
	/// On a successful check it enqueues the skip command and refreshes the menu at once, without
	/// waiting for the command's completion callback, which only sends analytics.
	/// </summary>
	private void PayToSkipCooldownClicked() {
		if (activeButtonResource != null) {

			var template = projectStatus.Next.Template;
			var status = projectStatus.Next;
			Resource skipCost = ConfigUtils.CreateResource(activeButtonResource.Type, activeButtonResource.Amount);
			Requirements.Act(skipCost, (result => {
				if (!result.Success) {
					return;
				}

				// since stuff happens asynchronously
				// and this screen will have closed before
				// we receive a response from wolf
				// this screen's UI Update will throw a non-fatal exception
				// because it will operate on objects that have been destroyed.
				comms.PayToSkipAllianceProjectCooldownCommand.CreateAndEnqueue(template, skipCost, delegate() {
					if (this == null)
						return;
					Analytics.TrackEvent("ig.skip", new Dictionary<string, string> {
							{ "ig_item", template.id},
							{ "ig_item_quantity", "1"},
							{ "ig_currency_type_spend", skipCost.type.ToString() },
							{ "ig_currency_quantity_spend", skipCost.amount.ToString() },
							{ "ig_progress",  Convert.ToInt32(status.Progress*100.0f).ToString()},
							{ "ig_item_group", "project" }
						});
				});


				UpdateStatus();

			}));
		}
	}

	/// <summary>
	/// Donates one chunk of the next level's required resource. With mocked comms the spend and the
	/// donation are applied locally and no request is sent. When online, the donation is recorded
	/// locally and the menu refreshed before the request, and its last-donation timestamp is sent
	/// along. When offline, 0 is sent and the last callback shows the offline failure.
	/// </summary>
	private void ContributeClicked() {
		StoredResources profileResources = Session.Instance.Profile.Resources;
		AllianceProjectStatus Status = projectStatus.Next;
		AllianceProjectTemplate template = projectStatus.Next.Template;
		int donationAmount = template.DonationChunkAmount();
		Requirements.Act(ConfigUtils.CreateResource(template.resourceRequired.type, donationAmount), result => {
			if (!result.Success) {
				return;
			}

			AllianceProjectDonationTO resp = null;
			if (DeviceSettings.MockedComms) {
				profileResources.Spend(template.resourceRequired.type, donationAmount);
				resp = Status.AddMyDonation(donationAmount);
				UpdateStatus();
				return;
			} else if (Session.Instance.Network.IsOnline()) {
				resp = Status.AddMyDonation(donationAmount);
				UpdateStatus();
			}

			comms.ContributeToAllianceProjectCommand.Request(
				template,
				template.resourceRequired.type, donationAmount, resp != null ? resp.lastDonationTimestamp : 0,
				(WolfServiceResp wolfResponse) => {
					// The response can arrive after the menu has been destroyed; only the rebuild
					// is skipped then, and the analytics event is still sent.
					if (this) {
						UpdateStatus();
					}
					Analytics.TrackEvent("alliance.project.progress", new Dictionary<string, string> {
							{ "ig_item", template.id},
							{ "ig_item_group", "project" },
							{ "ig_progress",  Convert.ToInt32(Status.Progress * 100.0f).ToString()},
							{ "ig_item_currency_type", template.resourceRequired.type.ToString() },
							{ "ig_item_quantity", donationAmount.ToString() }
						});
				},
				() => { OfflineUtils.ShowDonationOfflineFail(); });

		});
	}

	public void DebugCompleteClicked() {
	}

	public void ShowLevels() {
		AllianceProjectStatus activeStatus = projectStatus.Current ?? projectStatus.Next;
		AllianceProjectTemplate curTemplate = activeStatus.Template;
		AllianceProjectLevelsDialog.Show(curTemplate.upgradePath.id);
	}

	/// <summary>
	/// Temporary projects open their alert dialog. Other projects close this menu and select the
	/// in-progress project on the alliance map.
	/// </summary>
	public void ShowProjectInProgress() {
		AllianceProjectStatus activeStatus = projectStatus.Current ?? projectStatus.Next;
		AllianceProjectTemplate curTemplate = activeStatus.Template;
		if (curTemplate.temporary) {
			TempAllianceProjectAlert.Show(curTemplate.temporaryAlertDialog, curTemplate.upgradePath.id);
		} else {
			Close();
			AllianceMapUI.Current.SelectInProgressProject();
		}
	}
}
