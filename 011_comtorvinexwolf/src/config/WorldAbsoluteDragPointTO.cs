/*
 * Protobuf-net message holding one optional nested PositionTO at field 2. The field is null when
 * the stream lacks it, which WorldAbsoluteDragPoint checks before building a Position.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldAbsoluteDragPointTO")]
	public class WorldAbsoluteDragPointTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldAbsoluteDragPointTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="position", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.PositionTO position = null;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
