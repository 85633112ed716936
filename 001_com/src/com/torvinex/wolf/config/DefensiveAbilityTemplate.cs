/*
 * Describes a defensive ability: an id, the AbilityTemplate it uses, a colour and display text, a
 * UI image, damage and duration figures for display, an element type, a tower effect prefab, a
 * daily campaign flag and tag strings. Three properties turn stored ids into an AbilityTemplate
 * and two UnityAssets through GameConfig, and look them up again only when _IsPropertyDirty flags
 * the cache. ReadKey and Write share keys 1 to 13.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DefensiveAbilityTemplate : RakshaItem {
        public DefensiveAbilityTemplate () {}
        public DefensiveAbilityTemplate (RakshaRoot root) : base (root) {}

        [DefaultValue("")] public string id = string.Empty;

        [DefaultValue("")] public string ability_id = string.Empty;
        [JsonIgnore]
        public AbilityTemplate ability {get {
            if (_IsPropertyDirty(_ability, ability_id))
                _ability = GetDb<GameConfig>().GetAbilityById(ability_id);
            return _ability;}
        }
        private AbilityTemplate _ability;

        [DefaultValue("")] public string colour = string.Empty;

        [DefaultValue("")] public string title = string.Empty;
        [DefaultValue("")] public string desc = string.Empty;

        [DefaultValue("")] public string uiImage_id = string.Empty;
        [JsonIgnore]
        public UnityAsset uiImage {get {
            if (_IsPropertyDirty(_uiImage, uiImage_id))
                _uiImage = GetDb<GameConfig>().GetUnityAssetById(uiImage_id);
            return _uiImage;}
        }
        private UnityAsset _uiImage;

        [DefaultValue("")] public string detailText = string.Empty;

        /// <summary>
        /// displayDamages and displayDurations are separate arrays, and nothing here ties their
        /// lengths together.
        /// </summary>
        public DamageInfo[] displayDamages = new DamageInfo[]{};
        public float[] displayDurations = new float[]{};

        /// <summary>
        /// There is no initializer, so the field starts at the enum's zero value, which Write
        /// leaves out.
        /// </summary>
        [DefaultValue(TitanElementType.TitanElementFire)] public TitanElementType type;

        [DefaultValue("")] public string towerEffectPrefab_id = string.Empty;
        [JsonIgnore]
        public UnityAsset towerEffectPrefab {get {
            if (_IsPropertyDirty(_towerEffectPrefab, towerEffectPrefab_id))
                _towerEffectPrefab = GetDb<GameConfig>().GetUnityAssetById(towerEffectPrefab_id);
            return _towerEffectPrefab;}
        }
        private UnityAsset _towerEffectPrefab;

        /// <summary>
        /// Written under key 12 only when it is true.
        /// </summary>
        [DefaultValue(false)] public bool notAllowedOnDailyCampaign;

        public string[] tags = new string[]{};

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: id = _input.ReadString(); break;
                case 2: ability_id = _input.ReadString(); break;
                case 3: colour = _input.ReadString(); break;
                case 4: title = _input.ReadString(); break;
                case 5: desc = _input.ReadString(); break;
                case 6: uiImage_id = _input.ReadString(); break;
                case 7: detailText = _input.ReadString(); break;
                // DamageInfo elements are read without a factory argument, unlike the BaseReward
                // lists that pass ReadAndCreate.
                case 8: displayDamages = (DamageInfo[])_input.ReadObjects(typeof(DamageInfo)); break;
                // ReadFloats replaces the whole duration array.
                case 9: displayDurations = _input.ReadFloats(); break;
                case 10: type = (TitanElementType)_input.ReadUint(); break;
                case 11: towerEffectPrefab_id = _input.ReadString(); break;
                case 12: notAllowedOnDailyCampaign = _input.ReadBool(); break;
                case 13: tags = _input.ReadStrings(); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (id != null && id != string.Empty) _output.Write(1, id);
            if (ability_id != null && ability_id != string.Empty) _output.Write(2, ability_id);
            if (colour != null && colour != string.Empty) _output.Write(3, colour);
            if (title != string.Empty) _output.Write(4, title);
            if (desc != string.Empty) _output.Write(5, desc);
            if (uiImage_id != null && uiImage_id != string.Empty) _output.Write(6, uiImage_id);
            if (detailText != string.Empty) _output.Write(7, detailText);
            if (displayDamages != null) _output.Write(8, displayDamages);
            // displayDurations and tags are written even when empty; displayDamages is written
            // only when it is not null.
            _output.Write(9, displayDurations);
            if (type != 0) _output.Write(10, (uint)type);
            if (towerEffectPrefab_id != null && towerEffectPrefab_id != string.Empty) _output.Write(11, towerEffectPrefab_id);
            if (notAllowedOnDailyCampaign) _output.Write(12, notAllowedOnDailyCampaign);
            _output.Write(13, tags);
        }
    }
}
