using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Puts a reward into the inventory instead of applying it; it is marked claimed when the
    /// request is built. Without a stash time the current server time is used.
    /// </summary>
    public class StashRewardCommand : WolfServiceCommand
    {
        private UserProfile profile;
        private RewardTO reward;
        private long stashTime;
        private string allAvailableRewards;

        public StashRewardCommand()
        {
        }

        public static void CreateAndEnqueue(UserProfile profile, RewardTO reward, long stashTime = 0, string allAvailableRewards = null)
        {
            Session.Instance.Network.Enqueue(new StashRewardCommand
            {
                profile = profile,
                reward = reward,
                stashTime = stashTime != 0 ? stashTime : ServerTime.NowMs,
                allAvailableRewards = allAvailableRewards
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            profile.Inventory.Add(reward.rewardTemplate, stashTime);
            reward.claimed = true;

            req.stashReward = new ReqStashReward
            {
                rewardId = reward.id,
                stashTime = stashTime
            };

            Logger.InfoCh("comms", "Stashed reward", reward.id, allAvailableRewards);
        }
    }
}
