/*
 * Wraps a BuildingInfoTemplateTO, exposing the building type directly and resolving the info and
 * upgraded prefab ids to Unity assets through the root config on each read. It is made with
 * CreateStub and then Populate, which only replaces the wrapped data, so later lookups use the new
 * ids.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingInfoTemplate
	{
		protected GameConfig root;

		public BuildingInfoTemplateTO buildingInfoTemplateTO;
		public BuildingType type
		{
			get { return this.buildingInfoTemplateTO.type; }
		}

		public UnityAsset infoPrefab
		{
			get { return this.buildingInfoTemplateTO.infoPrefab == null ? null : this.root.GetUnityAssetById(this.buildingInfoTemplateTO.infoPrefab); }
		}

		public UnityAsset upgradedPrefab
		{
			get { return this.buildingInfoTemplateTO.upgradedPrefab == null ? null : this.root.GetUnityAssetById(this.buildingInfoTemplateTO.upgradedPrefab); }
		}


		protected BuildingInfoTemplate(GameConfig root, BuildingInfoTemplateTO buildingInfoTemplateTO)
		{
			this.root = root;
			this.buildingInfoTemplateTO = buildingInfoTemplateTO;
		}

		public static BuildingInfoTemplate CreateStub(GameConfig root, BuildingInfoTemplateTO buildingInfoTemplateTO)
		{
			return new BuildingInfoTemplate(root, buildingInfoTemplateTO);
		}

		public void Populate(BuildingInfoTemplateTO buildingInfoTemplateTO)
		{
			this.buildingInfoTemplateTO = buildingInfoTemplateTO;
		}

	}
}
