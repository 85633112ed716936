/*
 * Carries a min and max damage value, a damage type string and two flags, and serializes them
 * under keys 1 to 5.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DamageInfo : RakshaItem {
        public DamageInfo () {}
        public DamageInfo (RakshaRoot root) : base (root) {}

        [DefaultValue(0f)] public float min;
        [DefaultValue(0f)] public float max;

        [DefaultValue("")] public string type = string.Empty;

        [DefaultValue(false)] public bool percentage;

        [DefaultValue(false)] public bool ignoreProductionEffects;

        /// <summary>
        /// The key numbers match Write, and any other key is skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: min = _input.ReadFloat(); break;
                case 2: max = _input.ReadFloat(); break;
                case 3: type = _input.ReadString(); break;
                case 4: percentage = _input.ReadBool(); break;
                case 5: ignoreProductionEffects = _input.ReadBool(); break;
                default: _input.Skip(); break;
            }
        }

        /// <summary>
        /// Zero floats, false flags and an empty type are left out. A new instance already starts
        /// with those values, so they read back unchanged.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (min != 0) _output.Write(1, min);
            if (max != 0) _output.Write(2, max);
            if (type != null && type != string.Empty) _output.Write(3, type);
            if (percentage) _output.Write(4, percentage);
            if (ignoreProductionEffects) _output.Write(5, ignoreProductionEffects);
        }
    }
}
