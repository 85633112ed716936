/*
 * Handles the finished stage of a kingdom league. Whether the stage is entered live or from a past
 * state, it reports a contest end and queues the result dialog to show outside battle. The relic
 * war result dialog is used when a relic id is known and its prefab loads; otherwise the plain
 * contest result dialog is used.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeaguePost : KingdomLeagueStage
{
	public KingdomLeaguePost()
	{
	}
	
	protected override void StateEnteredLive (ContestTO state = null)
	{
		base.StateEnteredLive (state);
		
		Display();
		
		SendAnalytic("contest.end", null);
	}

	public override void StateEnteredPreSync (ContestTO pastState)
	{
		base.StateEnteredPreSync (pastState);
		// The base copies only the relic id and the rewards, so the past state's league progress
		// is loaded here before the dialog reads the standings.
		SetData(pastState.klProgress);
		
		SendAnalytic("contest.end", null);
		
		Display();
	}

	public override void PopulateAnalyticFields(Dictionary<string, string> dict)
	{
		base.PopulateAnalyticFields(dict);

		// Analytics ranks count from 1, so position index 0 is reported as rank 1, and an alliance
		// missing from the standings adds no rank.
		int myPositionIndex = Session.Instance.MyAlliance != null ? GetPositionIndex(Session.Instance.MyAlliance.Id) : -1;
		if (myPositionIndex != -1)
			dict["pv_contest_rank"] = (myPositionIndex + 1).ToString();

	}
	
	private void Display()
	{
		// queued instead of shown directly, to prevent problem when popup displayed over remote battle
		Session.Instance.Queues.QueueNonBattle(ShowDialog, false);
	}
	
	private void ShowDialog()
	{
		if(!profile.InAlliance)
			return;
		
		UserHaveSeen = true;
		
		UnityEngine.Object prefab = null;
		if (relicId != null)
		{
			prefab = ResourceLoader.Instance.Load(Config.UIConfig.relicWarContestFinishedDialog); 
			if (prefab && profile.Alliance != null)
			{
				RelicWarContestFinishedDialog dialog = RootUI.AddDialogPrefab<RelicWarContestFinishedDialog>(prefab);
				if (dialog) 
				{
					dialog.SetupWithKingdomLeague(this);
				}
			}
		}

		if (prefab == null)
		{
			prefab = ResourceLoader.Instance.Load(Config.UIConfig.contestFinishedDialog); 
			if (prefab && profile.Alliance != null)
			{
				ContestFinishedDialog dialog = RootUI.AddDialogPrefab<ContestFinishedDialog>(prefab);
				if (dialog) 
				{
					dialog.SetupKingdomLeague(this);
				}
			}
		}
	}
}
