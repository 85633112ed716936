/*
 * Protobuf-net message with a float seconds, default 0f, and a worldBound flag that defaults to
 * true. Only false is written for the flag, and an absent field reads as true.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"WaitActionTO")]
	public class WaitActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"seconds", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float seconds = 0f;
		
		[ProtoMember(2, IsRequired = false, Name=@"worldBound", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool worldBound = true;
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
