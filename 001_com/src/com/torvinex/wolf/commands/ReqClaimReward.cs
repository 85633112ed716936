/*
 * Carries a reward id under key 1 and an optional RewardClaimDataTO under key 2; the fields are
 * declared in a different order from their keys, and the keys alone govern reading and writing.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqClaimReward : ProtoItem
    {
        [DefaultValue((string) null)]
        public RewardClaimDataTO data;
        public string rewardId = string.Empty;

        public ReqClaimReward()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.rewardId = _input.ReadString();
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
            // rewardId is written every time, even when empty, while data is written only when
            // non-null, matching its DefaultValue of null.
            _output.Write(1, this.rewardId);
            if (this.data != null)
            {
                _output.Write(2, this.data);
            }
        }
    }
}
