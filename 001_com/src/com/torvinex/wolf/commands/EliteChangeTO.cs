/*
 * Holds an elite token id and an expiry value and converts them to and from the raksha stream
 * format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class EliteChangeTO : ProtoItem {
        [DefaultValue(0L)]
        public long eliteExpiryDate;

        [DefaultValue("")]
        public string eliteTokenId = string.Empty;

        public EliteChangeTO() {
        }

        /// <summary>
        /// Key order differs from declaration order: the token id is key 1 and the expiry is key 2.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                eliteTokenId = _input.ReadString();
                break;
            case 2:
                eliteExpiryDate = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        public override void Write(ProtoOutput _output) {
            if (!(string.IsNullOrEmpty(this.eliteTokenId))) {
                _output.Write(1, this.eliteTokenId);
            }
            // An expiry of 0 is not sent, so it reads back as 0, matching its DefaultValue.
            if (this.eliteExpiryDate != 0) {
                _output.Write(2, this.eliteExpiryDate);
            }
        }
    }
}
