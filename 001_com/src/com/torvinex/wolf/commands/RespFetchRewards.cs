/*
 * Carries a page of rewards: a RewardTO array under key 1, a more-rewards flag under key 2 and the
 * last reward id under key 3. Unknown keys are skipped.
 */
namespace com.torvinex.wolf.commands {
    using raksha;
    using System.ComponentModel;

    public class RespFetchRewards : ProtoItem {

        public RewardTO[] rewards = new RewardTO[0];
        /// <summary>
        /// Write sends this flag every time, even when false, while the id is dropped when empty.
        /// </summary>
        public bool hasMoreRewards = false;
        [DefaultValue("")]
        public string lastRewardId = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    // When key 1 is absent, the field keeps its empty-array initializer instead of
                    // null.
                    this.rewards = (RewardTO[]) _input.ReadObjects(typeof(RewardTO));
                    break;

                case 2:
                    this.hasMoreRewards = _input.ReadBool();
                    break;

                case 3:
                    this.lastRewardId = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.rewards != null) {
                _output.Write(1, this.rewards);
            }
            _output.Write(2, this.hasMoreRewards);
            if (!string.IsNullOrEmpty(this.lastRewardId)) {
                _output.Write(3, this.lastRewardId);
            }
        }
    }
}
