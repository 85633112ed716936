/*
 * Protobuf-net message for an integer coordinate pair at tags 1 and 2, both starting at 0 and
 * written as TwosComplement varints, so each negative coordinate takes ten bytes on the wire.
 */
namespace com.torvinex.wolf.config
{
	public class PositionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PositionTO(){}
		
		/* The x coordinate
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x = 0;
		
		/* The y coordinate
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int y = 0;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
