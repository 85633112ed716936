using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Battle stones come back one per stoneRechargeTimeSeconds after the last harvest, up to
    /// stonesCap. Checked every physics step; a command is queued only when at least one stone is
    /// due, and it adds the stones and moves the harvest time on by the periods used.
    /// </summary>
    public class HarvestStonesCommand : WolfServiceCommand
    {
        private int harvested;
        private long harvestTime;

        public HarvestStonesCommand()
        {
        }

        public static void TryCreateAndEnqueue()
        {
            if (!Session.Exists || Session.Instance.Profile == null || Session.Instance.Network == null)
            {
                return;
            }

            UserProfile profile = Session.Instance.Profile;
            long rechargeMs = Config.Shared.globals.stoneRechargeTimeSeconds * 1000L;
            int missing = (int)Config.Shared.globals.stonesCap - profile.Resources.Get(ResourceType.Stones);
            if (rechargeMs <= 0 || missing <= 0)
            {
                return;
            }

            long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            long lastHarvest = profile.Records.stonesHarvestTimeLong;
            long due = (now - lastHarvest) / rechargeMs;
            if (due <= 0)
            {
                return;
            }

            int harvested = (int)System.Math.Min(due, missing);
            // Reaching the cap restarts the clock now; otherwise the unused part of the current
            // period is kept.
            long harvestTime = harvested == missing ? now : lastHarvest + harvested * rechargeMs;

            Session.Instance.Network.Enqueue(new HarvestStonesCommand
            {
                harvested = harvested,
                harvestTime = harvestTime
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            profile.Resources.Add(ResourceType.Stones, harvested);
            profile.profileExtraTo.stonesHarvestTime = harvestTime;

            req.harvestStones = new ReqHarvestStones
            {
                harvested = harvested,
                harvestTime = harvestTime
            };
        }
    }
}
