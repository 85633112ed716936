/*
 * Configures a sleeping guard effect with two abilities and a range: sleepingAbility_id,
 * awakingAbility_id and the float awakeRange. Both ability ids resolve to AbilityTemplate objects
 * through GetAbilityById on GameConfig, and each result is cached in its own field. ReadKey reads
 * fields 1 to 3, and Write emits them, leaving out empty ids and a range of exactly 0.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SleepingGuardEffect : RakshaItem {
        [DefaultValue("")]
        public string sleepingAbility_id = string.Empty;
        /// <summary>
        /// Defaults to 0. Because Write skips 0f, a zero range and an absent field 2 decode to the
        /// same value.
        /// </summary>
        [DefaultValue(0f)]
        public float awakeRange;
        [DefaultValue("")]
        public string awakingAbility_id = string.Empty;
        [JsonItem]
        public AbilityTemplate sleepingAbility { get {
            if (_IsPropertyDirty(_sleepingAbility, sleepingAbility_id)) {
                _sleepingAbility = GetDb<GameConfig>().GetAbilityById(sleepingAbility_id);
            }
            return _sleepingAbility;
        } }
        private AbilityTemplate _sleepingAbility;
        /// <summary>
        /// Uses the same lookup as sleepingAbility but its own cache field, so the two can resolve
        /// to different abilities or to the same one.
        /// </summary>
        [JsonItem]
        public AbilityTemplate awakingAbility { get {
            if (_IsPropertyDirty(_awakingAbility, awakingAbility_id)) {
                _awakingAbility = GetDb<GameConfig>().GetAbilityById(awakingAbility_id);
            }
            return _awakingAbility;
        } }
        private AbilityTemplate _awakingAbility;

        public SleepingGuardEffect() {
        }
        public SleepingGuardEffect(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    sleepingAbility_id = _input.ReadString();
                    break;
                case 2:
                    // Each key is handled on its own, so the order of fields in the data does not
                    // matter.
                    awakeRange = _input.ReadFloat();
                    break;
                case 3:
                    awakingAbility_id = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (!string.IsNullOrEmpty(sleepingAbility_id)) {
                _output.Write(1, sleepingAbility_id);
            }
            if (awakeRange != 0f) {
                _output.Write(2, awakeRange);
            }
            if (!string.IsNullOrEmpty(awakingAbility_id)) {
                _output.Write(3, awakingAbility_id);
            }
        }
    }

}
