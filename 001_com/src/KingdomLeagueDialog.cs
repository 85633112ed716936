/*
 * Main tabbed league dialog. Populate runs the base, then keeps either the kingdom-league or the
 * relic-league tab and removes the other, based on the contest type of the current stage, and sets
 * the title. It then attaches to stage transitions, hands the stage to every tab content deriving
 * from KingdomLeagueBaseTab, and opens the first tab. On each transition, Refresh enables the
 * later tabs only while the stage is in progress or post. Close marks the league and war stages as
 * seen before closing.
 */
using com.torvinex.wolf.config;

public class KingdomLeagueDialog : KingdomLeagueBaseDialog
{
    [UnityEngine.SerializeField] private SATabbedUI tabs;

    [UnityEngine.SerializeField] private ButtonSymbol kingdomLeagueTab;
    [UnityEngine.SerializeField] private ButtonSymbol relicLeagueTab;

    [UnityEngine.SerializeField] private UnityEngine.GameObject kingdomLeagueContents;
    [UnityEngine.SerializeField] private UnityEngine.GameObject relicLeagueContents;

    public override void Populate(KingdomLeagueStage kingdomLeague, string _relicId = null)
    {
        base.Populate(kingdomLeague, _relicId);

        // Outside read-only mode this is the session's current stage, which is not necessarily the
        // stage passed in.
        var leagueStage = GetLeagueStage();

        if (leagueStage.ContestType == ContestType.KingdomLeague)
        {
            Dialog.Title = Lang.Tran("kingdomleagueinprogressdialog-titlelabel");

            if (tabs != null)
            {
                GameObjectUtils.SetActiveIfExists(kingdomLeagueTab, true);
                GameObjectUtils.SetActiveIfExists(kingdomLeagueContents, true);

                tabs.RemoveTab(relicLeagueTab, relicLeagueContents);

                GameObjectUtils.SetActiveIfExists(relicLeagueTab, false);
                GameObjectUtils.SetActiveIfExists(relicLeagueContents, false);


                tabs.ResizeTabsToFit();
            }
        }
        else if (leagueStage.ContestType == ContestType.RelicLeague)
        {
            RelicData relic = null;
            // This checks the field but looks up the parameter; base Populate has already set both
            // to the same value.
            if (relicId != null)
            {
                relic = Config.Shared.GetRelicById(_relicId);
            }

            // A relic id that is missing or unknown falls back to the generic title.
            if (relic == null)
            {
                Dialog.Title = Lang.Tran("relicleagueinprogressdialog-titlelabel", "Relic League");
            }
            else
            {
                Dialog.Title = Lang.Tran(relic.name);
            }


            if (tabs != null)
            {
                GameObjectUtils.SetActiveIfExists(relicLeagueTab, true);
                GameObjectUtils.SetActiveIfExists(relicLeagueContents, true);

                tabs.RemoveTab(kingdomLeagueTab, kingdomLeagueContents);

                GameObjectUtils.SetActiveIfExists(kingdomLeagueTab, false);
                GameObjectUtils.SetActiveIfExists(kingdomLeagueContents, false);

                tabs.ResizeTabsToFit();
            }
        }

        // Contest types other than these two leave the title and tabs as the base set them.
        SetStageHandler(GetLeagueStage());

        if (tabs)
        {
            // HandleTabChanged stores the active tab index in the dialog context.
            tabs.TabChanged += HandleTabChanged;

            foreach (var content in tabs.TabContents)
            {
                var t = content.GetComponent<KingdomLeagueBaseTab>();
                if (t != null)
                {
                    // Every tab gets the same stage, read-only flag and relic id; Setup on a tab
                    // ignores repeat calls.
                    t.Setup(leagueStage, readOnly, relicId);
                }
            }

            // Tab 0 is the only tab UpdateTabs never disables.
            tabs.SetActiveTab(0);
        }
    }

    private void OnDestroy()
    {
        SetStageHandler(null);
    }

    protected override void Refresh()
    {
        UpdateTabs();
    }

    private void UpdateTabs()
    {
        UserProfile profile = Session.Instance.Profile;
        // The dialog closes when the profile or alliance has gone.
        if (profile == null || profile.Alliance == null)
        {
            Close();
            return;
        }

        var leagueStage = GetLeagueStage();

        // A waiting stage, for example, gives false: the later tabs are disabled, and an open
        // later tab is moved back to tab 0.
        bool isRaiding = leagueStage is KingdomLeagueInProgress || leagueStage is KingdomLeaguePost;

        // make the other tabs enabled/disabled depending on the current state of kl

        if (tabs)
        {
            var tabList = tabs.Tabs;
            if (!isRaiding && tabs.ActiveTabIndex > 0)
            {
                tabs.SetActiveTab(0);
            }

            // The loop starts at 1, so the first tab always stays usable.
            for (int i = 1; i < tabList.Count; i++)
            {
                var tab = tabs.GetTab(i);
                if (tab)
                {
                    tab.Enabled = isRaiding;
                }
            }
        }

    }

    protected override string GetDialogContextClassName()
    {
        return "KingdomLeague";
    }

    private void HandleTabChanged(int tabIndex)
    {
        // The content is the tab index as a string, such as "2", or empty without tabs.
        DialogContext.content = tabs ? tabs.ActiveTabIndex.ToString() : string.Empty;
        ApplyContext();
    }

    public override void Close()
    {
        UserProfile profile = Session.Instance.Profile;
        if (profile != null)
        {
            // Stages are marked as seen only while a profile exists.
            KingdomLeagueStage leagueStage = GetLeagueStage();
            if (leagueStage != null)
            {
                leagueStage.UserHaveSeen = true;
            }

            WarContestStage warStage = GetWarStage();
            if (warStage != null)
            {
                warStage.UserHaveSeen = true;
            } 
        }

        base.Close();
    }


}
