/*
 * Returns player search results as a PlayerTO array under key 1. Other keys are skipped on read,
 * and the array is written whenever it is not null, even when empty.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespFindPlayer : ProtoItem {

        public PlayerTO[] playerSearch = new PlayerTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.playerSearch = (PlayerTO[]) _input.ReadObjects(typeof(PlayerTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.playerSearch != null) {
                _output.Write(1, this.playerSearch);
            }
        }
    }
}
