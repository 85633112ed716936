/*
 * Decides whether a kingdom league can start from the no-contest stage.
 */
using com.torvinex.wolf.config;

public class KingdomLeagueNone : KingdomLeagueStage
{
	private ContestTemplate lastSignedUpContest = null;
	
	public KingdomLeagueNone()
	{
	}
	
	public override bool CanStartContest()
	{
		if (Session.Instance.MyAlliance == null)
			return false;
		
		if(contests.Get(GetWarType()).IsWaitingActiveOrPost())
			return false;
		
		ContestTemplate contest = FindAvailableContest();	
		// A contest is refused if it is the same template that OnContestStartSent recorded, so a
		// second sign-up for it is blocked while this handler lives.
		return contest != null && lastSignedUpContest != contest;
	}
	
	protected override void OnContestStartSent(ContestTemplate contest)
	{
		lastSignedUpContest = contest;
	}
}
