/*
 * Sends a membership request for an alliance behind a quick-load transition and reports problems
 * to the player. StartCoroutine runs JoinCoroutine on the session. JoinCoroutine releases the
 * transition once the call returns and shows the offline dialog when offline. Otherwise it shows a
 * failure dialog when the reply carries a status other than Ok. Nothing on the profile is changed
 * here.
 */
using System.Collections;
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Asks to join an alliance. The membership itself reaches the profile through the server's
    /// membership sync; a refused request is shown to the player.
    /// </summary>
    public class RequestJoinAllianceCommand : WolfServiceCommand
    {
        private Alliance alliance;

        public RequestJoinAllianceCommand()
        {
        }

        public static UnityEngine.Coroutine StartCoroutine(Alliance alliance)
        {
            RequestJoinAllianceCommand command = new RequestJoinAllianceCommand { alliance = alliance };
            return Session.Instance.StartCoroutine(command.JoinCoroutine());
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.requestMembership = new ReqRequestMembership
            {
                allianceId = alliance.Id
            };
        }

        private IEnumerator JoinCoroutine()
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

            RespRequestMembership resp = result.Response != null ? result.Response.requestMembership : null;
            // A missing reply or a missing requestMembership part shows nothing, the same as Ok.
            if (resp != null && resp.status != RespRequestMembership.RequestMembershipStatus.Ok)
            {
                // The key is "joinalliance-fail-" plus the status name in lower case, so each
                // status can have its own text.
                string langkey = "joinalliance-fail-" + resp.status.ToString().ToLower();
                var data = new BasicDialog.DialogData("title-headline-2");
                data.Title = Lang.Tran("joinalliance-fail-title", "Kingdom");
                data.Headline = Lang.Tran("joinalliance-fail-headline", "Sorry!");
                // A status with no translation of its own falls back to the generic message.
                data.Body = Lang.HasTran(langkey) ? Lang.Tran(langkey) : Lang.Tran("joinalliance-fail", "You could not join this kingdom.");
                BasicDialog.Show(data);
            }
        }
    }
}
