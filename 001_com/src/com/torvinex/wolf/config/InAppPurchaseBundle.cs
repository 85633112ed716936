/*
 * Describes a purchasable bundle: its texts, three tint strings, id references to a SKU, a
 * requirement, two sprites and a shop prefab, the ids of granted and gifted items, and two
 * RecipientType settings. ReadKey and Write move only the raw ids and values under fixed keys. The
 * JsonIgnore properties turn ids into objects from the GameConfig database on demand. Single
 * references are re-resolved whenever _IsPropertyDirty flags them, while the two item arrays are
 * resolved once and then kept.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseBundle : RakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string description = string.Empty;
        [DefaultValue("")]
        public string sku_id = string.Empty;
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        [DefaultValue("")]
        public string infoDescription = string.Empty;
        [DefaultValue("")]
        public string shopPrefab_id = string.Empty;
        [DefaultValue("")]
        public string buttonPortrait_id = string.Empty;
        /// <summary>
        /// The items property passes these ids to GetInAppPurchaseBundleItemsList. That cache is
        /// filled only while null, so replacing this array after items has been read does not
        /// change the resolved list.
        /// </summary>
        public string[] items_id = new string[0];
        private InAppPurchaseBundleItem[] _items;
        [DefaultValue("")]
        public string dividerText = string.Empty;
        [DefaultValue("")]
        public string tipText = string.Empty;
        [DefaultValue("")]
        public string bundleName = string.Empty;
        [DefaultValue("")]
        public string calloutText = string.Empty;
        /// <summary>
        /// Write compares each of the three tint strings against this same literal. If the
        /// initializer changes but Write's literal does not, a bundle set to the old value is left
        /// out and reads back with the new one.
        /// </summary>
        [DefaultValue("A2190B51")]
        public string bgFillTintColour = "A2190B51";
        [DefaultValue("7802AAD6")]
        public string bgShineTintColour = "7802AAD6";
        [DefaultValue("6C003344")]
        public string bgGradientTintColour = "6C003344";
        /// <summary>
        /// Both RecipientType fields are stored as unsigned numbers; an absent key 23 or 25 leaves
        /// these initializers in place.
        /// </summary>
        [DefaultValue(RecipientType.DefunctInTyrionRecipientSelf)]
        public RecipientType defunctRecipientType = RecipientType.DefunctInTyrionRecipientSelf;
        public string[] giftedItems_id = new string[0];
        private InAppPurchaseBundleItem[] _giftedItems;
        [DefaultValue(RecipientType.NoGifts)]
        public RecipientType giftRecipientType = RecipientType.NoGifts;

        public InAppPurchaseBundle()
            : base()
        {
        }

        public InAppPurchaseBundle(RakshaRoot root)
            : base(root)
        {
        }

        /// <summary>
        /// Each private cache sits beside its lookup property and is compared with the matching _id
        /// field before reuse.
        /// </summary>
        private InAppPurchaseSku _sku;
        [JsonIgnore]
        public InAppPurchaseSku sku
        {
            // Looks the SKU up by sku_id whenever _IsPropertyDirty(_sku, sku_id) holds, and
            // otherwise returns the cached object.
            get
            {
                if (_IsPropertyDirty(_sku, sku_id))
                    _sku = GetDb<GameConfig>().GetInAppPurchaseSkuById(sku_id);
                return _sku;
            }
        }

        private RequirementTemplate _requirement;
        [JsonIgnore]
        public RequirementTemplate requirement
        {
            get
            {
                if (_IsPropertyDirty(_requirement, requirement_id))
                    _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
                return _requirement;
            }
        }

        private ScalingSprite _uiImage;
        [JsonIgnore]
        public ScalingSprite uiImage
        {
            get
            {
                if (_IsPropertyDirty(_uiImage, uiImage_id))
                    _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
                return _uiImage;
            }
        }

        private UnityAsset _shopPrefab;
        [JsonIgnore]
        public UnityAsset shopPrefab
        {
            get
            {
                if (_IsPropertyDirty(_shopPrefab, shopPrefab_id))
                    _shopPrefab = GetDb<GameConfig>().GetUnityAssetById(shopPrefab_id);
                return _shopPrefab;
            }
        }

        private ScalingSprite _buttonPortrait;
        [JsonIgnore]
        public ScalingSprite buttonPortrait
        {
            get
            {
                if (_IsPropertyDirty(_buttonPortrait, buttonPortrait_id))
                    _buttonPortrait = GetDb<GameConfig>().GetScalingSpriteById(buttonPortrait_id);
                return _buttonPortrait;
            }
        }

        /// <summary>
        /// Unlike the single references, this getter checks only for null. Once _items is filled,
        /// later changes to items_id are not seen by this property.
        /// </summary>
        [JsonIgnore]
        public InAppPurchaseBundleItem[] items
        {
            get
            {
                if (_items == null)
                    _items = GetDb<GameConfig>().GetInAppPurchaseBundleItemsList(items_id);
                return _items;
            }
        }

        /// <summary>
        /// Same once-only resolution as items, over giftedItems_id.
        /// </summary>
        [JsonIgnore]
        public InAppPurchaseBundleItem[] giftedItems
        {
            get
            {
                if (_giftedItems == null)
                    _giftedItems = GetDb<GameConfig>().GetInAppPurchaseBundleItemsList(giftedItems_id);
                return _giftedItems;
            }
        }

        /// <summary>
        /// Keys 10 to 15 are not read by this type and fall to Skip like any unknown key.
        /// </summary>
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    description = _input.ReadString();
                    break;
                case 3:
                    sku_id = _input.ReadString();
                    break;
                case 4:
                    requirement_id = _input.ReadString();
                    break;
                case 5:
                    uiImage_id = _input.ReadString();
                    break;
                case 6:
                    infoDescription = _input.ReadString();
                    break;
                case 7:
                    shopPrefab_id = _input.ReadString();
                    break;
                case 8:
                    buttonPortrait_id = _input.ReadString();
                    break;
                case 9:
                    items_id = _input.ReadStrings();
                    break;
                case 16:
                    dividerText = _input.ReadString();
                    break;
                case 17:
                    tipText = _input.ReadString();
                    break;
                case 18:
                    bundleName = _input.ReadString();
                    break;
                case 19:
                    calloutText = _input.ReadString();
                    break;
                case 20:
                    bgFillTintColour = _input.ReadString();
                    break;
                case 21:
                    bgShineTintColour = _input.ReadString();
                    break;
                case 22:
                    bgGradientTintColour = _input.ReadString();
                    break;
                case 23:
                    // The uint from the data is cast through int to the enum. Any number is
                    // accepted, including one with no named RecipientType member.
                    defunctRecipientType = (RecipientType)(int)_input.ReadUint();
                    break;
                case 24:
                    giftedItems_id = _input.ReadStrings();
                    break;
                case 25:
                    giftRecipientType = (RecipientType)(int)_input.ReadUint();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            if (id != null && id != string.Empty)
                _output.Write(1, id);
            // These text fields are compared only with string.Empty, while the id fields also
            // check for null before writing.
            if (description != string.Empty)
                _output.Write(2, description);
            if (sku_id != null && sku_id != string.Empty)
                _output.Write(3, sku_id);
            if (requirement_id != null && requirement_id != string.Empty)
                _output.Write(4, requirement_id);
            if (uiImage_id != null && uiImage_id != string.Empty)
                _output.Write(5, uiImage_id);
            if (infoDescription != string.Empty)
                _output.Write(6, infoDescription);
            if (shopPrefab_id != null && shopPrefab_id != string.Empty)
                _output.Write(7, shopPrefab_id);
            if (buttonPortrait_id != null && buttonPortrait_id != string.Empty)
                _output.Write(8, buttonPortrait_id);
            // The item id arrays are passed to Write on every call, with no length or null test
            // here.
            _output.Write(9, items_id);
            if (dividerText != string.Empty)
                _output.Write(16, dividerText);
            if (tipText != string.Empty)
                _output.Write(17, tipText);
            if (bundleName != string.Empty)
                _output.Write(18, bundleName);
            if (calloutText != string.Empty)
                _output.Write(19, calloutText);
            // Colour strings are compared exactly, character by character. The same characters in
            // a different case still count as a change and are written.
            if (bgFillTintColour != "A2190B51")
                _output.Write(20, bgFillTintColour);
            if (bgShineTintColour != "7802AAD6")
                _output.Write(21, bgShineTintColour);
            if (bgGradientTintColour != "6C003344")
                _output.Write(22, bgGradientTintColour);
            // Enums go out as uint, the reverse of the (int)ReadUint cast in ReadKey.
            if (defunctRecipientType != RecipientType.DefunctInTyrionRecipientSelf)
                _output.Write(23, (uint)defunctRecipientType);
            _output.Write(24, giftedItems_id);
            if (giftRecipientType != RecipientType.NoGifts)
                _output.Write(25, (uint)giftRecipientType);
        }
    }
}
