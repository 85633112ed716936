/*
 * Wraps a BuildingFxGroupTO that names effect assets for a building's life: construction, damage,
 * death, destruction and repair. The id and shake scale come straight from the data. Every asset
 * property looks up its id in the root config when read, and onDamagePool uses the pool lookup
 * instead of the asset lookup. Populate only replaces the wrapped data, so the next read resolves
 * against the new ids.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingFxGroup
	{
		protected GameConfig root;

		public BuildingFxGroupTO buildingFxGroupTO;
		public string id
		{
			get { return this.buildingFxGroupTO.id; }
		}

		public ScreenShakeScale destroyedShake
		{
			get { return this.buildingFxGroupTO.destroyedShake; }
		}

		public UnityAsset baseplateSprite
		{
			// Null ids yield null without a lookup, and no result is cached.
			get { return this.buildingFxGroupTO.baseplateSprite == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.baseplateSprite); }
		}

		public UnityAsset constructing
		{
			get { return this.buildingFxGroupTO.constructing == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.constructing); }
		}

		public UnityAsset onConstructed
		{
			get { return this.buildingFxGroupTO.onConstructed == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.onConstructed); }
		}

		public UnityAsset onDamage
		{
			get { return this.buildingFxGroupTO.onDamage == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.onDamage); }
		}

		public AssetPoolConfig onDamagePool
		{
			// This is the one property resolved through GetPoolById to an AssetPoolConfig, so its
			// id must name a pool rather than a Unity asset.
			get { return this.buildingFxGroupTO.onDamagePool == null ? null : this.root.GetPoolById(this.buildingFxGroupTO.onDamagePool); }
		}

		public UnityAsset damagedLow
		{
			get { return this.buildingFxGroupTO.damagedLow == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.damagedLow); }
		}

		public UnityAsset damagedHigh
		{
			get { return this.buildingFxGroupTO.damagedHigh == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.damagedHigh); }
		}

		public UnityAsset onDeath
		{
			get { return this.buildingFxGroupTO.onDeath == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.onDeath); }
		}

		public UnityAsset destroyed
		{
			get { return this.buildingFxGroupTO.destroyed == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.destroyed); }
		}

		public UnityAsset repairing
		{
			get { return this.buildingFxGroupTO.repairing == null ? null : this.root.GetUnityAssetById(this.buildingFxGroupTO.repairing); }
		}


		protected BuildingFxGroup(GameConfig root, BuildingFxGroupTO buildingFxGroupTO)
		{
			this.root = root;
			this.buildingFxGroupTO = buildingFxGroupTO;
		}

		public static BuildingFxGroup CreateStub(GameConfig root, BuildingFxGroupTO buildingFxGroupTO)
		{
			return new BuildingFxGroup(root, buildingFxGroupTO);
		}

		public void Populate(BuildingFxGroupTO buildingFxGroupTO)
		{
			this.buildingFxGroupTO = buildingFxGroupTO;
		}

	}
}
