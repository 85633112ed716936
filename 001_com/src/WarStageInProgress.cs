/*
 * Handles the active phase of a war contest. It allows the war map, counts battle outcomes into
 * the player's local war progress, and decides which node the player may attack next. On entering
 * the stage, it queues the main dialog, which opens once. Local wins move the allowed node
 * forward, because attack permission compares a node's index with the win count.
 */
using System.Collections.Generic;
using System;
using com.torvinex.wolf.model;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;

public class WarStageInProgress : WarContestStage
{
  public WarStageInProgress()
  {

  }

  public override bool CanGoToWarMap()
  {
    return true;
  }

  public override void OnBattleFinished(TileWorld world)
  {
    var pvpWorld = world.Setup as PVPWorldSetup;
    // Only PvP battles tied to a contest node count toward progress.
    if (pvpWorld == null || string.IsNullOrEmpty(pvpWorld.ContestNodeId))
    {
      return;
    }

    // only update warProgress if the client has already received it
    if (WarProgresses == null)
    {
      return;
    }

    var node = FindNode(pvpWorld.ContestNodeId);
    var profile = Session.Instance.Profile;
    var battleDirector = world.FindComponent<BattleDirector>();

    // check there is a battleDirector, because it could be a tutorial
    if (battleDirector != null && node != null
        && CanPlayerAttackNode(profile, node.nodeId))
    {
      var progress = FindPlayerProgress(profile);
      if (progress != null)
      {
        // A win raises both wins and morale, and a loss raises only losses. These are local
        // counts, changed before any server update.
        if (battleDirector.AttackerWon)
        {
          progress.wins++;
          progress.morale++;
        }
        else
        {
          progress.losses++;
        }
        var analytics = new Dictionary<string, string>();
        analytics["transaction_id"] = pvpWorld.battleId;
        SendAnalytic("contest.state.change", analytics);

        // Listeners are told only after a progress entry was actually changed.
        AnnounceChanged();
      }
    }
  }

  public override bool CanPlayerAttackNode(PlayerProfile profile, string nodeId)
  {
    if (profile.Alliance == null)
    {
      return false;
    }
    var progress = GetProgressOfAlliance(profile.Alliance.Id);
    if (progress == null)
    {
      return false;
    }

    var index = Array.FindIndex(progress.nodes, n => n.nodeId == nodeId);
    if (index < 0)
    {
      return false;
    }
    var playerProgress = FindPlayerProgress(profile);
    // The player may attack only the node whose index equals their wins. E.g. with 2 wins only the
    // third node qualifies, and nothing qualifies once the stage has expired.
    return playerProgress != null
        && index == playerProgress.wins
        && !IsExpired();
  }

  protected override void StateEnteredLive(ContestTO state = null)
  {
    base.StateEnteredLive(state);
    SendAnalytic("contest.start", null);

    // A null state queues no dialog.
    if (state != null && !IsStageExpired(state))
    {
      Session.Instance.Queues.QueueNonBattle(ShowDialog);
    }
  }

  public override void StateEnteredPreSync(ContestTO pastState)
  {
    base.StateEnteredPreSync(pastState);
    SendAnalytic("contest.start", null);

    // pastState goes to IsStageExpired without a null check.
    if (!IsStageExpired(pastState))
    {
      Session.Instance.Queues.QueueNonBattle(ShowDialog);
    }
  }

  private void ShowDialog()
  {
    // Both this stage and the stage registered for ContestType must be unseen. The flag is set
    // before the dialog opens, so a second queued call does nothing.
    if (!UserHaveSeen && !((WarContestStage)contests.Get(ContestType)).UserHaveSeen)
    {
      UserHaveSeen = true;
      ShowMainDialog();
    }
  }
}
