/*
 * Returns chat notifications as a NotificationTO array under key 1. ReadKey skips other keys.
 * Write sends the array unless it is null, and when key 1 is missing a reader keeps the empty
 * initializer.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class RespGetChat : ProtoItem {

        public NotificationTO[] chatNotifications = new NotificationTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.chatNotifications = (NotificationTO[]) _input.ReadObjects(typeof(NotificationTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.chatNotifications != null) {
                _output.Write(1, this.chatNotifications);
            }
        }
    }
}
