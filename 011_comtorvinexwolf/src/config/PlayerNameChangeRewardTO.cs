/*
 * Protobuf-net message with one optional int, changes (tag 1, varint, starting at 0), and an
 * extension store for unknown tags.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerNameChangeRewardTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PlayerNameChangeRewardTO(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"changes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int changes = 0;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
