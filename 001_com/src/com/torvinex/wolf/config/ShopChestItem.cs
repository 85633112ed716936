/*
 * Describes a chest sold in the shop: an id, a name, a Resource cost, a UI sprite id and a
 * separate chestId string. ReadKey decodes fields 1 to 5, and Write emits them in the same order,
 * omitting empty strings and a null cost. The uiImage property resolves uiImage_id into a
 * ScalingSprite through GameConfig and caches it. chestId stays a plain string with no resolving
 * property.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ShopChestItem : RakshaItem {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue(null)]
        public Resource cost;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        /// <summary>
        /// This is separate from id. The two strings are decoded and written independently, as
        /// fields 1 and 5.
        /// </summary>
        [DefaultValue("")]
        public string chestId = string.Empty;
        [JsonItem]
        public ScalingSprite uiImage { get {
            // The sprite is looked up again only when _IsPropertyDirty reports the cached one out
            // of step with uiImage_id.
            if (_IsPropertyDirty(_uiImage, uiImage_id)) {
                _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
            }
            return _uiImage;
        } }
        private ScalingSprite _uiImage;

        public ShopChestItem() {
        }
        public ShopChestItem(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    // Decoded as a nested Resource object. It stays null when field 3 is absent,
                    // and Write then omits it.
                    cost = (Resource)_input.ReadObject(typeof(Resource));
                    break;
                case 4:
                    uiImage_id = _input.ReadString();
                    break;
                case 5:
                    chestId = _input.ReadString();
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
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (cost != null) {
                _output.Write(3, cost);
            }
            if (!string.IsNullOrEmpty(uiImage_id)) {
                _output.Write(4, uiImage_id);
            }
            if (!string.IsNullOrEmpty(chestId)) {
                _output.Write(5, chestId);
            }
        }
    }

}
