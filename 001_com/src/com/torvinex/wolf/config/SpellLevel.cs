/*
 * Holds one spell level: a list of ability ids and an optional CastModifier. ReadKey reads the ids
 * as a string array and the modifier as a nested object. Write always emits field 1. The abilities
 * property turns abilities_id into AbilityTemplate objects with GetAbilitiesList.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class SpellLevel : RakshaItem {
        public string[] abilities_id = new string[0];
        [DefaultValue(null)]
        public CastModifier modifier;
        [JsonItem]
        public AbilityTemplate[] abilities { get {
            if (_abilities == null) {
                _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
            }
            return _abilities;
        } }
        private AbilityTemplate[] _abilities;

        public SpellLevel() {
        }
        public SpellLevel(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    abilities_id = _input.ReadStrings();
                    break;
                case 2:
                    modifier = (CastModifier)_input.ReadObject(typeof(CastModifier));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Field 1 is written with no emptiness check, so an empty id array is still emitted.
            _output.Write(1, abilities_id);
            if (modifier != null) {
                _output.Write(2, modifier);
            }
        }
    }

}
