/*
 * Handles the running stage of a kingdom league. It reports a contest start whether the stage is
 * entered live or from a past state, asks the server once per league round to move on, and reports
 * a state change after each battle tied to a contest node.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeagueInProgress : KingdomLeagueStage
{
	private int lastNudgedRound = -1;
	
	public KingdomLeagueInProgress()
	{
	}
	
	protected override void StateEnteredLive (ContestTO state = null)
	{
		base.StateEnteredLive (state);
		SendAnalytic("contest.start", null);
	}
	
	public override void StateEnteredPreSync (ContestTO pastState)
	{
		base.StateEnteredPreSync (pastState);
		SendAnalytic("contest.start", null);
	}
	
	public override void TryNudgeForNextRound ()
	{
		// DayIndex only grows, so the starting value of -1 lets the first call through on day 0,
		// and later calls in the same round do nothing.
		if (lastNudgedRound < DayIndex) 
		{
			lastNudgedRound = DayIndex;
			Logger.InfoCh("contests", "Nudging kingdom league round: " + ContestTemplate.id + "@" + StageTemplate.id + ": " + Id + " round: " + DayIndex);
			comms.NudgeContestCommand.CreateAndEnqueue(Id, ContestTemplate, StageTemplate);
		}
	}
	
	public override void OnBattleFinished(TileWorld world)
	{
		PVPWorldSetup setup = (world.Setup as PVPWorldSetup);
		if (setup == null || String.IsNullOrEmpty(setup.ContestNodeId))
			return;
		
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict["transaction_id"] = setup.battleId;
		SendAnalytic("contest.state.change", dict);
	}

	private void AddToChat(ContestTO state)
	{
	}
}
