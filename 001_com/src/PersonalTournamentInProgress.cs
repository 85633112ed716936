/*
 * Handles the running stage of a personal tournament. It reports a contest start on entry, and
 * after each counting battle it updates the player's own standing locally and reports the change.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class PersonalTournamentInProgress : PersonalTournamentStage
{
	public PersonalTournamentInProgress()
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

	private bool BattleTypeCountsTowardsPersonalTournament(BattleType battleType)
	{
		switch (battleType)
		{
			case BattleType.BTPvP:
				return true;
		}

		return false;
	}

	public override void OnBattleFinished (TileWorld world)
	{
		base.OnBattleFinished (world);
		if(Progresses == null)
			return;
		
		PVPWorldSetup setup = (world.Setup as PVPWorldSetup);
		// Only battles flagged to advance the PvP stage and of type BTPvP count toward the
		// tournament.
		if (setup == null || !setup.AdvancePvpBattleStage)
			return;

		if (!BattleTypeCountsTowardsPersonalTournament(setup.GetBattleType()))
			return;
		
		UserProfile profile = Session.Instance.Profile;
		
		BattleDirector battleDirector = world.FindComponent<BattleDirector>();
		if(battleDirector != null)
		{
			PTProgressItemTO playerScore = FindPlayerProgress(profile.Clide);
			// Once the player's scoring fights are used up, later battles change nothing.
			if(playerScore != null && playerScore.fightsRemaining > 0)
			{

				if (battleDirector.AttackerWon && world.Setup.Rewards != null)
				{
					StoredResources rewards = world.Setup.Rewards.GetAllWinningResources(battleDirector.GetBattleFinishedTimeStamp());
					if (rewards != null)
					{
						// Points added equal the winning rewards in the contest's currency, so
						// winning 40 of it adds 40. A loss adds no points but still uses up a
						// fight.
						int addPts = rewards.Get(ContestTemplate.currency);
						playerScore.points += addPts;
					}
				}
				playerScore.fightsRemaining -= 1;
				// The score time is the number of seconds from the contest start to now.
				playerScore.secondsToAchieveScore = (int)(BasicServerTime.Instance.GetCurrentTime() - StartTime).TotalSeconds;
				SortProgresses();

				Dictionary<string, string> dict = new Dictionary<string, string>();
				dict["transaction_id"] = setup.battleId;
				// The sequence is the number of scoring fights done: with 5 fights for scoring and
				// 2 remaining, it is 3.
				dict["pv_contest_sequence"] = (Confg.fightsForScoring - playerScore.fightsRemaining).ToString();
				SendAnalytic("contest.state.change", dict);
				
				AnnounceChanged();
			}
		}
	}
}
