/*
 * Has no fields: ReadKey skips every key it is given, and Write emits nothing.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqGetAllRelicWarsState : ProtoItem
    {
        public ReqGetAllRelicWarsState()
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
