/*
 * Returns alliance project statuses as an AllianceProjectStatusTO array under key 1. ReadKey skips
 * any other key. Write outputs the array unless it is null, and without key 1 a reader keeps the
 * empty array set here.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetAllianceProjects : ProtoItem {

        public AllianceProjectStatusTO[] projects = new AllianceProjectStatusTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.projects = (AllianceProjectStatusTO[]) _input.ReadObjects(typeof(AllianceProjectStatusTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.projects != null) {
                _output.Write(1, this.projects);
            }
        }
    }
}
