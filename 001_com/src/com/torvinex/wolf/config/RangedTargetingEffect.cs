/*
 * Holds the settings of a ranged targeting effect and serializes them by key, with effect_id
 * resolved on demand into an EffectTemplate array through GameConfig. Scalar fields are written
 * only when they differ from their initializers. String arrays are always written, and targets is
 * written as one key 3 entry per element.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class RangedTargetingEffect : global::raksha.RakshaItem
    {
        // Default: ""
        public string[] effect_id = new string[0];
        /// <summary>
        /// Filled by the effect property the first time it is read while null.
        /// </summary>
        private EffectTemplate[] _effect;
        // Default: 0
        [DefaultValue(0f)]
        public float range;
        // Default: null
        public AbilityTargets[] targets= new AbilityTargets[0];
        // Default: null
        public string[] targetableFlags = new string[0];
        // Default: null
        public string[] notTargetableFlags = new string[0];
        // Default: 0.25f
        [DefaultValue(0.25f)]
        public float updateFrequency = 0.25f;
        // Default: TargetType.Closest
        [DefaultValue(TargetType.Closest)]
        public TargetType targetType;
        // Default: null
        public string[] tagPriority = new string[0];
        // Default: 1
        [DefaultValue(1)]
        public uint simultaneousTargets = 1u;

        public RangedTargetingEffect()
            : base()
        {
        }

        public RangedTargetingEffect(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public EffectTemplate[] effect {
            // Unlike the single-object lookups in the other templates, this checks only for null.
            // The list is fetched once, and later changes to effect_id are not seen while _effect
            // stays non-null.
            get{
                if (_effect == null) {
                    _effect = this.GetDb<GameConfig>().GetEffectsList(effect_id);
                }
                return _effect;
            }
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            case 1: {
                // Default: ""
                    this.effect_id = _input.ReadStrings();
                    break;
                }
            case 2: {
                // Default: 0
                
                range = _input.ReadFloat();
                break;
            }
            case 3: {
                // Default: null
                
                uint[] values = _input.ReadUints();
                // Each ReadKey call for key 3 replaces targets with a new array the length of
                // values, and each uint is cast to AbilityTargets.
                targets = new AbilityTargets[values.Length];
                // Walks indices from Length - 1 down to 0: for 3 values it fills indices 2, 1 and
                // 0, and for an empty read it does nothing.
                for (int i = targets.Length; --i >= 0; ) {
                    targets[i] = (AbilityTargets) values[i];
                }
                break;
            }
            case 4: {
                // Default: null
                
                targetableFlags = _input.ReadStrings();
                break;
            }
            case 5: {
                // Default: null
                
                notTargetableFlags = _input.ReadStrings();
                break;
            }
            case 6: {
                // Default: 0.25f
                
                updateFrequency = _input.ReadFloat();
                break;
            }
            case 7: {
                // Default: TargetType.Closest
                
                targetType = (TargetType)_input.ReadUint();
                break;
            }
            case 8: {
                // Default: null
                
                tagPriority = _input.ReadStrings();
                break;
            }
            case 9: {
                // Default: 1
                
                simultaneousTargets = _input.ReadUint();
                break;
            }
            default: {
                _input.Skip();
                break;
            }
            }
        }

        public override void Write(global::raksha.ProtoOutput _output)
        {
            _output.Write(1, effect_id);
            if(range != 0f) {
                _output.Write(2, range);
            }
            // Each target becomes its own key 3 carrying its uint value; a null or empty array
            // writes no key 3, which leaves the initializer's empty array on read.
            if(targets != null && targets.Length > 0) {
                for (int _i = 0, _len = targets.Length; _i < _len; ++_i) {
                    _output.Write(3, (uint)targets[_i]);
                }
            }
            _output.Write(4, targetableFlags);
            _output.Write(5, notTargetableFlags);
            if(updateFrequency != 0.25f) {
                _output.Write(6, updateFrequency);
            }
            // targetType has no initializer, so a new instance holds the enum's zero value, while
            // Write omits only TargetType.Closest.
            if(targetType != TargetType.Closest) {
                _output.Write(7, (uint)targetType);
            }
            _output.Write(8, tagPriority);
            if(simultaneousTargets != 1u) {
                _output.Write(9, simultaneousTargets);
            }
        }
    }
}
