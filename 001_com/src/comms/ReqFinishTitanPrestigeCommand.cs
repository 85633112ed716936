using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Collects a finished titan prestige: the titan gains a star and a prestige when the request
    /// is built, and onFinished runs once the server has answered.
    /// </summary>
    public class ReqFinishTitanPrestigeCommand : WolfServiceCommand
    {
        private TitanTemplate titan;

        public ReqFinishTitanPrestigeCommand()
        {
        }

        public static void FinishTitanPrestige(TitanTemplate titan, Action onFinished)
        {
            ReqFinishTitanPrestigeCommand command = new ReqFinishTitanPrestigeCommand { titan = titan };
            command.Execute(resp =>
            {
                if (onFinished != null)
                {
                    onFinished();
                }
            }, null);
        }

        /// <summary>
        /// The prestige ends: no start time, one more prestige for the titan and the player, one
        /// more star.
        /// </summary>
        internal static void ApplyFinish(PlayerTitans titans, string titanId)
        {
            titans.SetPrestigeStartTime(titanId, 0L);
            titans.GetTitanLevelTO(titanId, true).numPrestiges += 1;
            titans.IncrementTotalNumberOfPrestiges();
            titans.IncrementTitanStars(titanId);
        }

        protected override void Execute(WolfServiceReq req)
        {
            ApplyFinish(Session.Instance.Profile.Titans, titan.id);

            req.finishTitanPrestige = new ReqFinishTitanPrestige
            {
                titanId = titan.id
            };
        }
    }
}
