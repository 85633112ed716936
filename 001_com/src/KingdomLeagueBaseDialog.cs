/*
 * Base for the league dialogs. Populate records the stage, contest type and optional relic id,
 * decides read-only mode, and fills the league name and icon from relic config or from the
 * alliance league level. In read-only mode the dialog keeps the stage it was given; otherwise
 * GetLeagueStage asks the session for the current stage of the same contest type each time.
 * SetStageHandler, called by subclasses, follows the stage through its TransitionedOut event and
 * calls the overridable Refresh on each new stage. Update closes the dialog once the session,
 * profile or alliance is gone.
 */
using com.torvinex.wolf.config;

public abstract class KingdomLeagueBaseDialog : BaseDialog
{
    [UnityEngine.SerializeField] protected UILabel leagueNameLbl;
    [UnityEngine.SerializeField] protected UISprite leagueIcon;

    private KingdomLeagueStage kingdomLeague;
    private ContestType contestType;
    protected string relicId;
    protected bool readOnly { get; private set; }

    public virtual void Populate(KingdomLeagueStage leagueStage, string _relicId = null)
    {
        relicId = _relicId;

        kingdomLeague = leagueStage;
        contestType = kingdomLeague.ContestType;
        // The dialog is read-only when the passed stage is not the session's current stage for
        // that contest type, compared by Id. A past stage passed in is one such case.
        readOnly = Session.Instance.Contests.GetLeagueStage(contestType).Id != leagueStage.Id;

        // Without a profile or alliance, the labels stay unfilled, and the Update check closes the
        // dialog.
        if (UserProfile.Current == null || UserProfile.Current.Alliance == null)
        {
            return;
        }

        RelicData relic = null;
        if (_relicId != null)
        {
            relic = Config.Shared.GetRelicById(_relicId);
        }

        // A relic id that is not found in config falls through to the alliance league branch.
        if (relic != null)
        {
            PopulateUtil.Populate(leagueNameLbl, Lang.Tran(relic.name));

            if (Dialog != null)
            {
                // The title is set here only for relics; subclasses set it for the other cases.
                Dialog.Title = Lang.Tran("relicleagueinprogressdialog-titlelabel", "Relic War");
            }

            if (leagueIcon)
            {
                com.torvinex.wolf.config.UnityAsset icon = relic.mainImage;
                if (icon != null)
                {
                    ResourceLoader.Instance.LoadInto(leagueIcon, icon);
                }
            }
        }
        else
        {
            Alliance alliance = UserProfile.Current.Alliance;
            if (alliance != null)
            {
                PopulateUtil.Populate(leagueNameLbl, ContestUtils.GetAllianceLeagueName(alliance.Info.LeagueLevel));

                if (leagueIcon)
                {
                    com.torvinex.wolf.config.UnityAsset icon = ContestUtils.GetAllianceLeagueIcon(alliance.Info.LeagueLevel);
                    if (icon != null)
                    {
                        ResourceLoader.Instance.LoadInto(leagueIcon, icon);
                    }
                }
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        if (!Session.Exists || UserProfile.Current == null || UserProfile.Current.Alliance == null)
        {
            Close();
            return;
        }
    }

    protected void SetStageHandler(ContestStageBase newStage)
    {
        // Unity's overloaded equality makes this true once the component is destroyed, because a
        // stage event can still call this handler afterwards.
        if (this == null)
        {
            return;
        }

        // Read-only dialogs never subscribe, so they stay on the stage they were given.
        if (!readOnly)
        {
            if (kingdomLeague != null)
            {
                // The old stage is unsubscribed before being replaced, so handlers do not pile up
                // across transitions.
                kingdomLeague.TransitionedOut -= SetStageHandler;
            }

            kingdomLeague = newStage as KingdomLeagueStage;

            if (newStage != null)
            {
                newStage.TransitionedOut += SetStageHandler;

                // Refresh runs only when a new stage exists; passing null just detaches.
                Refresh();
            }
        }
    }

    // override this
    protected virtual void Refresh()
    {
    }

    public KingdomLeagueStage GetLeagueStage()
    {
        if (readOnly)
        {
            return kingdomLeague;
        }
        else
        { 
            return Session.Instance.Contests.GetLeagueStage(contestType);
        }
        
    }

    public WarContestStage GetWarStage()
    {
        // Returns null in read-only mode, without a session or contests, or when no stage is
        // tracked.
        if (!readOnly && Session.Exists && Session.Instance.Contests != null && kingdomLeague != null)
        {
            return Session.Instance.Contests.GetWarStage(kingdomLeague.ContestType);
        }

        return null;
    }
}
