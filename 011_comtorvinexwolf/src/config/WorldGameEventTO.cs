/*
 * Protobuf-net contract for a game event holding a WorldGameEventType at field 2, unlike field 3
 * in WorldGameEventActionTO. An omitted type reads back as Init.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldGameEventTO")]
	public class WorldGameEventTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldGameEventTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public WorldGameEventType type = WorldGameEventType.Init;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
