/*
 * Protobuf-net contract for an action holding one WorldGameEventType at field 3, written as a
 * varint. An omitted type reads back as WorldGameEventType.Init.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldGameEventActionTO")]
	public class WorldGameEventActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldGameEventActionTO() {
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public WorldGameEventType type = WorldGameEventType.Init;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
