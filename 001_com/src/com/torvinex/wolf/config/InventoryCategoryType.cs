/*
 * Inventory categories 0 to 11; InventoryCategoryTypeAll is zero and therefore the default, so an
 * uninitialized category value is All rather than a specific category.
 */
namespace com.torvinex.wolf.config
{
	public enum InventoryCategoryType
	{
		InventoryCategoryTypeAll = 0,
		InventoryCategoryTypeBoosts = 1,
		InventoryCategoryTypeCrafting = 2,
		InventoryCategoryTypeCurrencies = 3,
		InventoryCategoryTypePerks = 4,
		InventoryCategoryTypePrimus = 5,
		InventoryCategoryTypeChests = 6,
		InventoryCategoryTypeEvoMaterials = 7,
		InventoryCategoryTypeRewardSubscriptions = 8,
		InventoryCategoryTypeUnused4 = 9,
		InventoryCategoryTypeUnused5 = 10,
		InventoryCategoryTypeUnused6 = 11,
	}
}
