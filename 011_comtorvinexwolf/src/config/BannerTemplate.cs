namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of BannerTemplate stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A banner is also an entity. The base is built from the nested entity record, and a null
	/// banner record gives a null base record.
	/// </summary>
	public class BannerTemplate : EntityTemplate {
		public BannerTemplateTO bannerTemplateTO;

		private EntityTemplate _entity;
		public EffectTemplate[] spawnEffects;
		public string id { get { return bannerTemplateTO.id; } }
		public int numTroopSlots { get { return bannerTemplateTO.numTroopSlots; } }
		public string colour { get { return bannerTemplateTO.colour; } }
		public UnityAsset uiImage { get { return bannerTemplateTO.uiImage == null ? null : root.GetUnityAssetById(bannerTemplateTO.uiImage); } }
		public UnityAsset deployFx { get { return bannerTemplateTO.deployFx == null ? null : root.GetUnityAssetById(bannerTemplateTO.deployFx); } }
		public UnityAsset troopSpawnFx { get { return bannerTemplateTO.troopSpawnFx == null ? null : root.GetUnityAssetById(bannerTemplateTO.troopSpawnFx); } }
		public float squadPower { get { return bannerTemplateTO.squadPower; } }
		/// <summary>
		/// The base constructor runs before this body, so the base never sees bannerTemplateTO set.
		/// </summary>
		protected BannerTemplate(GameConfig root, BannerTemplateTO bannerTemplateTO) : base(root, bannerTemplateTO == null ? null : bannerTemplateTO.entity) => this.bannerTemplateTO = bannerTemplateTO;


		public static BannerTemplate CreateStub(GameConfig root, BannerTemplateTO bannerTemplateTO) {
			return new BannerTemplate(root, bannerTemplateTO);
		}

		public static BannerTemplate CreateAndPopulate(GameConfig root, BannerTemplateTO bannerTemplateTO) {
			var result = new BannerTemplate(root, bannerTemplateTO);
			result.Populate(bannerTemplateTO);
			return result;
		}

		/// <summary>
		/// Fills the base entity state first, and only when entity is present. If it is missing,
		/// the base part stays as it was built and is left unpopulated.
		/// </summary>
		public virtual void Populate(BannerTemplateTO bannerTemplateTO) {
			if (bannerTemplateTO.entity != null) {
				base.Populate(bannerTemplateTO.entity);
			}
			this.bannerTemplateTO = bannerTemplateTO;
			// Creates a second entity object from the same record on top of the base part, and
			// populates it right away.
			if (bannerTemplateTO.entity != null) _entity = EntityTemplate.CreateStub(root, bannerTemplateTO.entity);
			if (_entity != null) _entity.Populate(bannerTemplateTO.entity);
			{ var _in = bannerTemplateTO.spawnEffects; if (_in != null) { var n = _in.Length; this.spawnEffects = new EffectTemplate[n]; for (int i = 0; i < n; i++) { this.spawnEffects[i] = root.GetEffectById(_in[i]); } } }
		}

	}
#endif

	public class BannerTemplateTO : global::ProtoBuf.IExtensible {
		public BannerTemplateTO() {}

		public string id;
		/// <summary>
		/// No initialiser, so it is null when the message leaves it out. Populate checks this
		/// before use.
		/// </summary>
		public EntityTemplateTO entity;
		/// <summary>
		/// Five troop slots by default.
		/// </summary>
		public int numTroopSlots = 5;
		public string defaultTroop = "";
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		public string[] spawnEffects = new string[0];
		public string formation = "";
		public SquadPathfinderMode pathFindingStrategy = SquadPathfinderMode.Solo;
		public SquadPositionMode selfPositionMode = SquadPositionMode.Average;
		public string colour = "";
		public string uiImage = "";
		public string deployFx = "";
		public string troopSpawnFx = "";
		public float squadPower = 0f;
		public int spawnSequence = 0;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
