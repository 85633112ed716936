/*
 * Reports a kick outcome as an unsigned number under key 1 and skips other keys on read.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class RespKickMember : ProtoItem {
        public KickStatus status = KickStatus.Unknown;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.status = (KickStatus) _input.ReadUint();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Unlike the other status responses here, key 1 is written even for Unknown, so 0 is
            // sent explicitly.
            _output.Write(1, (uint) this.status);
        }

        public enum KickStatus {
            Unknown,
            Ok,
            NotAllowed
        }
    }
}
