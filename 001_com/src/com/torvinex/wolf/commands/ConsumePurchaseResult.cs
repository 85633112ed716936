/*
 * Reports the outcome of consuming a purchase: a PurchaseResult value, two flags and four optional
 * identifier strings, read and written as keys 1 to 7 of the raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class ConsumePurchaseResult : ProtoItem {
        public PurchaseResult result;

        public bool retry;

        public bool bug;

        [DefaultValue("")]
        public string bundleId = string.Empty;

        [DefaultValue("")]
        public string transactionId = string.Empty;

        [DefaultValue("")]
        public string sku = string.Empty;

        [DefaultValue("")]
        public string timeLimitedBundleId = string.Empty;

        public ConsumePurchaseResult() {
        }

        /// <summary>
        /// The (int) casts on the case labels change nothing; the labels match the same 1 to 7 that
        /// Write passes as uint.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case (int)1:
                // The uint read is cast to PurchaseResult as is, so values with no named member
                // pass through unchanged.
                result = (PurchaseResult)_input.ReadUint();
                break;
            case (int)2:
                retry = _input.ReadBool();
                break;
            case (int)3:
                bug = _input.ReadBool();
                break;
            case (int)4:
                bundleId = _input.ReadString();
                break;
            case (int)5:
                transactionId = _input.ReadString();
                break;
            case (int)6:
                sku = _input.ReadString();
                break;
            case (int)7:
                timeLimitedBundleId = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// result, retry and bug are written on every call, false and zero included, while the four
        /// strings are dropped when empty. Example: a default instance writes keys 1, 2 and 3 only.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write((uint)1, ((uint)this.result));
            _output.Write((uint)2, this.retry);
            _output.Write((uint)3, this.bug);
            if (!(string.IsNullOrEmpty(this.bundleId))) {
                _output.Write((uint)4, this.bundleId);
            }
            if (!(string.IsNullOrEmpty(this.transactionId))) {
                _output.Write((uint)5, this.transactionId);
            }
            if (!(string.IsNullOrEmpty(this.sku))) {
                _output.Write((uint)6, this.sku);
            }
            if (!(string.IsNullOrEmpty(this.timeLimitedBundleId))) {
                _output.Write((uint)7, this.timeLimitedBundleId);
            }
        }
    }
}
