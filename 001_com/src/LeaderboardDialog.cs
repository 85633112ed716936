/*
 * A tabbed leaderboard dialog. Show creates it from the configured prefab. Awake gathers every
 * BaseLeaderboardLoader among the children, keyed by concrete type, and subscribes to their Loaded
 * and Failed events to drive the status label. Start enables each tab according to its loader's
 * FeatureEnabled flag and opens the first tab. Callers then choose a tab with SetLeaderboard or
 * supply alliance members with SetMembersLeaderboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public class LeaderboardDialog : BaseDialog
{
    protected const int RequestCount = 30;
    protected const int NextRequestOffset = 5;

    public SATabbedUI Tabs;

    public SAPooledUITable Table;

    public LeaderboardItem LeaderboardItemPrefab;

    public LeaderboardItem MemberItemPrefab;

    public UILabel screenMessage;

    private Dictionary<Type, BaseLeaderboardLoader> loaders;

    public static LeaderboardDialog Show()
    {
        var diaObj = RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(Config.Shared.uiConfig.leaderboardDialog));
        return diaObj.GetComponent<LeaderboardDialog>();
    }

    private void Awake()
    {
        // ToDictionary throws if two children share a concrete type, so there can be at most one
        // loader per type.
        loaders = GetComponentsInChildren<BaseLeaderboardLoader>().ToDictionary(l => l.GetType(), l => l);
        foreach (var loader in loaders)
        {
            loader.Value.Failed += OnFailed;
            loader.Value.Loaded += OnLoaded;
        }
    }

    protected override void Start()
    {
        base.Start();
        for (var i = 0; i < Tabs.Tabs.Count ; ++i)
        {
            var tab = Tabs.Tabs[i];
            // A tab with no matching content, or with content lacking a loader, keeps its current
            // Enabled state.
            var tabContent = i < Tabs.TabContents.Count ? Tabs.TabContents[i] : null;
            if (tabContent)
            {
                var leaderboardLoader = tabContent.GetComponent<BaseLeaderboardLoader>();
                if (leaderboardLoader && tab)
                {
                    tab.Enabled = leaderboardLoader.FeatureEnabled;
                }

            }
        }

        Tabs.SetActiveTab(0);
    }

    public void SetMembersLeaderboard(List<AllianceMember> members, Action<LeaderboardItem> itemCallback = null)
    {
        // The indexer throws KeyNotFoundException if no MemberLeaderboardLoader child exists.
        var locader = (MemberLeaderboardLoader) loaders[typeof (MemberLeaderboardLoader)];
        locader.Members = members;
        locader.OnItemClicked = itemCallback;
    }

    public void SetTabsVisibile(bool state)
    {
        Tabs.gameObject.SetActive(state);
    }

    public void SetLeaderboard<T>(Func<T, bool> predicate = null) where T: BaseLeaderboardLoader 
    {
        // Opens the first tab whose content carries a T that passes the predicate. A null
        // predicate accepts any T.
        Tabs.SetActiveTab(Tabs.TabContents.FindIndex(tc =>
        {
            var ll = tc.GetComponent<T>();
            return ll != null && (predicate == null || predicate(ll));
        }));
    }

    void OnLoading()
    {
        PopulateUtil.Activate(screenMessage, Lang.Tran("loading"));
    }

    private void OnLoaded()
    {
        PopulateUtil.Activate(screenMessage, string.Empty);
    }

    private void OnFailed()
    {
        // Clears the rows so stale entries do not show next to the offline message.
        Table.RemoveAll();

        PopulateUtil.Activate(screenMessage, Lang.Tran("offline"));
    }
}
