using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of ElementSpriteByType stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Maps one element type to its UI sprite. It has no CreateStub because it references no other
	/// templates that would need two-pass loading.
	/// </summary>
	public class ElementSpriteByType
	{
		protected GameConfig root;
		public ElementSpriteByTypeTO elementSpriteByTypeTO;
		public TitanElementType type
		{
			get { return elementSpriteByTypeTO.type; }
		}

		public UnityAsset uiSprite
		{
			// Only null is guarded. The default empty id still goes to GetUnityAssetById.
			get { return elementSpriteByTypeTO.uiSprite == null ? default(UnityAsset) : root.GetUnityAssetById(elementSpriteByTypeTO.uiSprite); }
		}

		protected ElementSpriteByType(GameConfig root, ElementSpriteByTypeTO elementSpriteByTypeTO)
		{
			this.root = root;
			this.elementSpriteByTypeTO = elementSpriteByTypeTO;
		}

		public static ElementSpriteByType CreateAndPopulate(GameConfig root, ElementSpriteByTypeTO elementSpriteByTypeTO)
		{
			ElementSpriteByType elementSpriteByType = new ElementSpriteByType(root, elementSpriteByTypeTO);
			elementSpriteByType.Populate(elementSpriteByTypeTO);
			return elementSpriteByType;
		}

		public void Populate(ElementSpriteByTypeTO elementSpriteByTypeTO)
		{
			this.elementSpriteByTypeTO = elementSpriteByTypeTO;
		}
	}
#endif

	[ProtoContract(Name=@"ElementSpriteByTypeTO")]
	public class ElementSpriteByTypeTO : IExtensible
	{
		private IExtension extensionObject = null;
		/// <summary>
		/// When the field is absent, the type defaults to TitanElementFire, so a missing type and
		/// an explicit Fire cannot be told apart.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(TitanElementType.TitanElementFire)]
		public TitanElementType type = TitanElementType.TitanElementFire;

		[ProtoMember(2, IsRequired = false, Name=@"uiSprite", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string uiSprite = @"";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
