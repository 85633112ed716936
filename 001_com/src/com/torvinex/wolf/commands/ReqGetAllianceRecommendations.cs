/*
 * Has no fields: every key passed to ReadKey is skipped, and Write emits nothing.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqGetAllianceRecommendations : ProtoItem
    {
        public ReqGetAllianceRecommendations()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            _input.Skip();
        }

        public override void Write(ProtoOutput _output)
        {
        }
    }
}
