/*
 * Defines a shop category: an id, a name, a UI sprite reference, two flags and an ordered array of
 * ShopCategoryItem entries. ReadKey fills these from fields 1 to 6, decoding the items as nested
 * objects. Write emits the same numbers, leaving out empty strings, a null items array and false
 * flags. The uiImage property resolves uiImage_id to a ScalingSprite through GameConfig and caches
 * it.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ShopCategory : RakshaItem {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        /// <summary>
        /// Flags are written only when true, so a false value and an absent field decode the same
        /// way.
        /// </summary>
        [DefaultValue(false)]
        public bool liveChestOverride;
        [DefaultValue(false)]
        public bool appendTimeLimitedBundles;
        /// <summary>
        /// Each entry holds id references that its own properties resolve. The array keeps the
        /// decoded order.
        /// </summary>
        public ShopCategoryItem[] items = new ShopCategoryItem[0];
        [JsonItem]
        public ScalingSprite uiImage { get {
            if (_IsPropertyDirty(_uiImage, uiImage_id)) {
                _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
            }
            return _uiImage;
        } }
        private ScalingSprite _uiImage;

        public ShopCategory() {
        }
        public ShopCategory(RakshaRoot root) : base(root) { }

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
                    // The whole items array is replaced. ReadObjects is given only the element
                    // type here, with no factory method.
                    items = (ShopCategoryItem[])_input.ReadObjects(typeof(ShopCategoryItem));
                    break;
                case 5:
                    liveChestOverride = _input.ReadBool();
                    break;
                case 6:
                    appendTimeLimitedBundles = _input.ReadBool();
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
            if (!string.IsNullOrEmpty(uiImage_id)) {
                _output.Write(3, uiImage_id);
            }
            // An empty items array is still written. Only null is left out.
            if (items != null) {
                _output.Write(4, items);
            }
            if (liveChestOverride) {
                _output.Write(5, liveChestOverride);
            }
            if (appendTimeLimitedBundles) {
                _output.Write(6, appendTimeLimitedBundles);
            }
        }
    }

}
