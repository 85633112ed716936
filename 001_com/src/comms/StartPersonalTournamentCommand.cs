/*
 * Starts a personal tournament through the shared StartContestCommand flow. StartCoroutine sets
 * the template and runs the shared coroutine, and Execute sends the template id. The two overrides
 * read the status and the contest from the startPersonalTournament part of the response.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
	public class StartPersonalTournamentCommand : StartContestCommand
	{
		public StartPersonalTournamentCommand ()
		{

		}		

		protected override void Execute (WolfServiceReq req)
		{
			req.startPersonalTournament = new ReqStartPersonalTournament();
			req.startPersonalTournament.contestTemplateId = contest.id;
		}

		public static UnityEngine.Coroutine StartCoroutine(ContestTemplate contest)
		{
			StartPersonalTournamentCommand command = new StartPersonalTournamentCommand ();
			command.contest = contest;
			return Session.Instance.StartCoroutine (command.StartContestCoroutine ());
		}
		protected override StartStatus getStatus (WolfServiceResp resp)
		{
			return resp.startPersonalTournament.status;
		}
		protected override ContestTO getContest (WolfServiceResp resp)
		{
			return resp.startPersonalTournament.contest;
		}
	}
}
