/*
 * Message with no fields: ReadKey passes every key to _input.Skip() and keeps nothing, and Write
 * leaves the output empty.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartTitanPrestige : ProtoItem
    {
        public RespStartTitanPrestige()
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
