/*
 * Defines one crafting resource: name and description text, two images, two scaling sprites,
 * actions run on use, and an optional sell price. Image and sprite references come from keys 4, 5,
 * 6 and 8 as id strings. They are resolved lazily through GetDb<GameConfig>(), images with
 * GetUnityAssetById and sprites with GetScalingSpriteById, and each result is cached in a private
 * field. ReadKey reads keys 1 to 9 and Write writes them back under the same numbers: the id in
 * every case, other fields only when not at their default.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CraftingResourceTemplate : RakshaItem {
        public CraftingResourceTemplate() {}
        public CraftingResourceTemplate(RakshaRoot root) : base(root) { }
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue("")]
        public string description = string.Empty;
        private UnityAsset _uiImage;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        [JsonIgnore]
        public UnityAsset uiImage {
            get {
                if (_IsPropertyDirty(_uiImage, uiImage_id)) {
                    _uiImage = GetDb<GameConfig>().GetUnityAssetById(uiImage_id);
                }
                return _uiImage;
            }
        }
        private UnityAsset _portraitImage;
        [DefaultValue("")]
        public string portraitImage_id = string.Empty;
        [JsonIgnore]
        public UnityAsset portraitImage {
            get {
                if (_IsPropertyDirty(_portraitImage, portraitImage_id)) {
                    _portraitImage = GetDb<GameConfig>().GetUnityAssetById(portraitImage_id);
                }
                return _portraitImage;
            }
        }
        /// <summary>
        /// Cache for portraitPanelSprite; the getter fills it through GetScalingSpriteById whenever
        /// _IsPropertyDirty returns true for the cache and portraitPanelSprite_id.
        /// </summary>
        private ScalingSprite _portraitPanelSprite;
        [DefaultValue("")]
        public string portraitPanelSprite_id = string.Empty;
        [JsonIgnore]
        public ScalingSprite portraitPanelSprite {
            get {
                if (_IsPropertyDirty(_portraitPanelSprite, portraitPanelSprite_id)) {
                    _portraitPanelSprite = GetDb<GameConfig>().GetScalingSpriteById(portraitPanelSprite_id);
                }
                return _portraitPanelSprite;
            }
        }
        /// <summary>
        /// When read from key 7, the actions are created one by one through
        /// BaseAction.ReadAndCreate.
        /// </summary>
        public BaseAction[] useActions = new BaseAction[0];
        private ScalingSprite _uiIconScalingSprite;
        [DefaultValue("")]
        public string uiIconScalingSprite_id = string.Empty;
        [JsonIgnore]
        public ScalingSprite uiIconScalingSprite {
            get {
                if (_IsPropertyDirty(_uiIconScalingSprite, uiIconScalingSprite_id)) {
                    _uiIconScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiIconScalingSprite_id);
                }
                return _uiIconScalingSprite;
            }
        }
        /// <summary>
        /// sellPrice stays null when key 9 is absent, and Write then leaves key 9 out, so a missing
        /// price comes back as null.
        /// </summary>
        [DefaultValue(null)]
        public Resource sellPrice;
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    description = _input.ReadString();
                    break;
                case 4:
                    uiImage_id = _input.ReadString();
                    break;
                case 5:
                    portraitImage_id = _input.ReadString();
                    break;
                case 6:
                    portraitPanelSprite_id = _input.ReadString();
                    break;
                case 7:
                    useActions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                    break;
                case 8:
                    uiIconScalingSprite_id = _input.ReadString();
                    break;
                case 9:
                    // Reads a single nested Resource with ReadObject rather than a list.
                    sellPrice = (Resource)_input.ReadObject(typeof(Resource));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        /// <summary>
        /// Example: a fresh instance given only an id and a name writes key 1, key 2 and key 7. Key
        /// 7 is written because useActions starts as an empty, non-null array; every other field
        /// holds its default and is left out.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, id);
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (description != string.Empty) {
                _output.Write(3, description);
            }
            if (!String.IsNullOrEmpty(uiImage_id)) {
                _output.Write(4, uiImage_id);
            }
            if (!String.IsNullOrEmpty(portraitImage_id)) {
                _output.Write(5, portraitImage_id);
            }
            if (!String.IsNullOrEmpty(portraitPanelSprite_id)) {
                _output.Write(6, portraitPanelSprite_id);
            }
            if (useActions != null) {
                _output.Write(7, useActions);
            }
            if (!String.IsNullOrEmpty(uiIconScalingSprite_id)) {
                _output.Write(8, uiIconScalingSprite_id);
            }
            if (sellPrice != null) {
                _output.Write(9, sellPrice);
            }
        }
    }
}
