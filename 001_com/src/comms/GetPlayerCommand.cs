/*
 * StartVisitCoroutine stores the player id and the optional contest ids in a new command and runs
 * VisitCoroutine on the session, and the Execute override copies those three values into
 * req.visitPlayer. VisitCoroutine waits for the reply behind a quick-load transition. It then
 * builds a PlayerProfile from the returned PlayerTO and passes it, together with that player's
 * village layout, to a VisitWorldSetup for the scene change.
 */
using System;
using System.Collections;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
    /// <summary>
    /// Fetches another player's village and profile. StartVisitCoroutine then opens it as a visit;
    /// a contest node and contest may be named when the visit is a scout from the war map.
    /// </summary>
    public class GetPlayerCommand : WolfServiceCommand
    {
        public string clide;
        private string contestNodeId;
        private string contestId;

        public GetPlayerCommand()
        {
        }

        public static Coroutine StartVisitCoroutine(string clide, Action returnAction = null, string contestNodeId = null, string contestId = null)
        {
            GetPlayerCommand command = new GetPlayerCommand
            {
                clide = clide,
                contestNodeId = contestNodeId,
                contestId = contestId
            };
            return Session.Instance.StartCoroutine(command.VisitCoroutine(returnAction));
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.visitPlayer = new ReqVisitPlayer
            {
                clide = clide,
                contestNodeId = contestNodeId,
                contestId = contestId
            };
        }

        private IEnumerator VisitCoroutine(Action returnAction)
        {
            Transition.Lock transition = Transition.Show(TransitionType.QuickLoad);
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));
            transition.Release();

            if (result.Offline)
            {
                OfflineUtils.ShowOfflineDialog();
                yield break;
            }

            WolfServiceResp resp = result.Response;
            // A missing response, a non-OK status or a missing visitPlayer or player only logs a
            // warning: no dialog opens and the current scene stays.
            if (resp == null || resp.status != RespStatus.OK || resp.visitPlayer == null || resp.visitPlayer.player == null)
            {
                Logger.WarnCh("comms", "Could not load player to visit", clide);
                yield break;
            }

            PlayerTO player = resp.visitPlayer.player;
            PlayerProfile profile = new PlayerProfile();
            profile.PopulateFromTO(player, false, true);

            VisitWorldSetup setup = new VisitWorldSetup(player.villageLayout, profile, resp.visitPlayer.allianceRecruitmentMessageExists, player);
            // returnAction becomes ExitOverride even when it is null, so the caller's hook is
            // passed through unchanged.
            setup.ExitOverride = returnAction;
            // Yielding here keeps the returned Coroutine running until GoToWorld's own wait
            // completes.
            yield return Session.Instance.Scenes.GoToWorld(setup);
        }
    }
}
