/*
 * Message with no fields: ReadKey forwards every key it receives to _input.Skip() and stores
 * nothing, and Write emits no keys at all.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespRecordOngoingBattleInput : ProtoItem
    {
        public RespRecordOngoingBattleInput()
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
