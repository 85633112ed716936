/*
 * Handles the waiting stage of a kingdom league. Every entry posts a waiting notice to alliance
 * chat, stamped with the stage start time, and a live entry also queues the main dialog.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeagueWaiting : KingdomLeagueStage
{
	public KingdomLeagueWaiting()
	{
	}
	
	protected override void StateEnteredLive (ContestTO state = null)
	{
		base.StateEnteredLive (state);
		
		Session.Instance.Queues.QueueNonBattle(ShowDialog, false);
		
		if(state != null)
			AddToChat(state);
	}
	
	public override void StateEnteredPreSync (ContestTO pastState)
	{
		base.StateEnteredPreSync (pastState);

		// no dialogs, wait for next poll
		AddToChat(pastState);
	}
	
	private void AddToChat(ContestTO state)
	{
		ChatNotification.AddToAllianceChat(Lang.Tran("chat-" + GetLangKey() + "-waiting"), 
			DateUtils.UnixTimeStampToDateTime(state.stageStartTime), false);
	}
	
	private void ShowDialog()
	{
		// The dialog is shown only if neither this handler nor the current handler for the type
		// has been seen, and showing it marks this handler as seen.
		if (!UserHaveSeen && !(contests.Get(ContestType).UserHaveSeen))
		{
			UserHaveSeen = true;
			ShowMainDialog(); 
		}
	}
}
