/*
 * Message with no payload: ReadKey forwards every key to _input.Skip() and stores nothing, and
 * Write emits no keys at all.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSendRecruitmentMessage : ProtoItem
    {
        public RespSendRecruitmentMessage()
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
