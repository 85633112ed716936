/*
 * Message with no fields: ReadKey hands each key it is given to _input.Skip() and keeps nothing,
 * and Write leaves the output empty.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespReconcileAttacks : ProtoItem
    {
        public RespReconcileAttacks()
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
