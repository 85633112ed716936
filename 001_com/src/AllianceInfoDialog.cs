/*
 * Shows an alliance's profile in a dialog with Info, Members and Settings tabs, plus join, leave
 * and report actions. Show loads the prefab and sets the alliance, the starting tab and AllowJoin
 * before Unity calls Start. Start falls back to the player's own alliance, closes if there is
 * none, and then selects the starting tab. The TabChanged handler fills in the Info fields or
 * starts an asynchronous member load, whose callbacks first check that the dialog still exists.
 * Join and leave ask for confirmation through a BasicDialog, then close all dialogs before
 * starting their command.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using comms;
using com.torvinex.wolf.model;

public class AllianceInfoDialog : BaseDialog
{
    /// <summary>
    /// Values match the tab indices: Start casts startingTab to int, RefreshSettings disables tab
    /// 2, and HandleTabChanged switches on 0 and 1.
    /// </summary>
    public enum AllianceInfoTab
    {
        Info = 0,
        Members = 1,
        Settings = 2
    }

    [SerializeField]
    private SATabbedUI tabs;

    [SerializeField]
    private BooleanSwitcher ownAllianceSwitch;

    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private InlineIconSymbol nameAndIcon;

    [SerializeField]
    private UILabel mottoLabel;

    [SerializeField]
    private UILabel allianceLevelLabel;

    [SerializeField]
    private UILabel membersCountLabel;

    [SerializeField]
    private UILabel openCloseLabel;

    [SerializeField]
    private UILabel warsWonLabel;

    [SerializeField]
    private UILabel warStreakLabel;

    [SerializeField]
    private UILabel warBestStreakLabel;

    [SerializeField]
    private EmblemSymbol flag;

    [SerializeField]
    private SAPooledUITable table;

    [SerializeField]
    private LeaderboardItem memberItemPrefab;

    [SerializeField]
    private GameObject offlineMembersList;

    [SerializeField]
    private UILabel membersCountShortLabel;

    [SerializeField]
    private GameObject loadingMembersList;

    [SerializeField]
    private UISprite sortedScore;

    [SerializeField]
    private UISprite sortedLoyalty;

    [SerializeField]
    private ButtonSymbol joinButton;

    [SerializeField]
    private LabelSymbol reportButton;

    [SerializeField]
    private PlayerContextOverlay contextOverlayPrefab;

    /// <summary>
    /// Show sets this to true; when it is false at Start, the join button is hidden.
    /// </summary>
    public bool AllowJoin { get; set; }

    public Alliance ShowingAlliance { get; private set; }

    /// <summary>
    /// Read once in Start, so it must be set before the first frame; Show does this right after
    /// adding the prefab.
    /// </summary>
    AllianceInfoTab startingTab = AllianceInfoTab.Info;

    protected override void Start()
    {
        base.Start();

        // When no alliance was given, the profile is initialised and the player's own alliance is
        // used.
        if (ShowingAlliance == null)
        {
            Session.Instance.InitUserProfile();

            ShowingAlliance = Session.Instance.MyAlliance;
        }

        if (ShowingAlliance == null)
        {
            // With no alliance to show, the dialog closes; the return skips the setup below, which
            // dereferences ShowingAlliance.
            Close();
            return;
        }

        if (Dialog)
        {
            Dialog.Title = ShowingAlliance.Name;
        }

        // The handler is subscribed before the starting tab is selected so that a TabChanged
        // raised by that selection is handled.
        tabs.TabChanged += HandleTabChanged;
        tabs.SetActiveTab((int)startingTab);

        RefreshSettings();

        if (joinButton != null)
        {
            joinButton.Enabled = AllianceUtils.AreAlliancesUnlocked();

            // For a closed alliance the button keeps its unlocked state but is switched to its
            // disabled-state appearance.
            if (joinButton.Enabled && ShowingAlliance.Info.Type == AllianceTO.AllianceType.Closed)
            {
                joinButton.EnableUsingDisabledState();
            }
        }

        if (!this.AllowJoin)
        {
            GameObjectUtils.SetActiveIfExists(joinButton, this.AllowJoin);
        }
    }

    private void RefreshSettings()
    {
        // Compares object references, whereas PopulateInfo compares Ids. The Settings tab stays
        // usable only if this is the player's alliance and their role has canChangeSettings. This
        // runs in Start and on every tab change.
        var isMyAlliance = (ShowingAlliance == Session.Instance.MyAlliance);

        if (isMyAlliance)
        {
            var role = Session.Instance.Profile.AllianceMembership.Role;
            isMyAlliance = role != null && role.canChangeSettings;
        }

        if (!isMyAlliance)
        {
            // Nothing here re-enables the tab, so once disabled it stays disabled for this dialog.
            var symbol = tabs.GetTab(2);

            if (symbol)
            {
                symbol.Disable();
            }
        }
    }

    private void HandleTabChanged(int index)
    {
        // Index 2 (Settings) has no populate step; only RefreshSettings runs for it.
        if (index == 0)
        {
            PopulateInfo();
        }
        else if (index == 1)
        {
            PopulateMembers();
        }

        RefreshSettings();
    }

    private void PopulateInfo()
    {
        var myAlliance = Session.Instance.MyAlliance;
        var isMyAlliance = myAlliance != null && ShowingAlliance.Id == myAlliance.Id;

        var info = ShowingAlliance.Info;

        PopulateUtil.Populate(nameLabel, ShowingAlliance.Name);
        ShowingAlliance.Info.PopulateIconName(nameAndIcon);

        PopulateUtil.Populate(openCloseLabel, info.GetOpenCloseString());

        if (mottoLabel)
        {
            // The motto is set directly and marked exempt from localisation.
            mottoLabel.localisationExempt = true;
            mottoLabel.text = info.Motto;
        }

        PopulateUtil.Populate(reportButton.GetLabel(1), ShowingAlliance.Name);

        PopulateUtil.Populate(allianceLevelLabel, Lang.Tran("alliance-level", new System.Collections.Generic.Dictionary<string, string>
        {
            { "AllianceLevel", ShowingAlliance.Info.TotalLevel.ToString() }
        }));

        var memberCount = ShowingAlliance.Members.Count;
        // With no members loaded, the label is cleared instead of showing a count; for example, 12
        // members of 30 fills count=12 and total=30 into the translated string.
        if(memberCount > 0 )
        {
            var maxCount = ShowingAlliance.Members.GetMaxMemberCount();
            PopulateUtil.Populate(membersCountLabel, Lang.Tran("alliance-members-count-total", new System.Collections.Generic.Dictionary<string, string>
            {
                { "count", memberCount.ToString() },
                { "total", maxCount.ToString() }
            }));
            
        }else{
            PopulateUtil.Populate(membersCountLabel, string.Empty);
        }


        PopulateUtil.Populate(warsWonLabel, info.WarsWon);

        PopulateUtil.Populate(warStreakLabel, info.WarStreak);

        PopulateUtil.Populate(warBestStreakLabel, info.WarBestStreak);

        if (flag)
        {
            flag.Setup(ShowingAlliance);
        }

        // Uses the Id comparison computed above, so a different object for the same alliance still
        // counts as the player's own.
        ownAllianceSwitch.SetSwitch(isMyAlliance);
    }

    private void PopulateMembers()
    {
        UpdateMemberCountShort();

        GameObjectUtils.SetActiveIfExists(offlineMembersList, false);
        GameObjectUtils.SetActiveIfExists(loadingMembersList, true);

        // The third argument is -1 for the player's own alliance and 10 for any other; AllianceMap
        // also passes -1 when loading its own alliance.
        ShowingAlliance.Members.Load(onMembersLoaded, onMembersLoadOffline, ShowingAlliance == Session.Instance.MyAlliance ? -1 : 10);
    }

    private void onMembersLoaded()
    {
        // Unity's overloaded bool is false once the dialog is destroyed; the load can finish after
        // the dialog closes, so the callback returns instead of touching destroyed widgets.
        if (!this)
        {
            return;
        }

        GameObjectUtils.SetActiveIfExists(loadingMembersList, false);

        // Members are shown sorted by score by default once loaded.
        SortMembersByScore();
        UpdateMemberCountShort();
    }

    private void UpdateMemberCountShort()
    {
        PopulateUtil.Populate(membersCountShortLabel, ShowingAlliance.Members.Count + "/" + ShowingAlliance.Members.GetMaxMemberCount());
    }

    GameObject PopulateTableCell(SAPooledUITable table, AllianceMember member, int cellIndex)
    {
        var cell = table.GetPooledInstance(memberItemPrefab);

        cell.Populate(member, cellIndex, (item) =>
        {
            var leaderboardItem = item.Item as AllianceMember;
            // Tapping any member other than the local player opens a context overlay anchored at
            // the tapped row; tapping your own row does nothing.
            if (leaderboardItem != null && leaderboardItem.Clide != Session.Instance.Profile.Clide)
            {
                var overlay = RootUI.AddPrefab<PlayerContextOverlay>(contextOverlayPrefab.gameObject);
                overlay.Set(item.transform, leaderboardItem.ToPlayerTO(), this);
            }
        });

        return cell.gameObject;
    }

    private void onMembersLoadOffline()
    {
        if (!this)
        {
            return;
        }

        GameObjectUtils.SetActiveIfExists(loadingMembersList, false);
        GameObjectUtils.SetActiveIfExists(offlineMembersList, true);
    }

    public void JoinClicked()
    {
        // Shared by the button labels and the body; currentAlliance is added further down only
        // when the player already belongs to an alliance.
        var titles = new Dictionary<string, string>
        {
            { "alliance", this.ShowingAlliance.Name }
        };

        var data = new BasicDialog.DialogData("title-headline-1");
        data.Title = Lang.Tran("joinalliance-title", "New Kingdom!");
        data.Headline = Lang.Tran("joinalliance-title-headline", "Are you sure?");
        data.Buttons = new Dictionary<string, System.Action>
        {
            {Lang.Tran("joinalliance-confirm-yes", titles, "Yes"), JoinConfirmed},
            {Lang.Tran("joinalliance-confirm-no", titles, "No"), null}
        };

        if (Session.Instance.MyAlliance != null)
        {
            titles["currentAlliance"] = Session.Instance.MyAlliance.Name;
            data.Body = Lang.Tran("joinalliance-existing-confirm", titles, "Do you really want to leave [currentAlliance] to join [alliance]?");
            BasicDialog.Show(data);
        }
        else
        {
            data.Body = Lang.Tran("joinalliance-confirm", titles, "Do you really want to join [alliance]?");
            BasicDialog.Show(data);
        }
    }

    private void JoinConfirmed()
    {
        RootUI.Instance.CloseAllDialogs();

        RequestJoinAllianceCommand.StartCoroutine(ShowingAlliance);
    }

    public void SortMembersByScore()
    {
        List<AllianceMember> members = new List<AllianceMember>(ShowingAlliance.Members.AllMembers);
        // Descending by Honor: for a = 50 and b = 80 the comparer returns 30 > 0, so 80 is placed
        // first.
        members.Sort((a, b) => b.Honor - a.Honor);
        table.Populate(PopulateTableCell, members);
        GameObjectUtils.SetActiveIfExists(sortedScore, true);
        GameObjectUtils.SetActiveIfExists(sortedLoyalty, false);
    }

    public void SortMembersByLoyalty()
    {
        List<AllianceMember> members = new List<AllianceMember>(ShowingAlliance.Members.AllMembers);
        // Same descending pattern keyed on the loyalty-earned stat; exactly one of the two sort
        // indicators is left active.
        members.Sort((a, b) => b.GetStat("loyalty-earned", 7) - a.GetStat("loyalty-earned", 7));
        table.Populate(PopulateTableCell, members);
        GameObjectUtils.SetActiveIfExists(sortedScore, false);
        GameObjectUtils.SetActiveIfExists(sortedLoyalty, true);
    }

    public void LeaveClicked()
    {
        // Does nothing when the player has no alliance.
        if (Session.Instance.MyAlliance == null)
        {
            return;
        }

        var data = new BasicDialog.DialogData("title-headline-1");
        data.Title = Lang.Tran("leavealliance-confirm-title", "Leave Alliance");
        data.Headline = Lang.Tran("leavealliance-confirm-headline", "Are you sure?");
        data.Buttons = new Dictionary<string, Action>
        {
            {Lang.Tran("leavealliance-confirm-yes", "Yes"), LeaveConfirmed},
            {Lang.Tran("leavealliance-confirm-no", "No"), null}
        };

        const string key = "leavealliance-confirm";
        var titles = new Dictionary<string, string>
        {
            { "alliance", this.ShowingAlliance.Name }
        };

        data.Body = Lang.Tran(key, titles, "Do you really want to leave [alliance]?");
        BasicDialog.Show(data);
    }

    private void LeaveConfirmed()
    {
        // Clear the kingdom scores now that we have left the alliance to avoid showing stale alliance scores.
        Session.Instance.EventScores.ClearKingdomScores();

        RootUI.Instance.CloseAllDialogs();

        // Proactively reset the whisper channels
        Session.Instance.Chat.ClearAllWhisperChannels();

        // The departure command starts last, after the local scores, dialogs and whisper channels
        // are cleared.
        comms.LeaveAllianceCommand.StartDepartureSequence();
    }

    public void VisitClicked()
    {

    }

    public void ReportClicked()
    {
        // When reporting is unsupported, the click is ignored.
        if (ReportDialog.Supported())
        {
            ReportDialog.Show(ReportDialog.ReportType.Alliance, ShowingAlliance.Id, null);
        }
    }

    public static AllianceInfoDialog Show(Alliance alliance, AllianceInfoTab tab = AllianceInfoTab.Info)
    {
        // Returns null when the asset fails to load, and AddDialogPrefab may also yield null, so
        // callers must handle a null dialog.
        UnityEngine.Object asset = ResourceLoader.Instance.Load(Config.UIConfig.allianceInfoDialog);

        if (asset != null)
        {
            var dialog = RootUI.AddDialogPrefab<AllianceInfoDialog>(asset);
            if (dialog != null)
            {
                dialog.ShowingAlliance = alliance;
                dialog.startingTab = tab;
                dialog.AllowJoin = true;
            }
            return dialog;
        }

        return null;
    }
}
