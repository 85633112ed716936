/*
 * Holds two lists of InventoryCategoryType values and the id of an inventory dialog asset, which
 * is resolved lazily from the GameConfig database. Enum lists travel as unsigned numbers. ReadKey
 * converts a uint array into enum values, and Write emits one key 3 or key 5 entry per element.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InventoryConfig : RakshaItem
    {
        public InventoryCategoryType[] inventoryCategories = new InventoryCategoryType[0];
        [DefaultValue("")]
        public string inventoryDialog_id = string.Empty;
        private UnityAsset _inventoryDialog;
        /// <summary>
        /// Defaults to an empty array rather than null, so the field is usable without a null check
        /// when key 5 is absent.
        /// </summary>
        public InventoryCategoryType[] contentsOfAllCategory = new InventoryCategoryType[0];

        public InventoryConfig()
            : base()
        {
        }

        public InventoryConfig(RakshaRoot root)
            : base(root)
        {
        }

        [JsonIgnore]
        public UnityAsset inventoryDialog
        {
            get
            {
                if (_IsPropertyDirty(_inventoryDialog, inventoryDialog_id))
                    _inventoryDialog = GetDb<GameConfig>().GetUnityAssetById(inventoryDialog_id);
                return _inventoryDialog;
            }
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 3:
				{
					// ReadUints supplies the numbers for this key, and the cast to
					// InventoryCategoryType accepts any of them.
					uint[] _enumValues = _input.ReadUints();
					inventoryCategories = new InventoryCategoryType[_enumValues.Length];
                    // Fills from the last index down, casting each element from the uint at the
                    // same index, so order is kept. An empty read gives an empty array.
                    for (int _i = inventoryCategories.Length-1; _i >= 0; _i--)
                        inventoryCategories[_i] = (InventoryCategoryType)_enumValues[_i];
                    break;
				}

                case 4:
                    inventoryDialog_id = _input.ReadString();
                    break;

                case 5:
				{
					uint[] _enumValues = _input.ReadUints();
					contentsOfAllCategory = new InventoryCategoryType[_enumValues.Length];
                    for (int _i = contentsOfAllCategory.Length-1; _i >= 0; _i--)
                        contentsOfAllCategory[_i] = (InventoryCategoryType)_enumValues[_i];
                    break;
				}

                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            // Null and empty lists write nothing, which reads back as the empty initializer.
            if (inventoryCategories != null && inventoryCategories.Length > 0)
                for (int _i = 0, _iLen = inventoryCategories.Length; _i < _iLen; _i++)
                    _output.Write(3, (uint)inventoryCategories[_i]);
            if (inventoryDialog_id != null && inventoryDialog_id != string.Empty)
                _output.Write(4, inventoryDialog_id);
            if (contentsOfAllCategory != null && contentsOfAllCategory.Length > 0)
                for (int _i = 0, _iLen = contentsOfAllCategory.Length; _i < _iLen; _i++)
                    _output.Write(5, (uint)contentsOfAllCategory[_i]);
        }
    }
}
