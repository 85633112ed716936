/*
 * Message with no payload: every key reaching ReadKey goes to _input.Skip() without being stored,
 * and Write writes nothing to the output.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespPoll : ProtoItem
    {
        public RespPoll()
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
