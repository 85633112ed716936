/*
 * Protobuf-net message with the two fields a UIHighlightDragPoint reads: a string key under tag 1
 * defaulting to empty, and a flag under tag 2 defaulting to false. Only a non-empty key and a true
 * flag are written.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"UIHighlightDragPointTO")]
	public class UIHighlightDragPointTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"highlightKey", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string highlightKey = "";
		
		[ProtoMember(2, IsRequired = false, Name=@"copyScalingSpriteToOverlay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool copyScalingSpriteToOverlay = false;
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
