/*
 * Carries the lastGlobalChatId string as key 1 of the raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class NotificationHandshakesTO : ProtoItem {
        [DefaultValue("")]
        public string lastGlobalChatId = string.Empty;

        public NotificationHandshakesTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                lastGlobalChatId = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// A null or empty id writes nothing, and the reader then keeps string.Empty; any other key
        /// received on read is passed to Skip.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!(string.IsNullOrEmpty(this.lastGlobalChatId))) {
                _output.Write(1, this.lastGlobalChatId);
            }
        }
    }
}
