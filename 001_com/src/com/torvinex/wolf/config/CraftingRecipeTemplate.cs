/*
 * Defines one crafting recipe: its folder, crafting time, ingredients and resulting rewards,
 * requirements for crafting and for display, a quantity limit, start and end times, and several
 * flags. Folder and requirement references are kept as id strings and resolved lazily through the
 * GameConfig database into cached objects. ReadKey fills fields from keys 1, 2 and 4 to 16. Write
 * emits the id in every case and every other field only when it differs from the value a fresh
 * instance holds.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CraftingRecipeTemplate : RakshaItem {
        public CraftingRecipeTemplate() {}
        public CraftingRecipeTemplate(RakshaRoot root) : base(root) { }
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        /// <summary>
        /// Cache for folder; the getter replaces it with a new GetCraftingFolderById lookup
        /// whenever _IsPropertyDirty reports it out of step with folder_id.
        /// </summary>
        private CraftingFolderTemplate _folder;
        [DefaultValue("")]
        public string folder_id = string.Empty;
        [JsonIgnore]
        public CraftingFolderTemplate folder {
            get {
                if (_IsPropertyDirty(_folder, folder_id)) {
                    _folder = GetDb<GameConfig>().GetCraftingFolderById(folder_id);
                }
                return _folder;
            }
        }
        [DefaultValue(0)]
        public int craftingTimeSecs;
        public CraftingRecipeIngredientTemplate[] ingredients = new CraftingRecipeIngredientTemplate[0];
        private RequirementTemplate _craftRequirement;
        [DefaultValue("")]
        public string craftRequirement_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate craftRequirement {
            get {
                if (_IsPropertyDirty(_craftRequirement, craftRequirement_id)) {
                    _craftRequirement = GetDb<GameConfig>().GetRequirementById(craftRequirement_id);
                }
                return _craftRequirement;
            }
        }
        /// <summary>
        /// Each result entry is built through BaseReward.ReadAndCreate, while ingredients are
        /// created from their type by ReadObjects.
        /// </summary>
        public BaseReward[] result = new BaseReward[0];
        /// <summary>
        /// Set to 1 because 1 is the value Write omits; without this initializer, a stream lacking
        /// key 9 would read back as 0 instead of 1.
        /// </summary>
        [DefaultValue(1)]
        public int maxQuantity = 1;
        [DefaultValue(false)]
        public bool locked;
        [DefaultValue(0f)]
        public ulong startTime;
        [DefaultValue(0f)]
        public ulong endTime;
        private RequirementTemplate _displayRequirement;
        [DefaultValue("")]
        public string displayRequirement_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate displayRequirement {
            get {
                if (_IsPropertyDirty(_displayRequirement, displayRequirement_id)) {
                    _displayRequirement = GetDb<GameConfig>().GetRequirementById(displayRequirement_id);
                }
                return _displayRequirement;
            }
        }
        [DefaultValue(0)]
        public int buildingMinimumLevel;
        [DefaultValue(false)]
        public bool canCraftSimultaneously;
        [DefaultValue(false)]
        public bool prioritySorting;
        /// <summary>
        /// Key 3 has no case, so a value stored under it is skipped, as is any key above 16.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 4:
                    folder_id = _input.ReadString();
                    break;
                case 5:
                    craftingTimeSecs = _input.ReadInt();
                    break;
                case 6:
                    ingredients = (CraftingRecipeIngredientTemplate[])_input.ReadObjects(typeof(CraftingRecipeIngredientTemplate));
                    break;
                case 7:
                    craftRequirement_id = _input.ReadString();
                    break;
                case 8:
                    result = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;
                case 9:
                    // Read with ReadIntZ to match the WriteZ call that Write uses for key 9; the
                    // two calls are kept as a pair.
                    maxQuantity = _input.ReadIntZ();
                    break;
                case 10:
                    locked = _input.ReadBool();
                    break;
                case 11:
                    // Both times are unsigned 64-bit values, and 0 is the omitted default for
                    // each.
                    startTime = _input.ReadUlong();
                    break;
                case 12:
                    endTime = _input.ReadUlong();
                    break;
                case 13:
                    displayRequirement_id = _input.ReadString();
                    break;
                case 14:
                    buildingMinimumLevel = _input.ReadInt();
                    break;
                case 15:
                    canCraftSimultaneously = _input.ReadBool();
                    break;
                case 16:
                    prioritySorting = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            // id is written even when empty, so key 1 appears in every output.
            _output.Write(1, id);
            if (name != string.Empty) {
                _output.Write(2, name);
            }
            if (!String.IsNullOrEmpty(folder_id)) {
                _output.Write(4, folder_id);
            }
            if (craftingTimeSecs != 0) {
                _output.Write(5, craftingTimeSecs);
            }
            // Arrays are written whenever they are not null, so an empty ingredients or result
            // array is still sent.
            if (ingredients != null) {
                _output.Write(6, ingredients);
            }
            if (!String.IsNullOrEmpty(craftRequirement_id)) {
                _output.Write(7, craftRequirement_id);
            }
            if (result != null) {
                _output.Write(8, result);
            }
            // Example: a maxQuantity of 1 writes nothing and reads back as the initializer 1,
            // while 5 is written under key 9 with WriteZ and read back as 5 by ReadIntZ.
            if (maxQuantity != 1) {
                _output.WriteZ(9, maxQuantity);
            }
            if (locked) {
                _output.Write(10, locked);
            }
            if (startTime != 0) {
                _output.Write(11, startTime);
            }
            if (endTime != 0) {
                _output.Write(12, endTime);
            }
            if (!String.IsNullOrEmpty(displayRequirement_id)) {
                _output.Write(13, displayRequirement_id);
            }
            if (buildingMinimumLevel != 0) {
                _output.Write(14, buildingMinimumLevel);
            }
            if (canCraftSimultaneously) {
                _output.Write(15, canCraftSimultaneously);
            }
            if (prioritySorting) {
                _output.Write(16, prioritySorting);
            }
        }
    }
}
