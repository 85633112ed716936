using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Wolf;
using com.torvinex.wolf.liveconfig;

public class PointsEventDialog : BaseDialog {
	[SerializeField] SATabbedUI tabs;
	[SerializeField] List<ButtonSymbol> tabButtons;
	[SerializeField] List<GameObject> tabContents;
	[SerializeField] UILabel descriptionLabel;

	PointsEvent pointsEvent;
	/// <summary>
	/// Indexed by the Tabs enum value, not by visible tab position; Detail and Progress both map to
	/// the progress page.
	/// </summary>
	string[] analyticsTabLookupSurivival = new string[] { 
		"Survival_leaderboard", 
		"Survival_rewards", 
		"Survival_members", 
		"Survival_progress", 
		"Survival_progress" 
	};

	List<int> tabIndexLookup = new List<int>();

	public override bool IsBlocking { get { return false; } }

	// Each enum value maps to a tab button and tab content
	public enum Tabs {
		Leaderboard,
		Rewards,
		Members,
		Detail,
		Progress
	};

	public static BaseDialog Show() {
		long timeStamp = BasicServerTime.Instance.GetCurrentTimeLongMs();
		PointsEvent pointsEvent = PointsEventExtension.GetVisibleLeaderboardOrTotaliserEvent(timeStamp);
		if (pointsEvent != null) {
			return ShowEvent(pointsEvent);
		}

		return null;
	}

	public static BaseDialog ShowEvent(PointsEvent eventData) {
		GameObject asset = ResourceLoader.Instance.Load(Config.Shared.uiConfig.totaliserDialog, false) as GameObject;
		if (asset != null) {
			PointsEventDialog dialog = RootUI.AddDialogPrefab<PointsEventDialog>(asset);
			if (dialog != null) {
				dialog.Setup(eventData);

				// Check if the survival tutorial should popup
				if (eventData.hasSurvivalContest) {
					ShowSurvivalTutorial();
				}

				return dialog;
			}
		}

		return null;
	}
	
	static void ShowSurvivalTutorial() {
		string key = "survival-contest-instructions";
		PlayerInfo info = Session.Instance.Profile.Info;
		// The switch is set before the tutorial shows, so it appears at most once per player even
		// when it is closed early.
		if (!info.HasSwitch(key)) {
			info.SetSwitch(key, true, true);
			
			// Show the dialog
			TutorialSlideDialog.ShowDialog("survival-contest-instruction");
		}
	}

	void Setup(PointsEvent eventData) {
		pointsEvent = eventData;

		tabs.TabChanged += HandleTabChanged;
		
		// Set dialog title
		if (Dialog) {
			string title = Lang.Tran(pointsEvent.eventName);

			if(pointsEvent.liveStatus == LiveStatus.Staging) {
				// Marks staging events in the title so they can't be mistaken for live ones.
				title = "<STAGING>" + title;
			}

			Dialog.Title = title;
		}

		// Tabs
		long timeStamp = BasicServerTime.Instance.GetCurrentTimeLongMs();
		// Tabs must exist before enabling and selection, since both look the tab buttons up in the
		// tab list.
		SetupTabs(timeStamp);
		UpdateTabsEnabled(timeStamp);
		SelectDefaultTab(timeStamp);

		// Update info label
		int numTabs = tabs.Tabs.Count;
		// The first added tab is always Progress or Detail, so one tab means there are no
		// leaderboard, rewards or members tabs.
		if(numTabs <= 1) {		// Note: Progress or Detail tab is always there, so use <= instead of == 0
			// No information tabs, just show the event description and hide the tab buttons
			for(int i = 0; i < numTabs; ++i) {
				ButtonSymbol tab = tabs.Tabs[i];
				GameObjectUtils.SetActiveIfExists(tab, false);
			}

			descriptionLabel.Populate(Lang.Tran(pointsEvent.eventDescription));
		}
		else {
			// Otherwise clear the descripiton label and populate tabs
			descriptionLabel.Populate(string.Empty);
		}
	
		StartCoroutine(RefreshIfRequired());
	}

