/*
 * Carries an optional BaseReward under key 1 and an optional RewardClaimDataTO under key 2; both
 * are null by default and left out of the output while null.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;
    using System.ComponentModel;

    public class ReqConsumeInventory : ProtoItem
    {
        [DefaultValue((string) null)]
        public RewardClaimDataTO data;
        [DefaultValue((string) null)]
        public com.torvinex.wolf.config.BaseReward reward;

        public ReqConsumeInventory()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    // The reward is built by BaseReward.ReadAndCreate, whereas the data under key
                    // 2 is read through ReadObject with its concrete type.
                    this.reward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
                    break;

                case 2:
                    this.data = (RewardClaimDataTO) _input.ReadObject(typeof(RewardClaimDataTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // The two checks are independent, so a message may hold the reward, the data, both or
            // neither; with both null, Write emits nothing.
            if (this.reward != null)
            {
                _output.Write(1, this.reward);
            }
            if (this.data != null)
            {
                _output.Write(2, this.data);
            }
        }
    }
}
