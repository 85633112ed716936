/*
 * Challenges another alliance to a contest built from a template, then reports the outcome. It
 * shows the offline dialog, a toast on success, or a dialog for a target already in a contest or
 * for any other failure.
 */
namespace comms
{
	using com.torvinex.wolf.config;
	using com.torvinex.wolf.commands;
	using System.Collections;
	using UnityEngine;

	public class ChallengeToContestCommand : WolfServiceCommand
	{
		private string targetAlliance;
		private ContestTemplate contestTemplate;

		private RespChallengeToContest challengeResp;

		public ChallengeToContestCommand ()
		{
		}

		public ChallengeToContestCommand (string targetAlliance, ContestTemplate contestTemplate)
		{
			this.targetAlliance = targetAlliance;
			this.contestTemplate = contestTemplate;
		}

		protected override void Execute (WolfServiceReq req)
		{
			// Relies on the values set by the two-argument constructor, because contestTemplate is
			// dereferenced here.
			req.challengeToContest = new ReqChallengeToContest() {
				allianceId = targetAlliance,
				contestTemplateId = contestTemplate.id
			};
		}

		public static Coroutine StartCoroutine (string targetAlliance, ContestTemplate contestTemplate)
		{
			var command = new ChallengeToContestCommand (targetAlliance, contestTemplate);
			return Session.Instance.StartCoroutine (command.ChallengeToContestCoroutine ());
		}

		IEnumerator ChallengeToContestCoroutine ()
		{
			WolfServiceResult result = new WolfServiceResult ();
			// Unlike the polling loops in the other commands, this yields on the Execute coroutine
			// itself and reads the result once it ends.
			yield return Session.Instance.StartCoroutine (Execute (result));

			if (result.Offline) {
				OfflineUtils.ShowOfflineDialog ();
			} else {
				// A missing response or challengeToContest section counts as Unknown, so it falls
				// through to the generic failure dialog.
				var status = result.Response?.challengeToContest != null ? result.Response.challengeToContest.status
					: RespChallengeToContest.ChallengeStatus.Unknown;
				if (status == RespChallengeToContest.ChallengeStatus.Ok) {
					AlertToast.AddToRootUI (Lang.Tran ("challenge-alliance-ok", "Alliance has been challenged!"), 10f);
				} else if (status == RespChallengeToContest.ChallengeStatus.TargetAlreadyInContest) {
					// This dialog differs from the failure dialog below only in its text keys and
					// its default body.
					BasicDialog.Show (new BasicDialog.DialogData ("title-headline-1") {
						Title = Lang.Tran ("challenge-alliance-already-in-contest-title", "Challenge Alliance"),
						Headline = Lang.Tran ("challenge-alliance-already-in-contest-headline", "Are you sure?"),
						Body = Lang.Tran ("challenge-alliance-already-in-contest", "Alliance is already in a contest")
					});
				} else {
					BasicDialog.Show (new BasicDialog.DialogData ("title-headline-1") {
						Title = Lang.Tran ("challenge-alliance-fail-title", "Challenge Alliance"),
						Headline = Lang.Tran ("challenge-alliance-fail-headline", "Are you sure?"),
						Body = Lang.Tran ("challenge-alliance-fail", "Failed to challenge alliance")
					});
				}
			}
		}
	}
}
