namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of AllianceProjectTemplate stays out; 001's copy is built (one copy per class)
	public class AllianceProjectTemplate
	{
		protected GameConfig root;
		public AllianceProjectTemplateTO allianceProjectTemplateTO;

		public string id { get { return allianceProjectTemplateTO.id; } }
		public int level { get { return allianceProjectTemplateTO.level; } }

		/// <summary>
		/// Resolved on every read rather than cached, so the result follows whatever entry the root
		/// holds for this id at that moment. The null check only catches a missing id; the
		/// empty-string default is still passed to the root.
		/// </summary>
		public UpgradePath upgradePath { get { return allianceProjectTemplateTO.upgradePath == null ? null : root.GetUpgradePathById(allianceProjectTemplateTO.upgradePath); } }
		public PerkTemplate[] perks;
		public RequirementTemplate requirement { get { return allianceProjectTemplateTO.requirement == null ? null : root.GetRequirementById(allianceProjectTemplateTO.requirement); } }
		private Resource _resourceRequired;
		public Resource resourceRequired { get { return _resourceRequired; } }
		public int donationChunks { get { return allianceProjectTemplateTO.donationChunks; } }
		public ScalingSprite uiImage { get { return allianceProjectTemplateTO.uiImage == null ? null : root.GetScalingSpriteById(allianceProjectTemplateTO.uiImage); } }
		public string name { get { return allianceProjectTemplateTO.name; } }
		public int cooldownSeconds { get { return allianceProjectTemplateTO.cooldownSeconds; } }
		private MapNode _mapNode;
		public RewardsPerResource[] donationRewards;
		public string description { get { return allianceProjectTemplateTO.description; } }
		public UnityAsset prefab { get { return allianceProjectTemplateTO.prefab == null ? null : root.GetUnityAssetById(allianceProjectTemplateTO.prefab); } }
		public UnityAsset upgradingPrefab { get { return allianceProjectTemplateTO.upgradingPrefab == null ? null : root.GetUnityAssetById(allianceProjectTemplateTO.upgradingPrefab); } }
		public UnityAsset zeroProgressPrefab { get { return allianceProjectTemplateTO.zeroProgressPrefab == null ? null : root.GetUnityAssetById(allianceProjectTemplateTO.zeroProgressPrefab); } }
		public uint famePoints { get { return allianceProjectTemplateTO.famePoints; } }
		public bool mainProject { get { return allianceProjectTemplateTO.mainProject; } }
		public bool temporary { get { return allianceProjectTemplateTO.temporary; } }
		public UnityAsset temporaryAlertDialog { get { return allianceProjectTemplateTO.temporaryAlertDialog == null ? null : root.GetUnityAssetById(allianceProjectTemplateTO.temporaryAlertDialog); } }
		/// <summary>
		/// Only keeps the root and the record. Arrays and nested objects stay unset until Populate
		/// runs.
		/// </summary>
		protected AllianceProjectTemplate(GameConfig root, AllianceProjectTemplateTO allianceProjectTemplateTO) { this.root = root; this.allianceProjectTemplateTO = allianceProjectTemplateTO; }


		/// <summary>
		/// Gives an object that other entries can point to before its own references are resolved,
		/// so entries that refer to each other can be linked in any order.
		/// </summary>
		public static AllianceProjectTemplate CreateStub(GameConfig root, AllianceProjectTemplateTO allianceProjectTemplateTO) {
			return new AllianceProjectTemplate(root, allianceProjectTemplateTO);
		}

		/// <summary>
		/// The record passed here replaces the one given to the constructor. Arrays are rebuilt
		/// from it, so a second call drops the earlier contents.
		/// </summary>
		public void Populate(AllianceProjectTemplateTO allianceProjectTemplateTO) {
			this.allianceProjectTemplateTO = allianceProjectTemplateTO;
			// Nested records get their own objects, which are stubbed here and filled below once
			// every array of this entry is built.
			if (allianceProjectTemplateTO.resourceRequired != null) _resourceRequired = Resource.CreateStub(root, allianceProjectTemplateTO.resourceRequired);
			if (allianceProjectTemplateTO.mapNode != null) _mapNode = MapNode.CreateStub(root, allianceProjectTemplateTO.mapNode);
			{ var _in = allianceProjectTemplateTO.donationRewards; if (_in != null) { var n = _in.Length; this.donationRewards = new RewardsPerResource[n]; for (int i = 0; i < n; i++) { this.donationRewards[i] = RewardsPerResource.CreateAndPopulate(root, _in[i]); } } }
			{ var _in = allianceProjectTemplateTO.perks; if (_in != null) { var n = _in.Length; this.perks = new PerkTemplate[n]; for (int i = 0; i < n; i++) { this.perks[i] = root.GetPerkById(_in[i]); } } }
			// Runs after the arrays are built. The TO passed in is the same one the stub was
			// created from.
			if (_resourceRequired != null) _resourceRequired.Populate(allianceProjectTemplateTO.resourceRequired);
			if (_mapNode != null) _mapNode.Populate(allianceProjectTemplateTO.mapNode);
		}

	}
#endif

	/// <summary>
	/// Field initialisers act as defaults when a field is missing from the message: 20 donation
	/// chunks, 36000 seconds of cooldown (ten hours) and 1 fame point.
	/// </summary>
	public class AllianceProjectTemplateTO : global::ProtoBuf.IExtensible
	{
		public AllianceProjectTemplateTO() {}

		public string id = "";
		public string name = "";
		public int level = 0;
		public string upgradePath = "";
		/// <summary>
		/// An empty array by default, so Populate builds a zero-length perks array rather than
		/// leaving it null.
		/// </summary>
		public string[] perks = new string[0];
		public string requirement = "";
		public ResourceTO resourceRequired = null;
		public string uiImage = "";
		public MapNodeTO mapNode = null;
		public string description = "";
		/// <summary>
		/// Passed straight through by donationChunks; nothing here checks that it is above zero.
		/// </summary>
		public int donationChunks = 20;
		public int cooldownSeconds = 36000;
		public RewardsPerResourceTO[] donationRewards = new RewardsPerResourceTO[0];
		public string prefab = "";
		public string upgradingPrefab = "";
		public string zeroProgressPrefab = "";
		public uint famePoints = 1;
		public bool mainProject = false;
		public bool temporary = false;
		public string temporaryAlertDialog = "";
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
