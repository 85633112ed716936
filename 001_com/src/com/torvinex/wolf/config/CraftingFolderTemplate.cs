/*
 * Describes one crafting folder: display text, an image, a sort order, availability flags, and
 * optional links to a parent folder and to an enabling requirement. ReadKey fills the fields from
 * keys 1 to 10, with linked objects stored as id strings. Each id is resolved lazily through the
 * GameConfig database and cached in a private field. Write sends the id under key 1 in every case
 * and every other field only when it differs from its default, so reading the output back restores
 * the same values.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CraftingFolderTemplate : RakshaItem {
        public CraftingFolderTemplate() {}
        public CraftingFolderTemplate(RakshaRoot root) : base(root) { }
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        /// <summary>
        /// Cache for uiImage; the getter refreshes it from uiImage_id when _IsPropertyDirty returns
        /// true.
        /// </summary>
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
        [DefaultValue(false)]
        public bool available;
        /// <summary>
        /// sortOrder is signed and read with ReadInt; 0 is the omitted default, so a negative order
        /// is still written.
        /// </summary>
        [DefaultValue(0)]
        public int sortOrder;
        /// <summary>
        /// A folder can point to another folder of the same type by id; the getter resolves one
        /// level only, and each parent resolves its own parent on demand.
        /// </summary>
        private CraftingFolderTemplate _parentFolder;
        [DefaultValue("")]
        public string parentFolder_id = string.Empty;
        [JsonIgnore]
        public CraftingFolderTemplate parentFolder {
            get {
                if (_IsPropertyDirty(_parentFolder, parentFolder_id)) {
                    _parentFolder = GetDb<GameConfig>().GetCraftingFolderById(parentFolder_id);
                }
                return _parentFolder;
            }
        }
        [DefaultValue("")]
        public string subtitle = string.Empty;
        private RequirementTemplate _enabledRequirement;
        [DefaultValue("")]
        public string enabledRequirement_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate enabledRequirement {
            get {
                if (_IsPropertyDirty(_enabledRequirement, enabledRequirement_id)) {
                    _enabledRequirement = GetDb<GameConfig>().GetRequirementById(enabledRequirement_id);
                }
                return _enabledRequirement;
            }
        }
        [DefaultValue(false)]
        public bool enableInverse;
        [DefaultValue(false)]
        public bool hidesWhenDisabled;
        /// <summary>
        /// Key numbers follow declaration order, from 1 for id through 10 for hidesWhenDisabled;
        /// any other key is skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    uiImage_id = _input.ReadString();
                    break;
                case 4:
                    available = _input.ReadBool();
                    break;
                case 5:
                    sortOrder = _input.ReadInt();
                    break;
                case 6:
                    parentFolder_id = _input.ReadString();
                    break;
                case 7:
                    subtitle = _input.ReadString();
                    break;
                case 8:
                    enabledRequirement_id = _input.ReadString();
                    break;
                case 9:
                    enableInverse = _input.ReadBool();
                    break;
                case 10:
                    hidesWhenDisabled = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            // The id is written even when empty, so key 1 appears in every output of this class.
            _output.Write(1, id);
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (!String.IsNullOrEmpty(uiImage_id)) {
                _output.Write(3, uiImage_id);
            }
            // Booleans are written only when true; a missing key leaves the false default, so
            // false and absent read back the same.
            if (available) {
                _output.Write(4, available);
            }
            if (sortOrder != 0) {
                _output.Write(5, sortOrder);
            }
            if (!String.IsNullOrEmpty(parentFolder_id)) {
                _output.Write(6, parentFolder_id);
            }
            if (subtitle != string.Empty) {
                _output.Write(7, subtitle);
            }
            if (!String.IsNullOrEmpty(enabledRequirement_id)) {
                _output.Write(8, enabledRequirement_id);
            }
            if (enableInverse) {
                _output.Write(9, enableInverse);
            }
            if (hidesWhenDisabled) {
                _output.Write(10, hidesWhenDisabled);
            }
        }
    }
}
