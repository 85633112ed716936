/*
 * Home tab. It fills its container with one panel chosen by stage: the war panel while the league
 * is in progress, the stage's own panel while waiting, active or post, and otherwise the declare
 * prefab. While in progress, it follows war transitions and reloads the war panel each time the
 * war moves on.
 */
using com.torvinex.wolf.config;

public class KingdomLeagueHomeTab : KingdomLeagueBaseTab
{
    [UnityEngine.SerializeField] private UIWidget stageContainer;
    [UnityEngine.SerializeField] private UnityEngine.GameObject declarePrefab;

    private WarContestStage war;

    protected override void Populate()
    {
        // The old panel and the war subscription are cleared first, so repeated Populate calls do
        // not stack panels or handlers.
        GameObjectUtils.DestroyChildren(stageContainer);

        SetWarHandler(null);

        var leagueStage = GetLeagueStage();

        if (leagueStage is KingdomLeagueInProgress) // specialized for war in progress
        {
            // In read-only mode GetWarStage returns null, so an in-progress stage leaves the
            // container empty.
            SetWarHandler(GetWarStage());
        }
        else if (leagueStage.IsWaitingActiveOrPost())
        {
            leagueStage.LoadUiPanelInto(stageContainer.gameObject);
        }
        else if (declarePrefab)
        {
            NGUITools.AddChild(stageContainer.gameObject, declarePrefab);
        }
        
    }

    private void HandleWarTransitionedOut(ContestStageBase newHandler)
    {
        // A stage that is not a war becomes null, which detaches and leaves the container as it
        // is.
        SetWarHandler(newHandler as WarContestStage);
    }

    private void SetWarHandler(WarContestStage newHandler)
    {
        if (war != null)
        {
            war.TransitionedOut -= HandleWarTransitionedOut;
        }

        war = newHandler;

        if (war != null)
        {
            war.TransitionedOut += HandleWarTransitionedOut;

            GameObjectUtils.DestroyChildren(stageContainer);

            // The panel comes from GetWarStage, which asks the session by war type, rather than
            // from newHandler.
            var warStage = this.GetWarStage();
            warStage.LoadUiPanelInto(stageContainer.gameObject);
        }
    }

    public void MoreInfoClicked()
    {
        var leagueStage = GetLeagueStage();

        // Without a stage or template, this falls back to the first available contest's action; if
        // there is none, nothing runs.
        if (leagueStage == null || leagueStage.ContestTemplate == null)
        {
            var available = leagueStage?.FindAvailableContest();
            if (available != null)
            {
                Session.Instance.Actions.Run(available.moreInfoAction);
            }
        }
        else
        {
            Session.Instance.Actions.Run(leagueStage.ContestTemplate.moreInfoAction);
        }
    }

    private void OnDestroy()
    {
        SetWarHandler(null);
    }
}
