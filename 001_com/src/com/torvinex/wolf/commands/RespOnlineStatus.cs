/*
 * Returns online statuses as a PlayerOnlineTO array under key 1, and other keys are skipped. Write
 * sends the array unless it is null, and when key 1 is absent a reader keeps the empty
 * initializer.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class RespOnlineStatus : ProtoItem {

        public PlayerOnlineTO[] onlineStatus = new PlayerOnlineTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.onlineStatus = (PlayerOnlineTO[]) _input.ReadObjects(typeof(PlayerOnlineTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.onlineStatus != null) {
                _output.Write(1, this.onlineStatus);
            }
        }
    }
}
