using com.torvinex.wolf.commands;

namespace comms
{
    /// <summary>
    /// Claims a reward: it is applied to the profile and marked claimed when the request is built,
    /// and the server is told what the reward placed (for a building reward, where and when).
    /// </summary>
    public class ClaimRewardCommand : WolfServiceCommand
    {
        private UserProfile profile;
        private RewardTO reward;
        private string allAvailableRewards;

        public ClaimRewardCommand()
        {
        }

        public static void CreateAndEnqueue(UserProfile profile, RewardTO reward, string allAvailableRewards = null)
        {
            Session.Instance.Network.Enqueue(new ClaimRewardCommand
            {
                profile = profile,
                reward = reward,
                allAvailableRewards = allAvailableRewards
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserRecords.RewardResults results = profile.Records.ApplyReward(reward.rewardTemplate, profile.Inventory);
            reward.claimed = true;

            req.claimReward = new ReqClaimReward
            {
                rewardId = reward.id,
                data = results.PopulateToTO()
            };

            Logger.InfoCh("comms", "Claimed reward", reward.id, allAvailableRewards);
        }
    }
}
