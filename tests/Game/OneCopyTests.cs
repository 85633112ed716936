/*
 * Writes a reward notification with raksha's ProtoOutput and reads it back with ProtoInput. It
 * checks that the ids, the reward's concrete CurrencyReward template and its Mithril amount of 25
 * all survive.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using raksha;
using Xunit;

namespace Tests.Game
{
    public class OneCopyTests
    {
        // 001's raksha NotificationTO/RewardTO/BaseReward are the built copies: 011's protobuf-net
        // RewardTO (a BaseRewardTO template) would neither be written by raksha nor read back.
        [Fact]
        public void NotificationCarryingARewardKeepsItThroughRaksha()
        {
            NotificationTO written = new NotificationTO();
            written.id = "n1";
            written.type = NotificationType.Reward;
            written.reward = new RewardTO
            {
                id = "r1",
                rewardTemplate = new CurrencyReward { resource = new Resource { type = ResourceType.Mithril, amount = 25 } }
            };

            NotificationTO read = ProtoInput.FromBytes<NotificationTO>(ProtoOutput.ToBytes(written));

            Assert.Equal("n1", read.id);
            Assert.Equal("r1", read.reward.id);
            // IsType demands the exact CurrencyReward type, so a template read back only as its
            // base type fails here.
            CurrencyReward currency = Assert.IsType<CurrencyReward>(read.reward.rewardTemplate);
            Assert.Equal(ResourceType.Mithril, currency.resource.type);
            Assert.Equal(25, currency.resource.amount);
        }
    }
}
