/*
 * Describes one entry in a shop category as a set of optional id references: a building, a
 * resource bundle, a shop chest, an in-app purchase timeline, an in-app purchase bundle and a
 * requirement, plus scaleToFit and debug flags. Each id has a property that resolves it through
 * the matching GameConfig lookup and caches the result, re-resolving when _IsPropertyDirty reports
 * the cache stale. ReadKey decodes fields 1 to 7 and field 100. Write emits only the ids that are
 * non-empty and the flags that are true. Nothing in this type requires exactly one id to be set,
 * so any mix of them can be present.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonItem = JsonFx.Json.JsonIgnoreAttribute;

namespace com.torvinex.wolf.config
{
    public class ShopCategoryItem : RakshaItem {
        [DefaultValue("")]
        public string building_id = string.Empty;
        [DefaultValue("")]
        public string resourceBundle_id = string.Empty;
        [DefaultValue("")]
        public string chest_id = string.Empty;
        [DefaultValue(false)]
        public bool scaleToFit;
        [DefaultValue("")]
        public string inAppPurchaseTimeline_id = string.Empty;
        [DefaultValue("")]
        public string inAppPurchaseBundle_id = string.Empty;
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        /// <summary>
        /// This flag uses field 100 rather than 8, so the next free regular number after 7 is still
        /// 8.
        /// </summary>
        [DefaultValue(false)]
        public bool debug;
        [JsonItem]
        public BuildingTemplate building { get {
            // Looked up with GetBuildingById and typed as BuildingTemplate.
            if (_IsPropertyDirty(_building, building_id)) {
                _building = GetDb<GameConfig>().GetBuildingById(building_id);
            }
            return _building;
        } }
        private BuildingTemplate _building;
        [JsonItem]
        public ResourceBundle resourceBundle { get {
            // Resolved through GetResourceBundleById into a ResourceBundle. That bundle's own
            // uiImage resolves separately when it is read.
            if (_IsPropertyDirty(_resourceBundle, resourceBundle_id)) {
                _resourceBundle = GetDb<GameConfig>().GetResourceBundleById(resourceBundle_id);
            }
            return _resourceBundle;
        } }
        private ResourceBundle _resourceBundle;
        [JsonItem]
        public ShopChestItem chest { get {
            // chest_id is looked up with GetShopChestById and resolves to a ShopChestItem. That
            // type also carries its own chestId string, which is a different field.
            if (_IsPropertyDirty(_chest, chest_id)) {
                _chest = GetDb<GameConfig>().GetShopChestById(chest_id);
            }
            return _chest;
        } }
        private ShopChestItem _chest;
        [JsonItem]
        public InAppPurchaseTimeline inAppPurchaseTimeline { get {
            // The lookup method is named GetInAppPurchaseBundleTimelineById, so searching for a
            // method named after this property will not find it.
            if (_IsPropertyDirty(_inAppPurchaseTimeline, inAppPurchaseTimeline_id)) {
                _inAppPurchaseTimeline = GetDb<GameConfig>().GetInAppPurchaseBundleTimelineById(inAppPurchaseTimeline_id);
            }
            return _inAppPurchaseTimeline;
        } }
        private InAppPurchaseTimeline _inAppPurchaseTimeline;
        [JsonItem]
        public InAppPurchaseBundle inAppPurchaseBundle { get {
            if (_IsPropertyDirty(_inAppPurchaseBundle, inAppPurchaseBundle_id)) {
                _inAppPurchaseBundle = GetDb<GameConfig>().GetInAppPurchaseBundleById(inAppPurchaseBundle_id);
            }
            return _inAppPurchaseBundle;
        } }
        private InAppPurchaseBundle _inAppPurchaseBundle;
        [JsonItem]
        public RequirementTemplate requirement { get {
            // Resolved with GetRequirementById into a RequirementTemplate.
            if (_IsPropertyDirty(_requirement, requirement_id)) {
                _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
            }
            return _requirement;
        } }
        private RequirementTemplate _requirement;

        public ShopCategoryItem() {
        }
        public ShopCategoryItem(RakshaRoot root) : base(root) { }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    building_id = _input.ReadString();
                    break;
                case 2:
                    resourceBundle_id = _input.ReadString();
                    break;
                case 3:
                    chest_id = _input.ReadString();
                    break;
                case 4:
                    scaleToFit = _input.ReadBool();
                    break;
                case 5:
                    inAppPurchaseTimeline_id = _input.ReadString();
                    break;
                case 6:
                    inAppPurchaseBundle_id = _input.ReadString();
                    break;
                case 7:
                    requirement_id = _input.ReadString();
                    break;
                // Key 100 pairs with the last Write call. Keys 8 to 99 fall through to Skip.
                case 100:
                    debug = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (!string.IsNullOrEmpty(building_id)) {
                _output.Write(1, building_id);
            }
            if (!string.IsNullOrEmpty(resourceBundle_id)) {
                _output.Write(2, resourceBundle_id);
            }
            if (!string.IsNullOrEmpty(chest_id)) {
                _output.Write(3, chest_id);
            }
            // Flags are written only when true, so a false value and a missing field decode alike.
            if (scaleToFit) {
                _output.Write(4, scaleToFit);
            }
            if (!string.IsNullOrEmpty(inAppPurchaseTimeline_id)) {
                _output.Write(5, inAppPurchaseTimeline_id);
            }
            if (!string.IsNullOrEmpty(inAppPurchaseBundle_id)) {
                _output.Write(6, inAppPurchaseBundle_id);
            }
            if (!string.IsNullOrEmpty(requirement_id)) {
                _output.Write(7, requirement_id);
            }
            if (debug) {
                _output.Write(100, debug);
            }
        }
    }

}
