/*
 * Message with no fields: every key given to ReadKey goes to _input.Skip() and is not stored, and
 * Write leaves the output empty.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartCampaignBattle : ProtoItem
    {
        public RespStartCampaignBattle()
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
