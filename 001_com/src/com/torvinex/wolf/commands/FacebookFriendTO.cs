/*
 * Links a clide to a Facebook id and Facebook name, read and written as keys 1 to 3 of the raksha
 * stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class FacebookFriendTO : ProtoItem {
        /// <summary>
        /// Has no DefaultValue, and Write sends it as key 1 unconditionally, even when empty,
        /// unlike the other two strings.
        /// </summary>
        public string clide = string.Empty;

        [DefaultValue("")]
        public string facebookId = string.Empty;

        [DefaultValue("")]
        public string facebookName = string.Empty;

        public FacebookFriendTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                clide = _input.ReadString();
                break;
            case 2:
                facebookId = _input.ReadString();
                break;
            case 3:
                facebookName = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// facebookId and facebookName are omitted when null or empty, so in that case both read
        /// back as string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, this.clide);
            if (!(string.IsNullOrEmpty(this.facebookId))) {
                _output.Write(2, this.facebookId);
            }
            if (!(string.IsNullOrEmpty(this.facebookName))) {
                _output.Write(3, this.facebookName);
            }
        }
    }
}