	// Reset description, buttons and progress bar(as required)
	void Refresh(long timeStamp) {
		// Re-fetches by id so live config changes take effect; the dialog closes if the event was
		// removed.
		pointsEvent = Config.LiveConfig.GetPointsEventById(pointsEvent.id);
		if(pointsEvent == null) {
			Close();
			return;
		}
		
		UpdateTabsEnabled(timeStamp);

		// Pass to active tab for refresh
		GameObject go = tabs.TabContents[tabs.ActiveTabIndex];
		PointsEventDialogTab activeTab = go.GetComponent<PointsEventDialogTab>();
		if (activeTab != null) {
			activeTab.Refresh(pointsEvent, timeStamp);
		}
	}

	void OnDestroy() {
		tabs.TabChanged -= HandleTabChanged;
	}
	
	IEnumerator RefreshIfRequired() {
		string oldVersion = Config.LiveConfig.GetVersion();
		System.DateTime oldServerTime = BasicServerTime.Instance.GetCurrentTime();
		System.DateTime? nextChangeTime = pointsEvent.GetNextChangeTime(oldServerTime);

		// Wait at least a second and up to 10 seconds before checking for a change
		while (true) {
			float nextCheckDelay = 10f;
			if(nextChangeTime != null) {
				// Waits until the next state change. Example: a change 3.4 s away gives a 3.4 s
				// wait, 0.2 s away is raised to 1 s, and 45 s away is capped at 10 s.
				nextCheckDelay = (float)(nextChangeTime.Value - oldServerTime).TotalSeconds;
			}

			nextCheckDelay = Mathf.Clamp(nextCheckDelay, 1f, 10f);
			yield return new WaitForSeconds(nextCheckDelay);
			bool doRefresh = false;

			// Check live config version
			string newVersion = Config.LiveConfig.GetVersion();
			if (oldVersion != newVersion) {
				doRefresh = true;
			}

			// Check server time
			System.DateTime newServerTime = BasicServerTime.Instance.GetCurrentTime();
			// The next change time advances only after it has passed, so each state boundary
			// causes one refresh.
			if (nextChangeTime != null && newServerTime > nextChangeTime.Value) {
				nextChangeTime = pointsEvent.GetNextChangeTime(newServerTime);
				doRefresh = true;
			}

			if (doRefresh) {
				// Refresh takes milliseconds, matching GetCurrentTimeLongMs used elsewhere.
				long newServerTimeLong = DateUtils.DateTimeToUnixMSTimestamp(newServerTime);
				Refresh(newServerTimeLong);
			}

			oldServerTime = newServerTime;
			oldVersion = newVersion;
		}
	}

	// Called when dialog window is shown
	protected override void OnEnable() {
		base.OnEnable();

		if (pointsEvent != null) {
			// Re-enabling after Setup refreshes at once so a dialog that was hidden doesn't show
			// stale state.
			long currentTime = BasicServerTime.Instance.GetCurrentTimeLongMs();
			Refresh(currentTime);
		}
	}

	// Initialise tabs in logical order
	void SetupTabs(long timeStamp) {
		tabs.ClearAllTabs();
		tabIndexLookup = new List<int>();

		// Ensure all tab buttons and contents are initially hidden: this is better than trying to 
		// remove or destroy them one by one since Editor has GameObjects for them already created
		foreach(ButtonSymbol button in tabButtons) {
			button.gameObject.SetActive(false);
		}

		foreach(GameObject go in tabContents) {
			go.SetActive(false);
		}

		// Kingdom totaliser events show progress only to players in a kingdom; otherwise Detail is
		// the first tab.
		if(pointsEvent.hasTotaliser && (pointsEvent.eventType != LeaderboardEventType.Kingdom || Session.Instance.Profile.Alliance != null)) {
			// Active points event, default to progress bar
			AddTab(Tabs.Progress, timeStamp);
		}
		else {
			AddTab(Tabs.Detail, timeStamp);
		}
		
		if(pointsEvent.hasLeaderboard) {
			AddTab(Tabs.Leaderboard, timeStamp);
			AddTab(Tabs.Rewards, timeStamp);
		}
		
		if(pointsEvent.eventType == LeaderboardEventType.Kingdom) {
			if(pointsEvent.hasLeaderboard || pointsEvent.hasTotaliser) {
				AddTab(Tabs.Members, timeStamp);
			}
		}
		
		tabs.ResizeTabsToFit();

	}

