/*
 * Handles the preparation phase of a war. On entering live or pre-sync, it queues the main dialog
 * if the stage has not expired and posts a prep notice to alliance chat.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class WarStagePre : WarContestStage
{
  public WarStagePre()
  {

  }

  protected override void StateEnteredLive(ContestTO state = null)
  {
    base.StateEnteredLive(state);

    if (state != null)
    {
      Display(state);
    }
  }
  public override void StateEnteredPreSync(ContestTO pastState)
  {
    base.StateEnteredPreSync(pastState);
    Display(pastState);
  }

  private void Display(ContestTO state)
  {
    if (!IsStageExpired(state))
    {
      Session.Instance.Queues.QueueNonBattle(ShowDialog);
    }

    // The chat notice is posted even for an expired stage. It dereferences state, so a null
    // pastState fails here.
    ChatNotification.AddToAllianceChat(
        Lang.Tran("chat-" + GetLangKey() + "-prep"),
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
