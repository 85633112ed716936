using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Starts a titan's prestige at the current server time; the start time is set on the profile
    /// when the request is built and onStarted runs once the server has answered.
    /// </summary>
    public class ReqStartTitanPrestigeCommand : WolfServiceCommand
    {
        private TitanTemplate titan;

        public ReqStartTitanPrestigeCommand()
        {
        }

        public static void StartTitanPrestige(TitanTemplate titan, Action onStarted)
        {
            ReqStartTitanPrestigeCommand command = new ReqStartTitanPrestigeCommand { titan = titan };
            command.Execute(resp =>
            {
                if (onStarted != null)
                {
                    onStarted();
                }
            }, null);
        }

        protected override void Execute(WolfServiceReq req)
        {
            long now = ServerTime.NowMs;
            Session.Instance.Profile.Titans.SetPrestigeStartTime(titan.id, now);

            req.startTitanPrestige = new ReqStartTitanPrestige
            {
                titanId = titan.id,
                prestigeStartTime = now
            };
        }
    }
}
