/*
 * Holds a notification setting made of a prefab asset id, a url, a title and a subtitle,
 * serialized under keys 1 to 4. The prefab property turns the asset id into a UnityAsset through
 * GameConfig when it is read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DefaultNotification : RakshaItem {
        public DefaultNotification () {}
        public DefaultNotification (RakshaRoot root) : base (root) {}

        [DefaultValue("")] public string prefab_id = string.Empty;
        /// <summary>
        /// GetUnityAssetById is called only when _IsPropertyDirty flags the cached _prefab against
        /// prefab_id; otherwise the cached asset is returned.
        /// </summary>
        [JsonIgnore]
        public UnityAsset prefab {get {
            if (_IsPropertyDirty(_prefab, prefab_id))
                _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
            return _prefab;}
        }
        private UnityAsset _prefab;

        [DefaultValue("")] public string url = string.Empty;

        [DefaultValue("")] public string title = string.Empty;
        [DefaultValue("")] public string subtitle = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: prefab_id = _input.ReadString(); break;
                case 2: url = _input.ReadString(); break;
                case 3: title = _input.ReadString(); break;
                case 4: subtitle = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }

        /// <summary>
        /// prefab_id and url are checked for both null and empty before writing, while title and
        /// subtitle are compared only with the empty string.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (prefab_id != null && prefab_id != string.Empty) _output.Write(1, prefab_id);
            if (url != null && url != string.Empty) _output.Write(2, url);
            if (title != string.Empty) _output.Write(3, title);
            if (subtitle != string.Empty) _output.Write(4, subtitle);
        }
    }
}
