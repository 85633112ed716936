/*
 * Dialog that hosts several leaderboard loaders and shows at most one at a time. Awake gathers the
 * loaders, from child components if none are assigned, and hooks each one's Loaded and Failed
 * events to the status message. Setup maps a dashboard config's type to a loader class and passes
 * it to SetLeaderboard. SetLeaderboard shows the loading text, activates the matching loader,
 * hides the others and shows the search button only if that loader supports search.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class SingleLeaderboardDialog : BaseDialog
{
    protected const int RequestCount = 30;
    protected const int NextRequestOffset = 5;

    public UILabel screenMessage;
    [SerializeField] ButtonSymbol searchButton;
    BaseLeaderboardLoader loader;
    public BaseLeaderboardLoader[] Leaderboards;

    public static SingleLeaderboardDialog Show()
    {
        return RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(Config.Shared.uiConfig.singleLeaderboardDialog) as GameObject).GetComponent<SingleLeaderboardDialog>();
    }

    void Awake()
    {
        if (Leaderboards == null || Leaderboards.Length == 0)
            Leaderboards = GetComponentsInChildren<BaseLeaderboardLoader>().ToArray();
        foreach(var i in Leaderboards)
        {
            i.Dialog = this;
            i.Failed += OnFailed;
            i.Loaded += OnLoaded;
        }
    }

    public BaseLeaderboardLoader Setup(LeaderboardDashboardConfig config)
    {
        Dialog.Title = Lang.Tran(config.title);
        switch(config.type)
        {
            case LeaderboardType.AllianceRank:
            case LeaderboardType.AllianceWarsWon:
                loader = SetLeaderboard<AllianceLeaderboardLoader>(config.type);
                break;
            case LeaderboardType.DailyPlatinum:
                // The two daily loaders share a class and are told apart by DaysAgo: 0 for today
                // and 1 for yesterday.
                loader = SetLeaderboard<DailyLeaderboardLoader>(config.type, dll => dll.DaysAgo == 0);
                break;
            case LeaderboardType.DailyPlatinumYesterday:
                loader = SetLeaderboard<DailyLeaderboardLoader>(config.type, dll => dll.DaysAgo == 1);
                break;
            case LeaderboardType.PlayerHonour:
                loader = SetLeaderboard<PlayerLeaderboardLoader>(config.type);
                break;
        }
        // For a type not in the switch, loader keeps its earlier value and that value is returned.
        return loader;
    }

    public T SetLeaderboard<T>(LeaderboardType type, Func<T,bool> predicate = null) where T : BaseLeaderboardLoader
    {
        OnLoading();
        
        // An exact type match wins, and only if none exists is any subclass of T accepted. So
        // asking for PlayerLeaderboardLoader prefers it over a derived loader such as
        // TitanMasteryLeaderboardLoader.
        loader = Array.Find(Leaderboards, bll => bll.GetType() == typeof(T) && (predicate == null || predicate((T)bll)));
        if (loader == null) loader = Array.Find(Leaderboards, bll => bll is T && (predicate == null || predicate((T)bll)));
        // With no match, every loader is deactivated and the result is null.
        foreach (var i in Leaderboards)
            i.gameObject.SetActive(i == loader);
        if (loader != null)
        {
            loader.Type = type;
            GameObjectUtils.SetActiveIfExists(searchButton, loader.HasSearchFeature());
        }
        return (T)loader;
    }

    public T FindLeaderboard<T>(Func<T,bool> predicate = null) where T : BaseLeaderboardLoader
    {
        return (T)Array.Find(Leaderboards, bll => bll.GetType() == typeof(T) && (predicate == null || predicate((T)bll)));
    }

    public void SetMembersLeaderboard(List<AllianceMember> members = null, Action<LeaderboardItem> itemCallback = null, LeaderboardType leaderboardType = default(LeaderboardType))
    {
        // Members and the click callback are set before SetLeaderboard activates the loader, and
        // FindLeaderboard accepts only an exact type.
        var leaderboard = FindLeaderboard<MemberLeaderboardLoader>();
        leaderboard.Members = members;
        leaderboard.OnItemClicked = itemCallback;
        SetLeaderboard<MemberLeaderboardLoader>(leaderboardType);
    }

    public void OnSearchClicked()
    {
        if (loader != null)
            loader.OnSearchClicked();
    }

    private void OnLoading()
    {
        PopulateUtil.Activate(screenMessage, Lang.Tran("loading"));
    }

    private void OnLoaded()
    {
        // An empty message clears the loading or offline text.
        PopulateUtil.Activate(screenMessage, string.Empty);
    }

    private void OnFailed()
    {
        PopulateUtil.Activate(screenMessage, Lang.Tran("offline"));
    }
}
