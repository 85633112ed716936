/*
 * A protobuf message type with no fields of its own, whose extension object lets protobuf-net keep
 * unknown fields on read and write them back out.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="WarMapContextTO")]
	public class WarMapContextTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WarMapContextTO() {
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
