/*
 * Base for the tabs inside a league dialog. Setup runs only once: it stores the stage, contest
 * type, read-only flag and relic id, attaches to stage transitions and calls Started, which by
 * default calls Populate. While enabled, the tab follows each stage transition and repopulates.
 * OnDisable and OnDestroy detach it again, and subclasses supply Populate.
 */
using com.torvinex.wolf.config;

public abstract class KingdomLeagueBaseTab : UnityEngine.MonoBehaviour
{
    private KingdomLeagueStage kingdomLeague;
    private ContestType contestType;
    private bool readOnly;
    protected string relicId;

    private bool started;

    protected abstract void Populate();

    public virtual void Setup(KingdomLeagueStage leagueStage, bool isReadOnly, string _relicId)
    {
        // Repeat calls are ignored, so the first stage, flag and relic id stay in place.
        if (started)
        {
            return;
        }

        relicId = _relicId;
        kingdomLeague = leagueStage;
        contestType = leagueStage.ContestType;
        readOnly = isReadOnly;

        started = true;

        // When not read-only, Populate runs twice during Setup: once here and once from Started.
        SetStageHandler(GetLeagueStage());

        Started();
    }

    protected virtual void OnEnable()
    {
        // Before Setup has run, enabling does nothing.
        if (started)
        {
            SetStageHandler(GetLeagueStage());

            Populate();
        }
    }

    protected virtual void OnDisable()
    {
        // In read-only mode this does nothing, so kingdomLeague keeps the stage from Setup across
        // disable and enable.
        SetStageHandler(null);
    }

    private void OnDestroy()
    {
        SetStageHandler(null);
    }

    private void SetStageHandler(ContestStageBase newStage)
    {
        if (this == null)
        {
            return;
        }

        if (!readOnly)
        {
            if (kingdomLeague != null)
            {
                kingdomLeague.TransitionedOut -= SetStageHandler;
            }

            kingdomLeague = newStage as KingdomLeagueStage;

            if (newStage != null)
            {
                newStage.TransitionedOut += SetStageHandler;

                Populate();
            }
        }
    }

    protected virtual void Started()
    {
        Populate();
    }

    public KingdomLeagueStage GetLeagueStage()
    {
        if (readOnly)
        {
            return kingdomLeague;
        }

        return Session.Instance.Contests.GetLeagueStage(contestType);
    }

    public WarContestStage GetWarStage()
    {
        if (readOnly)
        {
            return null;
        }

        KingdomLeagueStage klStage = GetLeagueStage();
        // The war is looked up by the stage's GetWarType, not by its ContestType.
        return Session.Instance.Contests.GetWarStage(klStage.GetWarType());
    }

    public ContestType GetContestType()
    {
        return contestType;
    }
}
