/*
 * Returns alliance members as an AllianceMemberTO array under key 1. Other keys are skipped on
 * read. Write sends the array whenever it is not null, and a reader keeps the empty initializer
 * when the key is absent.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetAllianceMembers : ProtoItem {

        public AllianceMemberTO[] members = new AllianceMemberTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.members = (AllianceMemberTO[]) _input.ReadObjects(typeof(AllianceMemberTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.members != null) {
                _output.Write(1, this.members);
            }
        }
    }
}
