/*
 * Restarts a survival contest battle through the attack-player flow of its base class, steering
 * that flow by overriding its hooks. StartCoroutineForSurvival fills the event, battle and cost,
 * then runs GetAndFightCoroutine on the session. Execute spends the restart cost and builds a
 * restart request of survival type. GetPlayerToAttack reads the opponent from the restart reply,
 * and PrepareWorldSetup hands the event id to the survival setup. A failed lookup shows a "no one
 * to attack" dialog, and CostsBattleStone answers false.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

namespace comms
{
    /// <summary>
    /// Restarts a lost survival battle: the restart price is spent when the request is built, and
    /// the server answers with the opponent to fight again.
    /// </summary>
    internal class RecordBattleRestartCommand : AttackPlayerCommand
    {
        private string eventId;
        private string battleId;
        private Resource restartCost;

        public RecordBattleRestartCommand()
        {
        }

        public static Coroutine StartCoroutineForSurvival(string eventId, string battleId, Resource restartCost)
        {
            RecordBattleRestartCommand command = new RecordBattleRestartCommand
            {
                eventId = eventId,
                battleId = battleId,
                restartCost = restartCost
            };
            return Session.Instance.StartCoroutine(command.GetAndFightCoroutine());
        }

        protected override void Execute(WolfServiceReq req)
        {
            // A restart cost that HasCost rejects is not spent, but it is still sent in the
            // request.
            if (ConfigUtils.HasCost(restartCost))
            {
                Session.Instance.Profile.Resources.Spend(restartCost);
            }

            req.battleRestart = new ReqRecordBattleRestart
            {
                restartCost = restartCost,
                battleId = battleId,
                battleType = BattleType.BTSurvivalContest
            };
        }

        protected override void PrepareWorldSetup(PVPWorldSetup setup)
        {
            StartSurvivalBattleCommand.PrepareWorldSetup(setup, eventId);
        }

        protected override PlayerToAttackTO GetPlayerToAttack(WolfServiceResult result)
        {
            WolfServiceResp resp = result.Response;
            // Null when the reply or its restart part is missing.
            return resp != null && resp.battleRestart != null ? resp.battleRestart.playerToAttack : null;
        }

        protected override void OnFailed(WolfServiceResult result)
        {
            var dialogData = new BasicDialog.DialogData("title-headline-2")
            {
                Title = Lang.Tran("findplayer-noplayer-title", "Multiplayer"),
                Headline = Lang.Tran("findplayer-noplayer-headline", "Sorry!"),
                Body = Lang.Tran("findplayer-noplayer", "Sorry there is no one to attack.")
            };
            BasicDialog.Show(dialogData);
        }

        protected override bool CostsBattleStone()
        {
            return false;
        }

        protected override TransitionType GetTransitionType()
        {
            return TransitionType.SurvivalBattle;
        }
    }
}
