/*
 * Loads a battle replay from the server and moves the player into a replay world. Both entry
 * points build a replay id and run ReplayCoroutine on the session. The coroutine sends the request
 * behind a quick-load transition, checks the reply, and builds a ReplayWorldSetup from the village
 * layout and battle result. The userAttacked flag marks the setup and sends the player home when
 * loading fails.
 */
using System;
using System.Collections;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
    /// <summary>
    /// Fetches a recorded battle with the village it was fought on and plays it back. A return
    /// action, when given, runs when the replay is cancelled or ends.
    /// </summary>
    public class ReplayAttackCommand : WolfServiceCommand
    {
        private BattleReplayId replayId;

        public ReplayAttackCommand()
        {
        }

        public static Coroutine StartCoroutine(BattleReplayId replayId, Action returnAction = null)
        {
            ReplayAttackCommand command = new ReplayAttackCommand { replayId = replayId };
            return Session.Instance.StartCoroutine(command.ReplayCoroutine(returnAction, false));
        }

        /// <summary>
        /// Plays the defence the user has just suffered; when it cannot be loaded the user goes
        /// home instead.
        /// </summary>
        public static Coroutine StartUserBeingAttacked(BattleResultTO battle)
        {
            ReplayAttackCommand command = new ReplayAttackCommand
            {
                replayId = new BattleReplayId
                {
                    AttackClide = battle.attackerClide,
                    ReplayId = battle.battleId,
                    battleType = battle.type
                }
            };
            // The replay id is taken from the battle record: the attacker id, the battle id as
            // replay id, and the battle type.
            return Session.Instance.StartCoroutine(command.ReplayCoroutine(null, true));
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.replay = new ReqReplay
            {
                replayId = replayId.ReplayId,
                attackClide = replayId.AttackClide,
                battleType = replayId.battleType
            };
        }

        private IEnumerator ReplayCoroutine(Action returnAction, bool userAttacked)
        {
            Transition.Lock transition = Transition.Show(TransitionType.QuickLoad);
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));
            // The transition is released right after the call, on every outcome, before any dialog
            // or scene change.
            transition.Release();

            WolfServiceResp resp = result.Response;
            // Any of four gaps counts as failure: no reply, a non-OK status, no replay part, or no
            // battle result.
            if (resp == null || resp.status != RespStatus.OK || resp.replay == null || resp.replay.battleResult == null)
            {
                // The offline dialog appears only for an offline result. Other failures are only
                // logged.
                if (result.Offline)
                {
                    OfflineUtils.ShowOfflineDialog();
                }
                Logger.WarnCh("comms", "Could not load replay", replayId.ReplayId);
                if (userAttacked)
                {
                    yield return Session.Instance.Scenes.GoToHomeWorld();
                }
                yield break;
            }

            ReplayWorldSetup setup = new ReplayWorldSetup(resp.replay.villageLayout, resp.replay.battleResult);
            setup.ReplayId = replayId;
            setup.IsUserAttackedReplay = userAttacked;
            // Titan levels are optional. Without them, no defender titan override is set.
            if (resp.replay.titanLevels != null)
            {
                setup.SetOverrideDefenderTitanLevels(resp.replay.titanLevels);
            }
            // With no return action, neither override is set and the setup keeps whatever it holds
            // by default.
            if (returnAction != null)
            {
                setup.CancelledReplayOverride = returnAction;
                setup.EndedReplayOverride = returnAction;
            }
            yield return Session.Instance.Scenes.GoToWorld(setup);
        }
    }
}
