/*
 * Message carrying no data: ReadKey sends every key to _input.Skip() without storing anything, and
 * Write adds no keys to the output.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespReconcileEliteStage : ProtoItem
    {
        public RespReconcileEliteStage()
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
