/*
 * Wraps a BuildingBaseplateTO. Width and height are read straight from it, while the sprite and
 * destroyed prefab are looked up by id in the root config each time they are read. It is built
 * through CreateAndPopulate, which constructs and populates in one call.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingBaseplate
	{
		protected GameConfig root;

		public BuildingBaseplateTO buildingBaseplateTO;
		public int width
		{
			get { return this.buildingBaseplateTO.width; }
		}

		public int height
		{
			get { return this.buildingBaseplateTO.height; }
		}

		public UnityAsset baseplateSprite
		{
			// A null id gives null without a lookup, and no result is cached.
			get { return this.buildingBaseplateTO.baseplateSprite == null ? null : this.root.GetUnityAssetById(this.buildingBaseplateTO.baseplateSprite); }
		}

		public UnityAsset destroyedPrefab
		{
			get { return this.buildingBaseplateTO.destroyedPrefab == null ? null : this.root.GetUnityAssetById(this.buildingBaseplateTO.destroyedPrefab); }
		}


		protected BuildingBaseplate(GameConfig root, BuildingBaseplateTO buildingBaseplateTO)
		{
			this.root = root;
			this.buildingBaseplateTO = buildingBaseplateTO;
		}

		public static BuildingBaseplate CreateAndPopulate(GameConfig root, BuildingBaseplateTO buildingBaseplateTO)
		{
			BuildingBaseplate buildingBaseplate = new BuildingBaseplate(root, buildingBaseplateTO);
			buildingBaseplate.Populate(buildingBaseplateTO);
			return buildingBaseplate;
		}

		public void Populate(BuildingBaseplateTO buildingBaseplateTO)
		{
			this.buildingBaseplateTO = buildingBaseplateTO;
		}

	}
}