	// Refresh button availability based on state e.g active, join kingdom etc.
	void UpdateTabsEnabled(long timeStamp) {
		bool started = pointsEvent.IsStarted(timeStamp);
		bool hasAlliance = (Session.Instance.Profile.Alliance != null);

		// Update available buttons first
		SetTabEnabled(Tabs.Leaderboard, started);
		SetTabEnabled(Tabs.Members, started && hasAlliance);

		// After updating choices, re-select the active button to prevent being choices 
		// becoming de-selected after updating the interactable flag.
		tabs.SetActiveTab(tabs.ActiveTabIndex);
		
		// This is placed after the 'Refresh' and SetTab* methods to prevent the tab buttons changing states 
		// when opening/re-opening the dialog.
		ButtonSymbol activeTab = tabs.ActiveTab;
		if (activeTab != null) {
			activeTab.DisableUsingPressedState();
		}
	}

	void AddTab(Tabs tab, long timeStamp) {
		ButtonSymbol tabButton;
		GameObject content;
		
		// Activate relevant button
		if (GetTab(tab, out tabButton, out content)) {
			tabButton.gameObject.SetActive(true);
			tabs.AddTab(tabButton, content);
			// Records the enum value for each visible position so analytics can map a tab index
			// back to its enum.
			tabIndexLookup.Add((int)tab);

			PointsEventDialogTab dialogTab = content.GetComponent<PointsEventDialogTab>();
			if (dialogTab != null) {
				dialogTab.Populate(this, pointsEvent, timeStamp);
			}
		}
	}
	
	bool GetTab(Tabs tab, out ButtonSymbol button, out GameObject content) {
		button = null;
		content = null;
		
		int i = (int)tab;
		// Missing list entries or null references make the tab unavailable rather than throwing.
		if (tabButtons.Count > i && tabContents.Count > i) {
			button = tabButtons[i];
			content = tabContents[i];

			return ((button != null) && (content != null));
		}

		return false;
	}
	
	void SetTabEnabled(Tabs tab, bool enabled) {
		int i = (int)tab;
		if (tabButtons.Count > i) {
			ButtonSymbol button = tabButtons[i];
			if (button != null) {
				button.Enabled = enabled;
			}
		}
	}
	
	void SelectDefaultTab(long timeStamp) {
		if (pointsEvent.hasTotaliser) {
			if (pointsEvent.IsStarted(timeStamp)) {
				PointsEventButton.SetPointsEventSeen(pointsEvent);
			}
	
			// Try select the totaliser first, but if we can't, then select the 'Details' page
			if(!SelectTab(Tabs.Progress)) {
				SelectTab(Tabs.Detail);
			}
		}
		else {
			// Select detail tab when event not started, eg pre or post active, or is a survival event
			if (!pointsEvent.IsStarted(timeStamp) || pointsEvent.hasSurvivalContest) {
				SelectTab(Tabs.Detail);
			}
			else {
				// If the event has been seen, but not newly viewed, jump straight 
				// to the leaderboard, else select the details page
				bool hasBeenSeen = PointsEventButton.HasPointsEventBeenSeen(pointsEvent);
				PointsEventButton.SetPointsEventSeen(pointsEvent);

				if (pointsEvent.IsActive(timeStamp) && hasBeenSeen) {
					SelectTab(Tabs.Leaderboard);
				} else {
					SelectTab(Tabs.Detail);
				}
			}
		}
	}
	
	bool SelectTab(Tabs tab) {
		ButtonSymbol tabButton;
		GameObject content;
		if (GetTab(tab, out tabButton, out content)) {
			int index = tabs.Tabs.IndexOf(tabButton);
			if (index >= 0) {
				SelectTabIndex(index);
				return true;
			}
		}
		
		return false;
	}

	void SelectTabIndex(int index) {
		tabs.SetActiveTab(index);
	}
	
	void HandleTabChanged(int index) {
		long timeStamp = BasicServerTime.Instance.GetCurrentTimeLongMs();
		UpdateTabsEnabled(timeStamp);

		LogAnalytics(index);
	}
	
	void LogAnalytics(int index) {
		string tab = null;
		
		if (pointsEvent.hasSurvivalContest) {
			// Analytics is only sent for survival events; out-of-range indexes send nothing.
			if (index >= 0 && index < tabIndexLookup.Count) {
				int tabType = tabIndexLookup[index];
				if (tabType >= 0 && tabType < analyticsTabLookupSurivival.Length) {
					tab = analyticsTabLookupSurivival[tabType];
				}
			}
		}

		if (tab != null) { 
			Dictionary<string, string> data = new Dictionary<string, string>();
			data["app_funnel_page"] = tab;
			Analytics.TrackEvent("app.view", data);
		}
	}
}
