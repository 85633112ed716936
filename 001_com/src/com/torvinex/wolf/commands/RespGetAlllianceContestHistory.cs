/*
 * Returns contest history as a ContestTO array under key 1. Other keys are skipped. Write sends
 * the array unless it is null, and a reader without key 1 keeps an empty array.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetAlllianceContestHistory : ProtoItem {

        public ContestTO[] history = new ContestTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.history = (ContestTO[]) _input.ReadObjects(typeof(ContestTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.history != null) {
                _output.Write(1, this.history);
            }
        }
    }
}
