/*
 * Handles the waiting phase of a war. It posts a waiting notice to alliance chat, and on live
 * entry it also queues the main dialog, which shows only once.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class WarStageWaiting : WarContestStage
{
  public WarStageWaiting()
  {

  }

  protected override void StateEnteredLive(ContestTO state = null)
  {
    base.StateEnteredLive(state);

    // Queued even for a null state and without an expiry check. The pre-sync path posts only the
    // chat notice.
    Session.Instance.Queues.QueueNonBattle(ShowDialog);

    if (state != null)
    {
      AddToChat(state);
    }
  }
  public override void StateEnteredPreSync(ContestTO pastState)
  {
    base.StateEnteredPreSync(pastState);
    // AddToChat dereferences the state, so it must be non-null.
    AddToChat(pastState);
  }

  private void AddToChat(ContestTO state)
  {
    ChatNotification.AddToAllianceChat(
        Lang.Tran("chat-" + GetLangKey() + "-waiting"),
        DateUtils.UnixTimeStampToDateTime(state.stageStartTime)
    );
  }

  private void ShowDialog()
  {
    if (!UserHaveSeen && !((WarContestStage)contests.Get(ContestType)).UserHaveSeen)
    {
      UserHaveSeen = true;
      ShowMainDialog();
    }
  }
}
