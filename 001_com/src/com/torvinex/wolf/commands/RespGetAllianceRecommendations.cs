/*
 * Returns recommended alliances as an AllianceTO array under key 1. Unknown keys are skipped on
 * read. Write sends the array when it is not null, and an absent key leaves the empty initializer.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetAllianceRecommendations : ProtoItem {

        public AllianceTO[] alliances = new AllianceTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.alliances = (AllianceTO[]) _input.ReadObjects(typeof(AllianceTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.alliances != null) {
                _output.Write(1, this.alliances);
            }
        }
    }
}
