/*
 * Configures a damage modifier: a value that may be additive, the damage type and target type
 * strings it applies to, a direction, a life-steal amount, and the ids of abilities and effects
 * looked up from GameConfig on first use. ReadKey and Write share the same key numbers, and keys 7
 * to 9 are not used.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DamageModifierEffect : RakshaItem {
        public DamageModifierEffect () {}
        public DamageModifierEffect (RakshaRoot root) : base (root) {}

        [DefaultValue(false)] public bool additive;
        [DefaultValue(0f)] public float value;

        /// <summary>
        /// Both type lists start empty, and Write emits keys 3 and 4 even when the arrays are
        /// empty.
        /// </summary>
        public string[] damageTypes = new string[]{};
        public string[] targetTypes = new string[]{};

        [DefaultValue(DamageModifierDirection.DamageOnly)] public DamageModifierDirection direction;

        [DefaultValue(0f)] public float lifeSteal;

        public string[] triggerAbilities_id = new string[]{};
        /// <summary>
        /// Resolved once through GetAbilitiesList while the cache is null; later changes to
        /// triggerAbilities_id do not refresh it.
        /// </summary>
        [JsonIgnore]
        public AbilityTemplate[] triggerAbilities {get {
            if (_triggerAbilities == null)
                _triggerAbilities = GetDb<GameConfig>().GetAbilitiesList(triggerAbilities_id);
            return _triggerAbilities;}}
        private AbilityTemplate[] _triggerAbilities = null;

        public string[] applyEffects_id = new string[]{};
        /// <summary>
        /// Resolved once through GetEffectsList in the same way, so the effect list is also fixed
        /// after its first access.
        /// </summary>
        [JsonIgnore]
        public EffectTemplate[] applyEffects {get {
            if (_applyEffects == null)
                _applyEffects = GetDb<GameConfig>().GetEffectsList(applyEffects_id);
            return _applyEffects;}}
        private EffectTemplate[] _applyEffects = null;

        [DefaultValue(false)] public bool firstAttackOnEachEntityBonus;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: additive = _input.ReadBool(); break;
                case 2: value = _input.ReadFloat(); break;
                case 3: damageTypes = _input.ReadStrings(); break;
                case 4: targetTypes = _input.ReadStrings(); break;
                // direction arrives as an unsigned int and is cast to the enum; Write leaves out
                // the zero value.
                case 5: direction = (DamageModifierDirection)_input.ReadUint(); break;
                case 6: lifeSteal = _input.ReadFloat(); break;
                case 10: triggerAbilities_id = _input.ReadStrings(); break;
                case 11: applyEffects_id = _input.ReadStrings(); break;
                case 12: firstAttackOnEachEntityBonus = _input.ReadBool(); break;
                // Keys 7, 8 and 9 reach this branch and are skipped.
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (additive) _output.Write(1, additive);
            if (value != 0) _output.Write(2, value);
            _output.Write(3, damageTypes);
            _output.Write(4, targetTypes);
            if (direction != 0) _output.Write(5, (uint)direction);
            if (lifeSteal != 0) _output.Write(6, lifeSteal);
            // Both id arrays are written every time, even when they are empty.
            _output.Write(10, triggerAbilities_id);
            _output.Write(11, applyEffects_id);
            if (firstAttackOnEachEntityBonus) _output.Write(12, firstAttackOnEachEntityBonus);
        }
    }
}
