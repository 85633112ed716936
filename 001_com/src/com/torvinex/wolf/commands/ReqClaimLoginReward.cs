/*
 * Carries a single long claim time under key 1; every other key is skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqClaimLoginReward : ProtoItem
    {
        public long claimTime;

        public ReqClaimLoginReward()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_key != 1)
            {
                _input.Skip();
            }
            else
            {
                this.claimTime = _input.ReadLong();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Written even when zero, since the field carries no DefaultValue and no omission
            // check.
            _output.Write(1, this.claimTime);
        }
    }
}
