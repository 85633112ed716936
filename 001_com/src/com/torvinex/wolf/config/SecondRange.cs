/*
 * Holds a minimum and a maximum as long values, read and written as fields 1 and 2 with the Z
 * variants of the long read and of Write. A bound of zero is not written and decodes back to 0.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SecondRange : RakshaItem {
        /// <summary>
        /// Nothing here checks that min is at most max. Both values are copied exactly as decoded.
        /// </summary>
        [DefaultValue(0L)]
        public long min;
        [DefaultValue(0L)]
        public long max;

        public SecondRange() {
        }
        public SecondRange(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    min = _input.ReadLongZ();
                    break;
                case 2:
                    max = _input.ReadLongZ();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (min != 0) {
                _output.WriteZ(1, min);
            }
            if (max != 0) {
                _output.WriteZ(2, max);
            }
        }
    }

}
