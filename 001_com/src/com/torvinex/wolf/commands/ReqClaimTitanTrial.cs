/*
 * Carries a trial id, a float threshold and an array of ClaimRewardTO under keys 1, 2 and 3,
 * writing each one only when it differs from its default.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqClaimTitanTrial : ProtoItem
    {
        /// <summary>
        /// Because of this initializer, an absent key 3 reads as an empty array rather than null,
        /// so a null set before Write comes back empty.
        /// </summary>
        public ClaimRewardTO[] claimRewards = new ClaimRewardTO[0];
        [DefaultValue(0f)]
        public float rewardThresholdAmount;
        [DefaultValue("")]
        public string trialId = string.Empty;

        public ReqClaimTitanTrial()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.trialId = _input.ReadString();
                    break;

                case 2:
                    this.rewardThresholdAmount = _input.ReadFloat();
                    break;

                case 3:
                    this.claimRewards = (ClaimRewardTO[]) _input.ReadObjects(typeof(ClaimRewardTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(this.trialId))
            {
                _output.Write(1, this.trialId);
            }
            // The comparison treats -0f as equal to 0f, so a threshold of -0f is also omitted and
            // reads back as 0f.
            if (this.rewardThresholdAmount != 0f)
            {
                _output.Write(2, this.rewardThresholdAmount);
            }
            // A non-null empty array is still written under key 3.
            if (this.claimRewards != null)
            {
                _output.Write(3, this.claimRewards);
            }
        }
    }
}
