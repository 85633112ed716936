/*
 * Names a filter by id and a list of crafting folder ids, and resolves the ids into folder objects
 * on first access through the GameConfig database. Write emits both keys in every case, with no
 * default check.
 */
using com.torvinex.wolf.config;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class CraftingFolderFilter : RakshaItem {
        public CraftingFolderFilter() {}
        public CraftingFolderFilter(RakshaRoot root) : base(root) { }
        public string id = string.Empty;
        public string[] folders_id = new string[0];
        private CraftingFolderTemplate[] _folders;
        [JsonIgnore]
        public CraftingFolderTemplate[] folders {
            get {
                // The lookup runs only while _folders is null, so the first result is kept for the
                // life of the object; assigning folders_id afterwards does not by itself cause a
                // new lookup.
                if (_folders == null) {
                    _folders = GetDb<GameConfig>().GetCraftingFoldersList(folders_id);
                }
                return _folders;
            }
        }
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    folders_id = _input.ReadStrings();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            _output.Write(1, id);
            _output.Write(2, folders_id);
        }
    }
}
