/*
 * Carries one guardian mode flag as key 1 of the raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class GuardianModeChangeTO : ProtoItem {
        [DefaultValue(false)]
        public bool guardianModeEnabled;

        public GuardianModeChangeTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                guardianModeEnabled = _input.ReadBool();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// Only true is sent. A false value produces an empty message, and the reader keeps the
        /// field's initial false.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (this.guardianModeEnabled) {
                _output.Write(1, this.guardianModeEnabled);
            }
        }
    }
}
