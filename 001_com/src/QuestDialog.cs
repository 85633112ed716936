/*
 * Builds a quest dialog whose category tabs each map to a refresh method that fills one of two
 * pooled grids with quest items. Awake builds the tab-to-refresh map, and Start hooks tab changes
 * to Refresh, hides the timed tab when the weekly flag is off, and selects the tab set by
 * ShowSuggested or ShowWeekly, or else the default tab. Claim buttons complete a quest and then
 * redraw the active tab, while the rooster badges show how many available and timed quests can be
 * completed. If the achievements UI was opened while signed in, regaining focus starts a short
 * delayed check for a sign-out made outside the game.
 */
using com.torvinex.wolf.config;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class QuestDialog : BaseDialog
{
    /// <summary>
    /// The vertical grid shows available, suggested and completed quests, and the horizontal grid
    /// shows only timed quests, so each refresh turns one root on and the other off.
    /// </summary>
    [SerializeField]
    private GameObject verticalGridRoot;
    [SerializeField]
    private GameObject horizontalGridRoot;
    [SerializeField]
    private SAPooledUITable verticalGrid;
    [SerializeField]
    private SAPooledUITable horizontalGrid;
    [SerializeField]
    private SATabbedUI categoryTabRoot;

    /// <summary>
    /// Every tab in this array refreshes with RefreshAvailableQuests, and the tab's GameObject name
    /// acts as the tag filter in IsAvailableQuestVisible.
    /// </summary>
    [SerializeField]
    private ButtonSymbol[] availableQuestTabs;
    /// <summary>
    /// These badges start at zero in Start, and UpdateRoosters sets them to counts of completable
    /// quests.
    /// </summary>
    [SerializeField]
    private RoosterSymbol availableQuestRooster;
    [SerializeField]
    private ButtonSymbol completedQuestTab;
    [SerializeField]
    private ButtonSymbol suggestedQuestTab;
    [SerializeField]
    private ButtonSymbol timedQuestTab;
    [SerializeField]
    private RoosterSymbol availableTimedRooster;
    [SerializeField]
    private ButtonSymbol defaultQuestTab;
    [SerializeField]
    private ButtonSymbol achievementsButton;
    [SerializeField]
    private UISprite achievementIcon;

    [SerializeField]
    private TimedQuestItem timedQuestPrefab;

    /// <summary>
    /// This placeholder is shown only when no timed quest is active at the current server time.
    /// </summary>
    [SerializeField]
    private GameObject noTimedQuestsRoot;

    /// <summary>
    /// This is read once in Awake. It decides whether the timed tab gets a refresh action and
    /// whether Start removes that tab.
    /// </summary>
    bool showTimedQuests = false;

    /// <summary>
    /// ShowSuggested and ShowWeekly set this after the dialog is created. Start uses it once and
    /// then clears it.
    /// </summary>
    private ButtonSymbol deeplinkTab;
    private QuestItem availableQuestItem;
    private QuestItem completedQuestItem;
    /// <summary>
    /// Tabs missing from this map, such as the timed tab when the flag is off, make Refresh do
    /// nothing.
    /// </summary>
    private Dictionary<ButtonSymbol, Action> refreshActions;
    /// <summary>
    /// The achievements callback sets this, and OnApplicationFocus clears it, so each opening of
    /// that UI triggers at most one sign-out check.
    /// </summary>
    private bool wasSignedInBeforeShowingAchievementsUI;
    private Coroutine signoutCheckCoroutine;

	public static QuestDialog Show()
	{
		QuestDialog questUI = (RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(Config.Shared.uiConfig.questDialog, false) as GameObject)).GetComponent<QuestDialog>();
		return questUI;
	}

    public static QuestDialog ShowSuggested()
    {
        QuestDialog questUI = Show();
        questUI.deeplinkTab = questUI.suggestedQuestTab;
        return questUI;
    }

    /// <summary>
    /// Without the weeklyQuests flag no deeplink is set, and Start falls back to the default tab.
    /// </summary>
    public static QuestDialog ShowWeekly()
    {
        QuestDialog questUI = Show();

        if (FeatureFlags.CheckFlag("weeklyQuests", false))
        {
            questUI.deeplinkTab = questUI.timedQuestTab;
        }

        return questUI;
    }

    /// <summary>
    /// A quest is visible if the active tab is not one of the available tabs (IndexOf returns -1),
    /// if the tab's name equals the quest's tag, or if the tab is named "available". For example, a
    /// tab named like a quest's tag shows only quests with that tag.
    /// </summary>
    private bool IsAvailableQuestVisible(QuestTemplate questTO)
    {
        int activeTabIndex = Array.IndexOf(availableQuestTabs, categoryTabRoot.ActiveTab);

        return (activeTabIndex < 0) || 
                (categoryTabRoot.ActiveTab.name == questTO.tag) || 
                    (categoryTabRoot.ActiveTab.name == "available");
    }

    public static bool debugShowAllMode = false;

    void Awake()
    {
        showTimedQuests = FeatureFlags.CheckFlag("weeklyQuests", false);

        availableQuestItem = (ResourceLoader.Instance.Load(Config.Shared.uiConfig.questAvailableItem, false) as GameObject).GetComponent<QuestItem>();
        completedQuestItem = (ResourceLoader.Instance.Load(Config.Shared.uiConfig.questCompleteItem, false) as GameObject).GetComponent<QuestItem>();

        refreshActions = new Dictionary<ButtonSymbol, Action>();
        refreshActions.Add(completedQuestTab, RefreshCompletedQuests);
        if(showTimedQuests)
        {
            refreshActions.Add(timedQuestTab, RefreshWeeklyQuests);
        }
        refreshActions.Add(suggestedQuestTab, RefreshSuggestedQuests);
        // Dictionary.Add throws ArgumentException if a tab appears twice here or is also one of
        // the tabs registered above.
        Array.ForEach(availableQuestTabs, tab => refreshActions.Add(tab, RefreshAvailableQuests));
    }

    /// <summary>
    /// Refresh checks for a null active tab, so an enable before any tab is selected draws nothing,
    /// while a later re-enable redraws the current tab.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        Refresh();
    }

    protected override void Start()
    {
        base.Start();

        if(availableQuestRooster != null) {
            availableQuestRooster.Refresh(0);
        }

        if (availableTimedRooster != null)
        {
            availableTimedRooster.Refresh(0);
        }

        categoryTabRoot.TabChanged += (index) =>
        {
            Refresh();
        };

        // The timed tab is removed from Tabs before SetActiveTab below, so it can't be the
        // fallback Tabs[0]. The completed tab is then moved into the timed tab's slot.
        if (!showTimedQuests && timedQuestTab != null)
        {
            categoryTabRoot.Tabs.Remove(timedQuestTab);

            timedQuestTab.gameObject.SetActive(false);
            if(completedQuestTab != null)
            {
                completedQuestTab.gameObject.transform.localPosition = timedQuestTab.gameObject.transform.localPosition;
            }
        }

        // The deeplinked tab is used first, then the default tab, then the first remaining tab.
        categoryTabRoot.SetActiveTab(deeplinkTab ?? defaultQuestTab ?? categoryTabRoot.Tabs[0]);
        deeplinkTab = null;

        // The button is enabled only when WolfSocial reports that the achievements UI can be
        // shown.
        if (achievementsButton)
        {
            achievementsButton.Enabled = WolfSocial.CanShowAchievementsUI();
            wasSignedInBeforeShowingAchievementsUI = false;
            achievementsButton.ResetOnClick((ButtonSymbol button) =>
                {
                    WolfSocial.ShowAchievementsUI((bool wasSignedIn) =>
                        {
                            // Save off whether the user was signed in to the external
                            // leaderboard service before showing the UI - this will allow us to
                            // detect if the user signed out while the external UI was open.
                            wasSignedInBeforeShowingAchievementsUI = wasSignedIn;
                        });
                });
        }

        if(achievementIcon)
        {
            // The icon is shown with the "googleplay" sprite only on Android and is hidden on
            // every other platform.
            if(Application.platform == RuntimePlatform.Android)
            {
                achievementIcon.spriteName = "googleplay";
            }
            else
            {
                achievementIcon.gameObject.SetActive(false);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        // A pending sign-out check is stopped so it can't run after the dialog closes.
        if(signoutCheckCoroutine != null)
        {
            StopCoroutine(signoutCheckCoroutine);
            signoutCheckCoroutine = null;
        }
    }
    
    private void StartSignoutCheck()
    {
        // Any earlier check is stopped first, so at most one check coroutine runs at a time.
        this.StopSignoutCheck();
        this.signoutCheckCoroutine = StartCoroutine(this.CheckForSignout());
    }

    private void StopSignoutCheck()
    {
        if(this.signoutCheckCoroutine != null)
        {
            StopCoroutine(this.signoutCheckCoroutine);
            this.signoutCheckCoroutine = null;
        }
    }

    /// <summary>
    /// After half a second, an empty Google Play ID or an unauthenticated Play Games instance is
    /// treated as a sign-out. WolfSocial is told, and the flag is cleared.
    /// </summary>
    private IEnumerator CheckForSignout()
    {
        yield return new WaitForSeconds(0.5f);
        string googlePlayID = WolfSocial.GetGooglePlayId();
        bool isAuthenticated = GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();

        if(string.IsNullOrEmpty(googlePlayID) || !isAuthenticated)
        {
            WolfSocial.HasLoggedOutOfGoogleExternally();
            wasSignedInBeforeShowingAchievementsUI = false;
        }
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        // This runs only when focus comes back after the achievements UI was opened by a signed-in
        // user. Clearing the flag stops repeated checks on later focus changes.
        if(hasFocus && wasSignedInBeforeShowingAchievementsUI)
        {
            StartSignoutCheck();
            wasSignedInBeforeShowingAchievementsUI = false;
        }
    }

    private void Refresh()
    {
        if(refreshActions != null && categoryTabRoot.ActiveTab != null)
        {
            Action refreshAction;
            if(refreshActions.TryGetValue(categoryTabRoot.ActiveTab, out refreshAction))
            {
                refreshAction();
            }
        }
    }

    private IList<QuestTemplate> GetAvailableQuests()
    {
        // Debug mode lists every configured quest. Otherwise only the session's suggested quests
        // are listed.
        return debugShowAllMode
            ? Config.Shared.quests.Cast<QuestTemplate>().ToList()
            : Session.Instance.Quests.GetSuggestedQuests(false);
    }

    /// <summary>
    /// Only TimedQuest entries whose window holds the current server time in Unix milliseconds are
    /// kept. The start is inclusive and the end exclusive: with start 1000 and end 2000, 1000 is
    /// kept and 2000 is not. The result is sorted by ascending difficulty.
    /// </summary>
    private IList<QuestTemplate> GetTimedQuestsForCurrentTime()
    {
        List<QuestTemplate> timedQuests = new List<QuestTemplate>();
        if (Config.Shared.quests != null)
        {
            for(int i = 0; i < Config.Shared.quests.Length; i++)
            {
                if(Config.Shared.quests[i] is TimedQuest)
                {
                    TimedQuest timedQuest = Config.Shared.quests[i] as TimedQuest;

                    long now = DateUtils.DateTimeToUnixMSTimestamp(Wolf.BasicServerTime.Instance.GetCurrentTime());

                    if (now >= (long)timedQuest.startTime && now < (long)timedQuest.endTime)
                    {
                        timedQuests.Add(timedQuest);
                    }
                }
            }
        }

        timedQuests.Sort((a, b) =>
        {
            return (int)(((TimedQuest)a).difficulty - ((TimedQuest)b).difficulty);
        });

        return timedQuests;
    }

    private void RefreshAvailableQuests()
    {
        var availableQuests = GetAvailableQuests();
        // The grid shows only the quests that pass the tab filter, but the badge below counts the
        // whole unfiltered list.
        var visibleQuests = availableQuests.Where(IsAvailableQuestVisible).ToList();
        GameObjectUtils.SetActiveIfExists(horizontalGridRoot, false);
        GameObjectUtils.SetActiveIfExists(verticalGridRoot, true);
        verticalGrid.Populate(availableQuestItem, visibleQuests, (item, quest) =>
        {
            item.OnShowMeClicked = ConfigUtils.ShowQuest;
            item.OnClaimClicked = CompleteQuest;
            item.Setup(quest);
        });

        // Passing null for the timed list makes UpdateRoosters compute it, so both badges stay
        // current from this tab too.
        UpdateRoosters(availableQuests, null);
    }

    private void RefreshSuggestedQuests()
    {
        IList<QuestTemplate> suggestedQuests = Session.Instance.Quests.GetSuggestedQuests(false);
        int maximumSuggestedQuests = Config.Shared.uiConfig.maximumSuggestedQuests;
        // The last entries are dropped until the list fits the configured maximum. For example, 7
        // suggestions with a maximum of 5 leave the first 5.
        while(suggestedQuests.Count > maximumSuggestedQuests)
        {
            suggestedQuests.RemoveAt(suggestedQuests.Count-1);
        }
        GameObjectUtils.SetActiveIfExists(horizontalGridRoot, false);
        GameObjectUtils.SetActiveIfExists(verticalGridRoot, true);
        verticalGrid.Populate(availableQuestItem, suggestedQuests, (item, quest) =>
        {
            item.OnShowMeClicked = ConfigUtils.ShowQuest;
            item.OnClaimClicked = CompleteQuest;
            item.Setup(quest);
        });
    }

    /// <summary>
    /// Each quest's status is fetched by id, and only statuses that report CanComplete are counted.
    /// </summary>
    private int GetCompleteCount(IList<QuestTemplate> quests)
    {
        int count = 0;
        foreach(QuestTemplate quest in quests)
        {
            QuestStatus questStatus = Session.Instance.Quests.GetQuestStatus(quest.id);
            bool complete = questStatus.CanComplete();
            if(complete) count++;
        }
        return count;
    }

    private void UpdateRoosters(IList<QuestTemplate> availableQuests, IList<QuestTemplate> timedQuests)
    {
        // A null argument means the caller didn't compute that list, so it is fetched here, and
        // both badges are updated on every call.
        if(availableQuests == null) availableQuests = GetAvailableQuests();
        if(timedQuests == null) timedQuests = GetTimedQuestsForCurrentTime();

        int count = GetCompleteCount(availableQuests);
        if(availableQuestRooster != null) {
            availableQuestRooster.Refresh(count);
        }

        count = GetCompleteCount(timedQuests);
        if (availableTimedRooster != null)
        {
            availableTimedRooster.Refresh(count);
        }
    }

    private void RefreshWeeklyQuests()
    {
        GameObjectUtils.SetActiveIfExists(horizontalGridRoot, true);
        GameObjectUtils.SetActiveIfExists(verticalGridRoot, false);

        IList<QuestTemplate> weeklyQuests = GetTimedQuestsForCurrentTime();

        if (horizontalGrid != null)
        {
            horizontalGrid.Populate(timedQuestPrefab, weeklyQuests, (item, quest) =>
            {
                item.OnShowMeClicked = ConfigUtils.ShowQuest;
                item.OnClaimClicked = CompleteQuest;
                item.Setup(quest);
            });
        }

        if (noTimedQuestsRoot != null)
        {
            // The placeholder is active exactly when the filtered timed list is empty.
            noTimedQuestsRoot.SetActive(weeklyQuests.Count == 0);
        }

        UpdateRoosters(null, weeklyQuests);
    }

    private void RefreshCompletedQuests()
    {
        UserQuests quests = Session.Instance.Quests;
        // All visible quests are copied into a new list, and those not completed are removed,
        // leaving only finished quests.
        var completedQuests = new List<QuestTemplate>(quests.FindAllVisibleQuests());
        completedQuests.RemoveAll(a => !quests.IsQuestCompleted(a));
        GameObjectUtils.SetActiveIfExists(horizontalGridRoot, false);
        GameObjectUtils.SetActiveIfExists(verticalGridRoot, true);
        verticalGrid.Populate(completedQuestItem, completedQuests, (item, quest) =>
        {
            // Completed items get no show-me or claim handlers and are only set up for display.
            item.Setup(quest);
        });
    }

    private void CompleteQuest(QuestTemplate to)
    {
        QuestStatus status = Session.Instance.Quests.GetQuestStatus(to.id);
        // The quest completes only if it has a status, isn't already completed and can be
        // completed. The tab is redrawn in every case, so the claimed item and the badges update.
        if(status != null && !status.IsCompleted() && status.CanComplete())
        {
            status.Complete();
        }
        Refresh();
    }

    public override bool IsBlocking
    {
        get { return false; }
    }
}
