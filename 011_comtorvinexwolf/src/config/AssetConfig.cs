namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of AssetPoolConfig stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Holds the pool size for the high and low LOD levels under an id.
	/// </summary>
	public class AssetPoolConfig {
		protected GameConfig root;
		public AssetPoolConfigTO assetPoolConfigTO;

		public string id { get { return assetPoolConfigTO.id; } }
		/// <summary>
		/// Passed through unchecked. The default of 0 applies when the message has no value.
		/// </summary>
		public int sizeHighLOD { get { return assetPoolConfigTO.sizeHighLOD; } }
		public int sizeLowLOD { get { return assetPoolConfigTO.sizeLowLOD; } }
		protected AssetPoolConfig(GameConfig root, AssetPoolConfigTO assetPoolConfigTO) { this.root = root; this.assetPoolConfigTO = assetPoolConfigTO; }


		/// <summary>
		/// Holds nothing to resolve, yet it is still made as a stub so it follows the same two-step
		/// setup as entries that have references.
		/// </summary>
		public static AssetPoolConfig CreateStub(GameConfig root, AssetPoolConfigTO assetPoolConfigTO) {
			return new AssetPoolConfig(root, assetPoolConfigTO);
		}

		/// <summary>
		/// Only swaps the record; every property reads through it live.
		/// </summary>
		public void Populate(AssetPoolConfigTO assetPoolConfigTO) {
			this.assetPoolConfigTO = assetPoolConfigTO;
		}

	}
#endif

	public class AssetPoolConfigTO : global::ProtoBuf.IExtensible {
		public AssetPoolConfigTO() { }

		public string id = "";
		public int sizeHighLOD = 0;
		public int sizeLowLOD = 0;
		/// <summary>
		/// Extension pairs are kept on the record but no property here exposes them.
		/// </summary>
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}


namespace com.torvinex.wolf.config {

#if WOLF_011_COPIES // 011's copy of AvatarTemplate stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A portrait entry; its image is resolved through the root each time it is read.
	/// </summary>
	public class AvatarTemplate {
		protected GameConfig root;
		public AvatarTemplateTO avatarTemplateTO;

		public string id { get { return avatarTemplateTO.id; } }
		public bool hidden { get { return avatarTemplateTO.hidden; } }
		public bool female { get { return avatarTemplateTO.female; } }
		public UnityAsset image { get { return avatarTemplateTO.image == null ? null : root.GetUnityAssetById(avatarTemplateTO.image); } }
		protected AvatarTemplate(GameConfig root, AvatarTemplateTO avatarTemplateTO) { this.root = root; this.avatarTemplateTO = avatarTemplateTO; }


		public static AvatarTemplate CreateStub(GameConfig root, AvatarTemplateTO avatarTemplateTO) {
			return new AvatarTemplate(root, avatarTemplateTO);
		}

		public void Populate(AvatarTemplateTO avatarTemplateTO) {
			this.avatarTemplateTO = avatarTemplateTO;
		}

	}
#endif

	public class AvatarTemplateTO : global::ProtoBuf.IExtensible {
		public AvatarTemplateTO() { }

		/// <summary>
		/// Unlike the other ids this one has no initialiser, so it stays null if the message leaves
		/// it out.
		/// </summary>
		public string id;
		public string image = "";
		public bool hidden = false;
		public bool female = false;
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
			global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
