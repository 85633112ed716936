/*
 * Holds six float multipliers for a spell: min, max and curve values for damage and for effect
 * time. Every field starts at 1f, and Write leaves out any field equal to 1f, so a missing field
 * decodes back to 1f from the initializer. ReadKey maps fields 1 to 6 to the members in
 * declaration order.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SpellCurveForRarity : RakshaItem {
        /// <summary>
        /// The default is 1f, not 0f as elsewhere. For example, damageMultiplierMin = 1f is not
        /// written, while 0f is written as field 1 and read back as 0f.
        /// </summary>
        [DefaultValue(1f)]
        public float damageMultiplierMin = 1f;
        [DefaultValue(1f)]
        public float damageMultiplierMax = 1f;
        [DefaultValue(1f)]
        public float damageMultplierCurve = 1f;
        [DefaultValue(1f)]
        public float effectTimeMultiplierMin = 1f;
        [DefaultValue(1f)]
        public float effectTimeMultiplierMax = 1f;
        [DefaultValue(1f)]
        public float effectTimeMultiplierCurve = 1f;

        public SpellCurveForRarity() {
        }
        public SpellCurveForRarity(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    damageMultiplierMin = _input.ReadFloat();
                    break;
                case 2:
                    damageMultiplierMax = _input.ReadFloat();
                    break;
                case 3:
                    damageMultplierCurve = _input.ReadFloat();
                    break;
                case 4:
                    effectTimeMultiplierMin = _input.ReadFloat();
                    break;
                case 5:
                    effectTimeMultiplierMax = _input.ReadFloat();
                    break;
                case 6:
                    effectTimeMultiplierCurve = _input.ReadFloat();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Each check uses exact float inequality against 1f, matching the initializers. If an
            // initializer changed without the matching check, an omitted field would decode to a
            // different value from the one that was left out.
            if (damageMultiplierMin != 1f) {
                _output.Write(1, damageMultiplierMin);
            }
            if (damageMultiplierMax != 1f) {
                _output.Write(2, damageMultiplierMax);
            }
            if (damageMultplierCurve != 1f) {
                _output.Write(3, damageMultplierCurve);
            }
            if (effectTimeMultiplierMin != 1f) {
                _output.Write(4, effectTimeMultiplierMin);
            }
            if (effectTimeMultiplierMax != 1f) {
                _output.Write(5, effectTimeMultiplierMax);
            }
            if (effectTimeMultiplierCurve != 1f) {
                _output.Write(6, effectTimeMultiplierCurve);
            }
        }
    }

}
