/*
 * Carries the result of creating an alliance: an id string under key 1 and an AllianceTO under key
 * 2. ReadKey stores the value for each known key and passes any other key to Skip. Write leaves
 * out an empty id and a null alliance.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class RespCreateAlliance : ProtoItem {

        [DefaultValue("")]
        public string allianceId = string.Empty;
        [DefaultValue((string) null)]
        public AllianceTO alliance;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.allianceId = _input.ReadString();
                    break;

                case 2:
                    this.alliance = (AllianceTO) _input.ReadObject(typeof(AllianceTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // An empty id is not written, so a reader keeps its string.Empty initializer, which
            // holds the same value.
            if (!string.IsNullOrEmpty(this.allianceId)) {
                _output.Write(1, this.allianceId);
            }
            if (this.alliance != null) {
                _output.Write(2, this.alliance);
            }
        }
    }
}
