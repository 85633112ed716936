/*
 * Carries no data: every key is skipped and Write writes nothing.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class RespHarvestStones : ProtoItem {

        protected override void ReadKey(int _key, ProtoInput _input) {
            _input.Skip();
        }

        public override void Write(ProtoOutput _output) {
        }
    }
}
