/*
 * Wraps a deserialized ShopCategoryTO for game code, forwarding its plain fields and resolving
 * references through the shared GameConfig root. CreateStub builds the object without children,
 * and Populate must follow to build the items array, one ShopCategoryItem per TO entry.
 */
namespace com.torvinex.wolf.config
{
		public class ShopCategory
		{
	
        protected GameConfig root;
        public ShopCategoryTO shopCategoryTO;
		public ShopCategoryItem[] items;
		protected	ShopCategory (GameConfig root,ShopCategoryTO shopCategoryTO)
		{
			this.root = root;
			this.shopCategoryTO = shopCategoryTO;
		}
		public string id
		{
			get
			{
				return shopCategoryTO.id;
			}
		}
		public bool liveChestOverride
		{
			get
			{
				return shopCategoryTO.liveChestOverride;
			}
		}
		public bool appendTimeLimitedBundles
		{
			get
			{
				return shopCategoryTO.appendTimeLimitedBundles;
			}
		}
		public string name
		{
			get
			{
				return shopCategoryTO.name;
			}
		}
		public ScalingSprite uiImage
		{
			get
			{
				// Looked up on each read, not cached; a null image id returns null without calling
				// root.
				return shopCategoryTO.uiImage == null ? null : root.GetScalingSpriteById (shopCategoryTO.uiImage);
			}
		}
		public static ShopCategory CreateStub (GameConfig root,ShopCategoryTO shopCategoryTO)
		{
			return  new ShopCategory (root,shopCategoryTO);
		}
		public void Populate (ShopCategoryTO shopCategoryTO)
		{
			this.shopCategoryTO = shopCategoryTO;
			// When the TO's items is null the previous items array is kept; an empty array gives a
			// zero-length items.
			if (shopCategoryTO.items != null) 
			{
				int count = shopCategoryTO.items.Length;
				this.items = new ShopCategoryItem[count];
				for (int i=0;i<count;++i) 
				{
					this.items[i] = ShopCategoryItem.CreateAndPopulate (root,shopCategoryTO.items[i]);
				}
			}
		}
	}
}
