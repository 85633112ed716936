/*
 * Protobuf-net message with two floats, x under tag 1 and y under tag 2, each defaulting to 0f. A
 * coordinate of 0 is not written, so the point (0, 3) costs one key byte and four value bytes.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"Vector2fTO")]
	public class Vector2fTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float x = 0f;
		
		[ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float y = 0f;
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
