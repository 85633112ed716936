using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Ends the player's streak in a survival event; the streak is ended on the profile when the
    /// request is built.
    /// </summary>
    public class ResetStreakCommand : WolfServiceCommand
    {
        private string survivalEventId;

        public ResetStreakCommand()
        {
        }

        public static void CreateAndEnqueue(string survivalEventId)
        {
            Session.Instance.Network.Enqueue(new ResetStreakCommand { survivalEventId = survivalEventId });
        }

        protected override void Execute(WolfServiceReq req)
        {
            Session.Instance.Profile.SurvivalEvents.EndStreak(survivalEventId);

            req.resetStreak = new ReqResetStreak
            {
                survivalEventId = survivalEventId
            };
        }
    }
}
