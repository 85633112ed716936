using System.Collections;
using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Leaves the player's alliance: the membership is dropped from the profile when the request is
    /// built, and a transition covers the wait for the server.
    /// </summary>
    public class LeaveAllianceCommand : WolfServiceCommand
    {
        public LeaveAllianceCommand()
        {
        }

        public static UnityEngine.Coroutine StartDepartureSequence()
        {
            return Session.Instance.StartCoroutine(new LeaveAllianceCommand().LeaveCoroutine());
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.leaveAlliance = new ReqLeaveAlliance();
            Session.Instance.Profile.AllianceMembership = null;
        }

        private IEnumerator LeaveCoroutine()
        {
            Transition.Lock transition = Transition.Show(TransitionType.QuickLoad);
            WolfServiceResult result = new WolfServiceResult();
            yield return Session.Instance.StartCoroutine(Execute(result));
            transition.Release();

            if (result.Offline)
            {
                OfflineUtils.ShowOfflineDialog();
            }
        }
    }
}
