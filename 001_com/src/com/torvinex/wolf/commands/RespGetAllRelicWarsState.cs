/*
 * Returns the state of relic wars as a RelicWarStateTO array under key 1. ReadKey skips other
 * keys, and Write sends the array unless it is null, so an empty array is still written.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetAllRelicWarsState : ProtoItem {

        public RelicWarStateTO[] relics = new RelicWarStateTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.relics = (RelicWarStateTO[]) _input.ReadObjects(typeof(RelicWarStateTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.relics != null) {
                _output.Write(1, this.relics);
            }
        }
    }
}
