/*
 * A protobuf message with no fields, whose extension object lets protobuf-net keep unknown fields
 * from the stream and write them back out.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="WorldMapContextTO")]
	public class WorldMapContextTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldMapContextTO() {
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
