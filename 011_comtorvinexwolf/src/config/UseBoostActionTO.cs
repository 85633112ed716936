/*
 * Protobuf-net message with one optional string under tag 1, the boost id that UseBoostAction
 * looks up. It defaults to empty and is left out when empty.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"UseBoostActionTO")]
	public class UseBoostActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"boost", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boost = "";
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
