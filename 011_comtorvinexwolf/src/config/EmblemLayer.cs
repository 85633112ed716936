using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of EmblemLayer stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Stores one emblem layer record. Its image id is resolved on every read.
	/// </summary>
	public class EmblemLayer
	{
		protected GameConfig root;
		public EmblemLayerTO emblemLayerTO;
		public string id
		{
			get { return emblemLayerTO.id; }
		}

		public UnityAsset image
		{
			// An image id left at the empty-string default is still passed to the lookup. Only
			// null is skipped.
			get { return emblemLayerTO.image == null ? default(UnityAsset) : root.GetUnityAssetById(emblemLayerTO.image); }
		}

		protected EmblemLayer(GameConfig root, EmblemLayerTO emblemLayerTO)
		{
			this.root = root;
			this.emblemLayerTO = emblemLayerTO;
		}

		public static EmblemLayer CreateStub(GameConfig root, EmblemLayerTO emblemLayerTO)
		{
			return new EmblemLayer(root, emblemLayerTO);
		}

		public void Populate(EmblemLayerTO emblemLayerTO)
		{
			this.emblemLayerTO = emblemLayerTO;
		}
	}
#endif

	[ProtoContract(Name=@"EmblemLayerTO")]
	public class EmblemLayerTO : IExtensible
	{
		private IExtension extensionObject = null;
		/// <summary>
		/// Required, but unlike most ids here it has no default initializer, so it stays null until
		/// the record is deserialized.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id;

		[ProtoMember(2, IsRequired = false, Name=@"image", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string image = @"";

		[ProtoMember(3, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
