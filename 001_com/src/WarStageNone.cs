using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

/// <summary>
/// Stage with no current war. It offers the declare panel and decides whether a new contest can be
/// started.
/// </summary>
public class WarStageNone : WarContestStage
{
  public WarStageNone()
  {

  }

  public override UnityAsset GetUiPanelAsset()
  {
    // A war config that is already set takes priority over searching the available contests.
    if (WarConfig != null)
    {
      return WarConfig.declarePanel;
    }
    // we are not in a war right now
    // look for a potential war
    var activeContest = FindAvailableContest();
    // pick the singular "Alliance War" config
    if (activeContest != null && activeContest.contestConfig is AllianceWarConfig)
    {
      return ((AllianceWarConfig)(activeContest.contestConfig)).declarePanel;
    }

    // didn't find anything for it - shrug
    return null;
  }

  public override bool CanStartContest()
  {
    if (Session.Instance.MyAlliance == null)
    {
      return false;
    }
    // No new contest is allowed while the league stage is waiting, active or in post.
    if (contests.GetLeagueStage(GetLeagueType()).IsWaitingActiveOrPost())
    {
      return false;
    }

    var activeContest = FindAvailableContest();
    // A second sign-up for the same template the client already sent is blocked, so repeated taps
    // send no duplicate starts.
    return activeContest != null
        && !(lastSignedUpContest == activeContest);
  }

  private ContestTemplate lastSignedUpContest;

  protected override void OnContestStartSent(ContestTemplate contest)
  {
    lastSignedUpContest = contest;
  }
}
