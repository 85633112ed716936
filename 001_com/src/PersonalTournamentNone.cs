/*
 * Lets a personal tournament start from the no-contest stage whenever a contest is available and
 * it is not the template this handler last sent a start for.
 */
using com.torvinex.wolf.config;

public class PersonalTournamentNone : PersonalTournamentStage
{
	private ContestTemplate lastSignedUpContest = null;

	public PersonalTournamentNone()
	{
	}
	
	public override bool CanStartContest()
	{
		ContestTemplate contest = FindAvailableContest();
		return contest != null && lastSignedUpContest != contest;	
	}

	protected override void OnContestStartSent(ContestTemplate contest)
	{
		lastSignedUpContest = contest;
	}
}
