/*
 * Message carrying no data: every key reaching ReadKey goes to _input.Skip(), and Write writes no
 * keys to the output.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSendChat : ProtoItem
    {
        public RespSendChat()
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
