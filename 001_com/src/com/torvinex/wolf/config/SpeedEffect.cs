/*
 * Holds two speed multipliers as floats, one for walking on field 1 and one for casting on field
 * 2. Both default to 0, and Write omits a value of exactly 0f, so a decoded copy of an unset
 * multiplier is 0 rather than 1.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SpeedEffect : RakshaItem {
        [DefaultValue(0f)]
        public float walkSpeedMulti;
        [DefaultValue(0f)]
        public float castSpeedMulti;

        public SpeedEffect() {
        }
        public SpeedEffect(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    walkSpeedMulti = _input.ReadFloat();
                    break;
                case 2:
                    castSpeedMulti = _input.ReadFloat();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // This is an exact float comparison. A value such as 0.0001f is written, and only 0f
            // is left out.
            if (walkSpeedMulti != 0f) {
                _output.Write(1, walkSpeedMulti);
            }
            if (castSpeedMulti != 0f) {
                _output.Write(2, castSpeedMulti);
            }
        }
    }

}
