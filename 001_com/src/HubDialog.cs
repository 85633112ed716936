/*
 * A non-blocking hub dialog whose buttons open other dialogs and whose badges and countdown
 * reflect the current profile. Start decides once which buttons are visible, from feature flags,
 * guardian mode and personal tournament state, then attaches a count formula to each rooster
 * symbol and sets the daily reward countdown. OnEnable re-runs the rooster refresh and the
 * countdown each time the dialog becomes active again. The count formulas read
 * Session.Instance.Profile only when they are evaluated, not when they are attached.
 */
using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

using Fabric.UI;
using JetBrains.Annotations;
using UnityEngine;
using Wolf;

public class HubDialog : BaseDialog {

	[SerializeField] private GameObject eliteModeButton;
	[SerializeField] private GameObject personalTournamentButton;
	[SerializeField] private GameObject titanTrialButton;
	public RoosterSymbol QuestRooster;
	public RoosterSymbol LogRooster;
	public RoosterSymbol InventoryRooster;
	public RoosterSymbol AncientRooster;
	public RoosterSymbol TitanTrialRooster;
	[SerializeField] private GameObject dailyRewardButton;
	[SerializeField] private Countdown dailyRewardCountdown;
	[SerializeField] private GameObject promoCodeButton;
	[SerializeField] private GameObject relicsButton;
	[SerializeField] private GameObject relicsComingSoonRoot;
	[SerializeField] private GameObject giftingRoot;

	//property overrides
	public override bool IsBlocking => false;

	//public methods

	[UsedImplicitly]
	public static HubDialog Show() =>
		RootUI.AddDialogPrefab<HubDialog>(ResourceLoader.Instance.Load(Config.Shared.uiConfig.hubDialog, false));

	protected override void Start() {
		base.Start();

		if (eliteModeButton)
			eliteModeButton.SetActive(UserGuardianMode.Enabled);

		// The tournament button is hidden only when the contest is not waiting, active or in its
		// post phase and has no available contest; otherwise it keeps its prefab state.
		if(personalTournamentButton) {
			var contest = UserProfile.Current.Contests.PersonalTournament;

			if(!contest.IsWaitingActiveOrPost() && contest.FindAvailableContest() == null)
				personalTournamentButton.SetActive(false);
		}
		SetUpRoosters();
		UpdateDailyRewardCountdown();

		if (dailyRewardButton) dailyRewardButton.SetActive(FeatureFlags.CheckFlag("dailyRewards"));

		if (promoCodeButton) promoCodeButton.SetActive(FeatureFlags.CheckFlag("promoCodes"));

		if (giftingRoot) giftingRoot.SetActive(FeatureFlags.CheckFlag("gifting"));

		// With relics off, the ButtonSymbol is disabled and the button hidden, and the coming-soon
		// root is shown in its place. The coming-soon root is only toggled when relicsButton is
		// assigned.
		if (relicsButton != null) {
			bool relicsEnabled = FeatureFlags.CheckFlag("relicWars");

			var relicsButtonSymbol = relicsButton.GetComponent<ButtonSymbol>();
			if (relicsButtonSymbol != null) {
				relicsButtonSymbol.enabled = relicsEnabled;
			}

			relicsButton.SetActiveIfExists(relicsEnabled);
			relicsComingSoonRoot.SetActiveIfExists(!relicsEnabled);
		}

		if (titanTrialButton)
			titanTrialButton.SetActive(FeatureFlags.CheckFlag("titanTrials"));
	}

	protected override void OnEnable() {
		base.OnEnable();

		// Unity calls OnEnable before Start on first activation, so this first refresh runs before
		// SetUpRoosters has attached any formulas.
		RefreshRoosters();
		UpdateDailyRewardCountdown();
	}

	public void OpenSettings() => SettingsDialog.Show();

	public void OpenInventory() => InventoryDialogNew.OpenInventory();

	public void OpenElite() => UserProfile.Current.GuardianMode.ShowMainDialog();

	public void OpenPersonalTournament() => Session.Instance.Contests.PersonalTournament.ShowMainDialog(null);

	public void OpenBattleHistory() => BattleLogDialog.Show();

	public void OpenTitanCollection() {
		// Without a Session the click does nothing; otherwise the titan collection dialog is
		// requested through a UI event instead of being opened directly.
		if (Session.HasInstance) {
			var dialog = new OnShowDialog(Config.Shared.uiConfig.titanCollectionDialog);
			Session.Instance.UiEvents.Fire(dialog);
		}
	}

