/*
 * Starts a kingdom league contest through the shared StartContestCommand flow. StartCoroutine sets
 * the template and runs the shared coroutine, and Execute sends the template id. The two overrides
 * read the status and the contest from the startKingdomLeague part of the response.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
	public class StartKingdomLeagueCommand : StartContestCommand
	{
		public StartKingdomLeagueCommand ()
		{

		}		

		protected override void Execute (WolfServiceReq req)
		{
			req.startKingdomLeague = new ReqStartKingdomLeague();
			req.startKingdomLeague.contestTemplateId = contest.id;
		}		

		public static UnityEngine.Coroutine StartCoroutine(ContestTemplate contest)
		{
			StartKingdomLeagueCommand command = new StartKingdomLeagueCommand ();
			command.contest = contest;
			return Session.Instance.StartCoroutine (command.StartContestCoroutine ());
		}
		protected override StartStatus getStatus (WolfServiceResp resp)
		{
			return resp.startKingdomLeague.status;
		}
		protected override ContestTO getContest (WolfServiceResp resp)
		{
			return resp.startKingdomLeague.contest;
		}
	}
}
