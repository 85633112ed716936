/*
 * Starts a survival contest battle through the attack-command flow. StartCoroutine stores the
 * event id and runs GetAndFightCoroutine. Execute asks the server for an opponent at the player's
 * current streak, and PrepareWorldSetup configures the survival battle and pays for it.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

namespace comms
{
	internal class StartSurvivalBattleCommand : AttackPlayerCommand
	{
		private string eventId;

		public StartSurvivalBattleCommand()
		{

		}

		public static Coroutine StartCoroutine(string eventId)
		{
			StartSurvivalBattleCommand command = new StartSurvivalBattleCommand();
			command.eventId = eventId;
			return Session.Instance.StartCoroutine(command.GetAndFightCoroutine());
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.findSurvivalModePlayerToAttack = new ReqFindSurvivalModePlayerToAttack
			{
				eventId = eventId,
				battleStage = Session.Instance.Profile.SurvivalEvents.GetCurrentStreak(eventId),
			};
		}

		/// <summary>
		/// Pays only after the shared setup has run.
		/// </summary>
		protected override void PrepareWorldSetup(PVPWorldSetup setup)
		{
			PrepareWorldSetup(setup, eventId);
			setup.PayForBattle();
		}

		/// <summary>
		/// Public and static, so a setup can be configured for an event without paying. Streaks are
		/// filled in only when the profile has survival event data, while the titan single-use rule
		/// is applied in every case.
		/// </summary>
		public static void PrepareWorldSetup(PVPWorldSetup setup, string eventId)
		{
			setup.battleType = BattleType.BTSurvivalContest;
			setup.survivalEventId = eventId;
			if (Session.Instance.Profile.SurvivalEvents != null)
			{
				setup.BattleStreak = Session.Instance.Profile.SurvivalEvents.GetCurrentStreak(eventId);
				setup.BestBattleStreak = Session.Instance.Profile.SurvivalEvents.GetBestStreak(eventId);
			}
			RelicUtils.EnforceTitanRuleOnlyUseOnce(setup);
		}

		protected override PlayerToAttackTO GetPlayerToAttack(WolfServiceResult result)
		{
			WolfServiceResp resp = result.Response;

			// Returns null when the response is missing or has no survival section.
			if (resp != null && resp.findSurvivalModePlayerToAttack != null)
			{
				return resp.findSurvivalModePlayerToAttack.playerToAttack;
			}

			return null;
		}

		protected override void OnFailed(WolfServiceResult result)
		{
			var dialogData = new BasicDialog.DialogData("title-headline-2")
			{
				Title = "findplayer-noplayer-title".Tran("Multiplayer"),
				Headline = "findplayer-noplayer-headline".Tran("Sorry!"),
				Body = "findplayer-noplayer".Tran("Sorry there is no one to attack.")
			};
			BasicDialog.Show(dialogData);
		}

		protected override bool CostsBattleStone()
		{
			return true;
		}

		protected override TransitionType GetTransitionType()
		{
			return TransitionType.SurvivalBattle;
		}
	}
}
