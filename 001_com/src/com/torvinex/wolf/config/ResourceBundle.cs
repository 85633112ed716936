/*
 * Holds one configured bundle of a resource: an id and name, a Resource cost, a resource type, a
 * fill given both as a percentage and as an absolute amount, and a UI sprite referenced by id.
 * ReadKey is called once per numbered field while decoding and sets the matching member. Write
 * emits the same field numbers and leaves out members that still hold their empty or zero value,
 * so a decoded copy falls back to the field initializers. The uiImage property turns uiImage_id
 * into a ScalingSprite through the GameConfig lookup and caches the result.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ResourceBundle : RakshaItem {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue(null)]
        public Resource cost;
        [DefaultValue(ResourceType.NA)]
        public ResourceType type;
        [DefaultValue(0f)]
        public float percentageFill;
        [DefaultValue(0)]
        public int absoluteAmount;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        /// <summary>
        /// The sprite is resolved on read rather than stored. The getter asks _IsPropertyDirty
        /// whether the cached sprite still fits uiImage_id and calls the lookup only then. JsonItem
        /// aliases JsonIgnoreAttribute, so JSON output carries only the id string.
        /// </summary>
        [JsonItem]
        public ScalingSprite uiImage { get {
            if (_IsPropertyDirty(_uiImage, uiImage_id)) {
                _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
            }
            return _uiImage;
        } }
        private ScalingSprite _uiImage;

        public ResourceBundle() {
        }
        public ResourceBundle(RakshaRoot root) : base(root) { }

        /// <summary>
        /// Field numbers here must match those used in Write. An unknown number goes to Skip, so
        /// data carrying extra fields still decodes.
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
                    cost = (Resource)_input.ReadObject(typeof(Resource));
                    break;
                case 4:
                    type = (ResourceType)_input.ReadUint();
                    break;
                case 5:
                    percentageFill = _input.ReadFloat();
                    break;
                case 6:
                    // ReadIntZ pairs with WriteZ in Write. Field 6 has to be read and written with
                    // the same variant, or the value comes back wrong.
                    absoluteAmount = _input.ReadIntZ();
                    break;
                case 7:
                    uiImage_id = _input.ReadString();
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
            // This compares the underlying enum value with 0, not with ResourceType.NA, so any
            // type whose value is 0 is omitted and decodes back to the default.
            if (type != 0) {
                _output.Write(4, (uint)type);
            }
            if (percentageFill != 0f) {
                _output.Write(5, percentageFill);
            }
            if (absoluteAmount != 0) {
                _output.WriteZ(6, absoluteAmount);
            }
            if (!string.IsNullOrEmpty(uiImage_id)) {
                _output.Write(7, uiImage_id);
            }
        }
    }

}
