/*
 * Carries a ResourceType under key 1 and an int amount under key 2, and writes both every time.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;

    public class ReqFreeTopup : ProtoItem
    {
        public int amount;
        public com.torvinex.wolf.config.ResourceType resource;

        public ReqFreeTopup()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    // The resource type travels as an unsigned integer: Write casts it to uint,
                    // and ReadKey casts the ReadUint result back without checking that it is a
                    // defined member.
                    this.resource = (com.torvinex.wolf.config.ResourceType) _input.ReadUint();
                    break;

                case 2:
                    this.amount = _input.ReadInt();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, (uint) this.resource);
            _output.Write(2, this.amount);
        }
    }
}
