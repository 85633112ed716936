/*
 * Message with no payload: ReadKey sends each key to _input.Skip() and keeps nothing, and Write
 * emits no keys at all.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSellBuilding : ProtoItem
    {
        public RespSellBuilding()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
        }
    }
}
