/*
 * Describes a sprite asset plus a Bounds value, identified by its own id. ReadKey fills id,
 * sprite_id and bounds from fields 1 to 3, and Write emits each one only when it is non-empty or
 * non-null. The sprite property resolves sprite_id to a UnityAsset through GameConfig and caches
 * it. Other types in this namespace reach a ScalingSprite the same way, through
 * GetScalingSpriteById.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ScalingSprite : RakshaItem {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string sprite_id = string.Empty;
        /// <summary>
        /// Null by default, so a sprite whose data has no field 3 has no bounds.
        /// </summary>
        [DefaultValue(null)]
        public Bounds bounds;
        [JsonItem]
        public UnityAsset sprite { get {
            // The cached asset is replaced only when _IsPropertyDirty flags it against the current
            // sprite_id.
            if (_IsPropertyDirty(_sprite, sprite_id)) {
                _sprite = GetDb<GameConfig>().GetUnityAssetById(sprite_id);
            }
            return _sprite;
        } }
        private UnityAsset _sprite;

        public ScalingSprite() {
        }
        public ScalingSprite(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    sprite_id = _input.ReadString();
                    break;
                case 3:
                    bounds = (Bounds)_input.ReadObject(typeof(Bounds));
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
            if (!string.IsNullOrEmpty(sprite_id)) {
                _output.Write(2, sprite_id);
            }
            if (bounds != null) {
                _output.Write(3, bounds);
            }
        }
    }

}
