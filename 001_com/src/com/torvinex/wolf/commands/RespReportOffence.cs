/*
 * Message with no payload: ReadKey passes every key to _input.Skip() without storing it, and Write
 * writes nothing to the output.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespReportOffence : ProtoItem
    {
        public RespReportOffence()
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
