/*
 * Message with no fields: ReadKey sends every key to _input.Skip() and stores nothing, and Write
 * leaves the output without any keys.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespRegisterDevice : ProtoItem
    {
        public RespRegisterDevice()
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
