/*
 * Returns a SetNameResult under key 1 as an unsigned number, and other keys are skipped on read.
 */
namespace com.torvinex.wolf.commands {
    using raksha;
    using System.ComponentModel;

    public class RespNameVillage : ProtoItem {

        [DefaultValue(SetNameResult.UnknownSetNameResult)]
        public SetNameResult result = SetNameResult.UnknownSetNameResult;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    // The cast keeps any uint, so a number with no named member is stored
                    // unchanged.
                    this.result = (SetNameResult) _input.ReadUint();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // UnknownSetNameResult is left out, so a reader keeps that same value from the field
            // initializer.
            if (this.result != SetNameResult.UnknownSetNameResult) {
                _output.Write(1, (uint) this.result);
            }
        }
    }
}
