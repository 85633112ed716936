/*
 * Wraps a ShopChestItemTO, exposing its id, chest id and name and resolving its image id through
 * root on each read. Populate builds the cost Resource once and caches it, so cost stays null
 * until Populate runs or when the TO has no cost.
 */
namespace com.torvinex.wolf.config
{
		public class ShopChestItem
		{
	
        protected GameConfig root;
        public ShopChestItemTO shopChestItemTO;
		private		Resource _cost;
		protected	ShopChestItem (GameConfig root,ShopChestItemTO shopChestItemTO)
		{
			this.root = root;
			this.shopChestItemTO = shopChestItemTO;
		}
		public string id
		{
			get
			{
				return shopChestItemTO.id;
			}
		}
		public string chestId
		{
			get
			{
				return shopChestItemTO.chestId;
			}
		}
		public string name
		{
			get
			{
				return shopChestItemTO.name;
			}
		}
		public Resource cost
		{
			get
			{
				return _cost;
			}
		}
		public ScalingSprite uiImage
		{
			get
			{
				return shopChestItemTO.uiImage == null ? null : root.GetScalingSpriteById (shopChestItemTO.uiImage);
			}
		}
		public static ShopChestItem CreateStub (GameConfig root,ShopChestItemTO shopChestItemTO)
		{
			return  new ShopChestItem (root,shopChestItemTO);
		}
		public void Populate (ShopChestItemTO shopChestItemTO)
		{
			this.shopChestItemTO = shopChestItemTO;
			// The stub is created first and filled on the next line; a missing cost leaves any
			// earlier _cost in place.
			if (shopChestItemTO.cost != null) this._cost = Resource.CreateStub (root,shopChestItemTO.cost);
			if (_cost != null) _cost.Populate (shopChestItemTO.cost);
		}
	}
}
