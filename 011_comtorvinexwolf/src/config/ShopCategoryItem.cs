/*
 * Describes one entry in a shop category, which can point by id at a building, resource bundle,
 * chest, in-app purchase bundle or purchase timeline. Each reference property asks root for the
 * object on every read, so results follow whatever root holds at that moment. CreateAndPopulate is
 * the factory ShopCategory uses, and Populate only swaps the stored TO.
 */
namespace com.torvinex.wolf.config
{
		public class ShopCategoryItem
		{
	
        protected GameConfig root;
        public ShopCategoryItemTO shopCategoryItemTO;
		protected	ShopCategoryItem (GameConfig root,ShopCategoryItemTO shopCategoryItemTO)
		{
			this.root = root;
			this.shopCategoryItemTO = shopCategoryItemTO;
		}
		public bool scaleToFit
		{
			get
			{
				return shopCategoryItemTO.scaleToFit;
			}
		}
		public bool debug
		{
			get
			{
				return shopCategoryItemTO.debug;
			}
		}
		public BuildingTemplate building
		{
			get
			{
				// Only a null id short-circuits to null; every other id goes to GetBuildingById,
				// which decides the result.
				return shopCategoryItemTO.building == null ? null : root.GetBuildingById (shopCategoryItemTO.building);
			}
		}
		public ResourceBundle resourceBundle
		{
			get
			{
				return shopCategoryItemTO.resourceBundle == null ? null : root.GetResourceBundleById (shopCategoryItemTO.resourceBundle);
			}
		}
		public ShopChestItem chest
		{
			get
			{
				return shopCategoryItemTO.chest == null ? null : root.GetShopChestById (shopCategoryItemTO.chest);
			}
		}
		public InAppPurchaseBundle inAppPurchaseBundle
		{
			get
			{
				return shopCategoryItemTO.inAppPurchaseBundle == null ? null : root.GetInAppPurchaseBundleById (shopCategoryItemTO.inAppPurchaseBundle);
			}
		}
		public InAppPurchaseTimeline inAppPurchaseTimeline
		{
			get
			{
				return shopCategoryItemTO.inAppPurchaseTimeline == null ? null : root.GetInAppPurchaseBundleTimelineById (shopCategoryItemTO.inAppPurchaseTimeline);
			}
		}
		public static ShopCategoryItem CreateAndPopulate (GameConfig root,ShopCategoryItemTO shopCategoryItemTO)
		{
			// The constructor and Populate both store the same TO, so the result is ready for use
			// on return.
			ShopCategoryItem	result = new ShopCategoryItem (root,shopCategoryItemTO);
			result.Populate (shopCategoryItemTO);
			return result;
		}
		public void Populate (ShopCategoryItemTO shopCategoryItemTO)
		{
			this.shopCategoryItemTO = shopCategoryItemTO;
		}
	}
}
