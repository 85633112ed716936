/*
 * Carries a quest id under key 1 and an array of ClaimRewardTO under key 2.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqCompleteQuest : ProtoItem
    {
        public ClaimRewardTO[] claimRewards = new ClaimRewardTO[0];
        public string questId = string.Empty;

        public ReqCompleteQuest()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.questId = _input.ReadString();
                    break;

                case 2:
                    this.claimRewards = (ClaimRewardTO[]) _input.ReadObjects(typeof(ClaimRewardTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // questId is always written, but the array only when non-null; a missing key 2 on read
            // leaves the empty array from the initializer, so a null array comes back empty.
            _output.Write(1, this.questId);
            if (this.claimRewards != null)
            {
                _output.Write(2, this.claimRewards);
            }
        }
    }
}