	public void ContactUsClicked() => ContactUsDialog.Show();

	public void RelicWarsClicked() => RelicUtils.OpenRelicsDialog();

	public void OpenQuests() => QuestDialog.Show();

	public void OpenTitanTrials() => TitanTrialsDialog.Show();

	public void OpenGifting() {
		var dialog = Config.Shared.uiConfig.giftPlayerSelectDialog;
		// Nothing happens if the config has no gift dialog or if its prefab fails to load.
		if (dialog != null) {
			var prefab = ResourceLoader.Instance.Load(dialog);
			if (prefab != null)
				RootUI.AddDialogPrefab<SearchPlayerDialog>(prefab);
		}
	}

	public void EditModeClicked() {
		if(TileWorld.Primary == null)
			return;

		var editor = TileWorld.Primary.Editor;
		if(editor != null) {
			// Closing every dialog also closes this hub before edit mode starts. Nothing happens
			// at all unless both a primary world and its editor exist.
			RootUI.Instance.CloseAllDialogs();
			editor.StartEditMode();
		}
	}

	public void DailyRewardClicked() => DailyRewardDialog.Show();

	//private methods

	private void RefreshRoosters() {
		RefreshRooster(LogRooster);
		RefreshRooster(InventoryRooster);
		RefreshRooster(QuestRooster);
		RefreshRooster(AncientRooster);
	}

	private void RefreshRooster(RoosterSymbol rooster) {
		if(rooster != null) {
			rooster.Refresh();
		}
	}

	private void SetUpRoosters() {
		SetUpRooster(LogRooster, GetLogRoosterCount);
		SetUpRooster(InventoryRooster, GetInventoryRoosterCount);
		SetUpRooster(QuestRooster, GetQuestRoosterCount);
		SetUpRooster(AncientRooster, GetAncientRoosterCount);
		SetUpRooster(TitanTrialRooster, GetTitanTrialRoosterCount);
	}

	private void SetUpRooster(RoosterSymbol rooster, RoosterDelegate formula) {
		if(rooster != null) {
			rooster.SetRoosterFormula(formula);
		}
	}

	private int GetInventoryRoosterCount() => Session.Instance.Profile.Inventory.GetRoosterCount();

	private int GetLogRoosterCount() {
		var profile = Session.Instance.Profile;
		// Only defences that have a recording with at least one input and no campaignId are
		// counted.
		var history = profile.Records.RecentDefences;
		//filter out tele history results that don't have a recording in it
		history = history.FindAll(b => b.replay != null && b.replay.inputs != null && b.replay.inputs.Length > 0 && string.IsNullOrEmpty(b.campaignId));
		int count = 0;
		DateTime logViewTime = RoosterUtils.GetRoosterValueAsTime(RoosterType.LogViewTime);
		// The last view time is converted to Unix milliseconds so it can be compared with each
		// result's timestamp.
		long logViewms = DateUtils.DateTimeToUnixMSTimestamp(logViewTime);
		//count the results newer than logViewTime
		foreach (var battleResult in history) {
			// The comparison is strict: with a view time of 1,000,000 ms, timestamps of 999,000,
			// 1,000,000 and 1,000,500 give a count of 1.
			if ((long)battleResult.timestamp > logViewms)
				count++;
		}

		return count;
	}

	private int GetQuestRoosterCount() {
		return Session.Instance.Profile.Quests.GetNumberOfClaimableQuests();
	}

	private int GetAncientRoosterCount() {
		var profile = Session.Instance.Profile;
		// The count is the number of titans for which the upgrade check passes at this moment.
		List<TitanTemplate> titansToUpgrade = profile.Titans.FindTitansAvailable(x => TitanUtils.IsTitanUpgradeableRightNow(profile, x));

		return titansToUpgrade.Count;
	}

	private int GetTitanTrialRoosterCount() {
		return Session.Instance.Profile.Quests.GetNumClaimableTitanTrials();
	}

	private void UpdateDailyRewardCountdown() {
		if (dailyRewardCountdown != null) {
			var targetTime = DailyRewardDialog.GetNextRewardTime();
			dailyRewardCountdown.SetTargetTime(targetTime);
		}
	}

}
