/*
 * Maps a dialog id to a prefab asset id; the prefab property resolves that asset through
 * GameConfig when it is read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DialogTemplate : RakshaItem {
        public DialogTemplate () {}
        public DialogTemplate (RakshaRoot root) : base (root) {}

        [DefaultValue("")] public string id = string.Empty;

        [DefaultValue("")] public string prefab_id = string.Empty;
        [JsonIgnore]
        public UnityAsset prefab {get {
            if (_IsPropertyDirty(_prefab, prefab_id))
                _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
            return _prefab;}
        }
        private UnityAsset _prefab;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: id = _input.ReadString(); break;
                case 2: prefab_id = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // Each string is left out when it is null or empty.
            if (id != null && id != string.Empty) _output.Write(1, id);
            if (prefab_id != null && prefab_id != string.Empty) _output.Write(2, prefab_id);
        }
    }
}
