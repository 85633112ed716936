/*
 * Holds a donation status sent as an unsigned number under key 1. Other keys are skipped on read,
 * and Unknown is left out on write.
 */
namespace com.torvinex.wolf.commands {
    using raksha;
    using System.ComponentModel;

    public class RespDonateTroop : ProtoItem {
        [DefaultValue(DonateStatus.Unknown)]
        public DonateStatus status = DonateStatus.Unknown;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    // The uint is cast straight to DonateStatus, so a number with no named member,
                    // such as 9, is kept as that number and not refused.
                    this.status = (DonateStatus) _input.ReadUint();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.status != DonateStatus.Unknown) {
                _output.Write(1, (uint) this.status);
            }
        }

        public enum DonateStatus {
            Unknown,
            Ok,
            Full,
            Rejected,
            Unused4,
            Unused5
        }
    }
}
