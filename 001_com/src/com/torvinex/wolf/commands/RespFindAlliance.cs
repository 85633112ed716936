/*
 * Returns alliance search results as an AllianceSearchTO array under key 1, and other keys are
 * skipped on read. Write checks only for null, so an empty array is still handed to the output.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespFindAlliance : ProtoItem {

        public AllianceSearchTO[] allianceSearch = new AllianceSearchTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.allianceSearch = (AllianceSearchTO[]) _input.ReadObjects(typeof(AllianceSearchTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.allianceSearch != null) {
                _output.Write(1, this.allianceSearch);
            }
        }
    }
}
