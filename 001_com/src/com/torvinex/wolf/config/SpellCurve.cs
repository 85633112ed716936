/*
 * Groups a set of SpellCurveForRarity entries under an id. Field 1 is the id and field 2 the
 * array, which ReadObjects decodes as nested objects. Write leaves out an empty id and a null
 * array but still writes an empty array.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SpellCurve : RakshaItem {
        [DefaultValue("")]
        public string id = string.Empty;
        /// <summary>
        /// Each entry carries its own min, max and curve values for damage and for effect time. The
        /// array keeps the decoded order.
        /// </summary>
        public SpellCurveForRarity[] curvesByRarity = new SpellCurveForRarity[0];

        public SpellCurve() {
        }
        public SpellCurve(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    curvesByRarity = (SpellCurveForRarity[])_input.ReadObjects(typeof(SpellCurveForRarity));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (!string.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
            if (curvesByRarity != null) {
                _output.Write(2, curvesByRarity);
            }
        }
    }

}
