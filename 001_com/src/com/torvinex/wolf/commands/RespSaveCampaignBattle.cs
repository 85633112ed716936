/*
 * Message with no fields: ReadKey sends every key to _input.Skip() and stores nothing, and Write
 * adds no keys to the output.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSaveCampaignBattle : ProtoItem
    {
        public RespSaveCampaignBattle()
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
