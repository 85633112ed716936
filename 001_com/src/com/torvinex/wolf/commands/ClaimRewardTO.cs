/*
 * Pairs a reward template with its claim data, both optional, and moves them through the raksha
 * stream format as keys 1 and 2.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class ClaimRewardTO : ProtoItem {
        [DefaultValue(null)]
        public com.torvinex.wolf.config.BaseReward rewardTemplate;

        [DefaultValue(null)]
        public RewardClaimDataTO claimData;

        public ClaimRewardTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                // Built through BaseReward.ReadAndCreate rather than the typed ReadObject call
                // that claimData uses on key 2.
                rewardTemplate = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
                break;
            case 2:
                claimData = (RewardClaimDataTO)_input.ReadObject(typeof(RewardClaimDataTO));
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// A null member is simply left out, so either field may come back null after a read.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if ((this.rewardTemplate != null)) {
                _output.Write(1, this.rewardTemplate);
            }
            if ((this.claimData != null)) {
                _output.Write(2, this.claimData);
            }
        }
    }
}
