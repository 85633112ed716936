using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of EnhanceMaterialTemplate stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Upgrade material data. The image and scaling sprite are looked up on every read.
	/// </summary>
	public class EnhanceMaterialTemplate
	{
		protected GameConfig root;
		public EnhanceMaterialTemplateTO enhanceMaterialTemplateTO;
		public string id
		{
			get { return enhanceMaterialTemplateTO.id; }
		}

		public TitanElementType materialElement
		{
			get { return enhanceMaterialTemplateTO.materialElement; }
		}

		public uint experienceGiven
		{
			get { return enhanceMaterialTemplateTO.experienceGiven; }
		}

		public string name
		{
			get { return enhanceMaterialTemplateTO.name; }
		}

		public UnityAsset uiImage
		{
			get { return enhanceMaterialTemplateTO.uiImage == null ? default(UnityAsset) : root.GetUnityAssetById(enhanceMaterialTemplateTO.uiImage); }
		}

		public ScalingSprite uiScalingSprite
		{
			// Only null is guarded. The default empty id still reaches GetScalingSpriteById.
			get { return enhanceMaterialTemplateTO.uiScalingSprite == null ? default(ScalingSprite) : root.GetScalingSpriteById(enhanceMaterialTemplateTO.uiScalingSprite); }
		}

		protected EnhanceMaterialTemplate(GameConfig root, EnhanceMaterialTemplateTO enhanceMaterialTemplateTO)
		{
			this.root = root;
			this.enhanceMaterialTemplateTO = enhanceMaterialTemplateTO;
		}

		public static EnhanceMaterialTemplate CreateStub(GameConfig root, EnhanceMaterialTemplateTO enhanceMaterialTemplateTO)
		{
			return new EnhanceMaterialTemplate(root, enhanceMaterialTemplateTO);
		}

		public void Populate(EnhanceMaterialTemplateTO enhanceMaterialTemplateTO)
		{
			this.enhanceMaterialTemplateTO = enhanceMaterialTemplateTO;
		}
	}
#endif

	[ProtoContract(Name=@"EnhanceMaterialTemplateTO")]
	public class EnhanceMaterialTemplateTO : IExtensible
	{
		private IExtension extensionObject = null;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id;

		/// <summary>
		/// When absent, the element defaults to TitanElementFire, so an untyped material cannot be
		/// told apart from a fire one.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"materialElement", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType materialElement = TitanElementType.TitanElementFire;

		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name = @"";

		[ProtoMember(4, IsRequired = false, Name=@"uiImage", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string uiImage = @"";

		/// <summary>
		/// Field numbers are not in property order (experienceGiven is 5, name is 3). The number is
		/// what the wire format uses, so keep it as it is.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"experienceGiven", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint experienceGiven = 0u;

		[ProtoMember(6, IsRequired = false, Name=@"uiScalingSprite", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string uiScalingSprite = @"";

		[ProtoMember(7, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
