/*
 * Carries a subscription id and two long timestamps, consume time and next claim time, under keys
 * 1 to 3; each is written only when it differs from its DefaultValue.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqConsumeSubscriptionReward : ProtoItem
    {
        [DefaultValue("")]
        public string subscriptionId = string.Empty;
        [DefaultValue(0L)]
        public long consumeTime;
        [DefaultValue(0L)]
        public long nextClaimTime;

        public ReqConsumeSubscriptionReward()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.subscriptionId = _input.ReadString();
                    break;

                case 2:
                    this.consumeTime = _input.ReadLong();
                    break;

                case 3:
                    this.nextClaimTime = _input.ReadLong();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(this.subscriptionId))
            {
                _output.Write(1, this.subscriptionId);
            }
            // A zero time is left out and reads back as zero, because an absent key leaves the
            // long at its default; on the wire a zero cannot be told apart from a value that was
            // never set.
            if (this.consumeTime != 0L)
            {
                _output.Write(2, this.consumeTime);
            }
            if (this.nextClaimTime != 0L)
            {
                _output.Write(3, this.nextClaimTime);
            }
        }
    }
}
