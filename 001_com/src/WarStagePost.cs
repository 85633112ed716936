using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using UnityEngine;
using com.torvinex.wolf.commands;

/// <summary>
/// Stage after the war: it shows results, posts the finished notice, and lets the next round start.
/// </summary>
public class WarStagePost : WarContestStage
{
  public WarStagePost()
  {

  }

  public override bool CanGoToWarMap()
  {
    return true;
  }

  public override void UpdateState(ContestTO state)
  {
    base.UpdateState(state);

    // we want to allow another round of war to start at this point
    // we don't need to wait for the server to tell us an additional round is starting
    // we can nudge the server directly
    if (state != null)
    {
      // The league stage is nudged directly rather than waiting for the server to announce the
      // next round.
      var leagueStage = contests.GetLeagueStage(GetLeagueType());
      if (leagueStage.IsWaitingActiveOrPost())
      {
        leagueStage.TryNudgeForNextRound();
      }
    }
  }

  protected override void StateEnteredLive(ContestTO state = null)
  {
    base.StateEnteredLive(state);
    SendAnalytic("contest.end", null);

    if (state != null)
    {
      Display(state);
    }
  }
  public override void StateEnteredPreSync(ContestTO pastState)
  {
    base.StateEnteredPreSync(pastState);

    // we want last "war progress" available after the fact
    // the war overview needs this
    if (pastState != null && pastState.warProgress != null)
    {
      // The list is copied, so later changes to pastState do not alter what the overview shows.
      WarProgresses = new List<WarProgressItemTO>(pastState.warProgress.warProgressItems);
    }

    SendAnalytic("contest.end", null);
    // Unlike StateEnteredLive, this has no null check. Display reads pastState.stageStartTime, so
    // pastState must not be null here once the player is in an alliance.
    Display(pastState);
  }

  private void Display(ContestTO state)
  {
    // Players outside an alliance get no result dialog and no chat notice.
    if (!profile.InAlliance)
    {
      return;
    }

    Session.Instance.Queues.QueueNonBattle(() => ShowDialog(state));

    ChatNotification.AddToAllianceChat(
        Lang.Tran("chat-" + GetLangKey() + "-finished"),
        DateUtils.UnixTimeStampToDateTime(state.stageStartTime)
    );
  }

  private void ShowDialog(ContestTO state)
  {
    // InAlliance is checked again because the queued dialog may run after the player has left the
    // alliance.
    if (!UserHaveSeen && profile.InAlliance)
    {
      UserHaveSeen = true;
      WarResultDialog.CreateDialog(this, state);
    }
  }
}
