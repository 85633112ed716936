/*
 * Builds the alliance hub dialog, which only routes to other screens. Show loads the prefab and
 * calls SetUp, which stores the alliance and greys out the settings and relics buttons when the
 * membership role or the relicWars flag disallows them. The Open methods are button handlers: they
 * open the info dialog on a given tab, or pick which contest dialog to show.
 */
using UnityEngine;

public class AllianceHubDialog : BaseDialog
{
    [SerializeField]
    private GameObject SettingsButton;

    [SerializeField]
    private GameObject relicsComingSoonRoot;
    [SerializeField]
    private GameObject relicsButton;

    private Alliance alliance;

    public static AllianceHubDialog Show(Alliance alliance, AllianceMapUI mapUi)
    {
        // The null-coalescing operator falls back to the baked config's asset when the shared
        // config's field is null.
        var asset = Config.Shared.uiConfig.allianceHubMenu ?? Config.SharedBaked.uiConfig.allianceHubMenu;
        AllianceHubDialog dialog = RootUI.AddDialogPrefab<AllianceHubDialog>(ResourceLoader.Instance.Load(asset));

        // AddDialogPrefab can return null, in which case SetUp is skipped and null is returned to
        // the caller.
        if (dialog != null)
        {
            dialog.SetUp(alliance, mapUi);
        }

        return dialog;
    }

    private void SetUp(Alliance alliance, AllianceMapUI ui)
    {
        this.alliance = alliance;

        if (SettingsButton != null)
        {
            var role = Session.Instance.Profile.AllianceMembership.Role;
            // A null role counts as no permission, so the button is disabled and greyed.
            var canChange = role != null && role.canChangeSettings;

            var symbol = SettingsButton.GetComponent<ButtonSymbol>();
            if (symbol != null)
            {
                symbol.Enabled = canChange;
            }

            var scaling = SettingsButton.GetComponent<UIScalingSprite>();
            if (scaling != null)
            {
                if (canChange)
                {
                    UIUtils.UnsetGrayscale(scaling);
                }
                else
                {
                    UIUtils.Grayscale(scaling);
                }
            }
        }

        if (relicsButton != null)
        {
            // When the flag check is false the button is greyed out and the coming-soon marker is
            // shown; when true the marker is hidden.
            var relicsEnabled = FeatureFlags.CheckFlag("relicWars", false);
            var buttonSymbol = relicsButton.GetComponent<ButtonSymbol>();
            if (buttonSymbol != null)
            {
                buttonSymbol.enabled = relicsEnabled;
            }

            if (!relicsEnabled)
            {
                UISprite sprite = relicsButton.GetComponent<UISprite>();
                if (sprite != null)
                {
                    UIUtils.Grayscale(sprite);
                }
            }

            GameObjectUtils.SetActiveIfExists(relicsComingSoonRoot, !relicsEnabled);
        }
    }

    public void OpenSettings()
    {
        AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Settings);
    }

    public void OpenProfile()
    {
        AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Info);
    }

    public void OpenLeaderboards()
    {
        AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Members);
    }

    public void OpenWar()
    {
        // We need to distinguish WarContest from KingdomLeagueContest here.

        var kingdomLeagueRound = Session.Instance.Contests.KingdomLeague.FindAvailableContest();

        // An available kingdom league round takes precedence; the war contest dialog opens only
        // when none is found.
        if (kingdomLeagueRound != null)
        {
            Session.Instance.Contests.KingdomLeague.ShowMainDialog(null);
        }
        else
        {
            Session.Instance.Contests.War.ShowMainDialog(null);
        }
    }


    public void OpenRelicWar()
    {
        var contest = Session.Instance.Contests.RelicWar;
        // When the relic war contest is a WarStageNone, the player goes to the bidding dialog if
        // their alliance has a current bidding relic id, otherwise to the relics dialog; any other
        // stage shows its own main dialog.
        if (contest is WarStageNone)
        {
            var profile = Session.Instance.Profile;
            if (profile.Alliance != null &&
                !string.IsNullOrEmpty(profile.Alliance.Info.CurrentBiddingRelicId))
            {
                RelicWarBiddingDialog.ShowForRelic(profile.Alliance.Info.CurrentBiddingRelicId, null);
            }
            else
            {
                RelicUtils.OpenRelicsDialog();
            }
        }
        else
        {
            contest.ShowMainDialog(null);
        }
    }

    public override bool IsBlocking
    {
        get { return false; }
    }
}
