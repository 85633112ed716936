/*
 * Protobuf-net message holding only a repeated list of LayoutEntityTO messages under tag 1. With
 * no entries present it reads as an empty array.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"VillageLayoutTO")]
	public class VillageLayoutTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"entities", DataFormat = DataFormat.Default)]
		public LayoutEntityTO[] entities = new LayoutEntityTO[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
