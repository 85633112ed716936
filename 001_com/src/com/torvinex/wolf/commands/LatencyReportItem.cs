/*
 * Records an rpc name together with the int firstMs, read and written as keys 1 and 2 of the
 * raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class LatencyReportItem : ProtoItem {
        public int firstMs;

        public string rpcName = string.Empty;

        public LatencyReportItem() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                rpcName = _input.ReadString();
                break;
            case 2:
                firstMs = _input.ReadInt();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// Neither field is optional: both keys go out on every call, including an empty name or 0.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, this.rpcName);
            _output.Write(2, this.firstMs);
        }
    }
}
