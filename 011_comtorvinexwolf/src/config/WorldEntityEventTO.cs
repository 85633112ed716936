/*
 * Protobuf-net contract for an entity event. It holds the event type, written as a varint and
 * reading back as Killed when omitted, plus an optional nested EntitySelectorTO that stays null
 * when absent.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldEntityEventTO")]
	public class WorldEntityEventTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldEntityEventTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public EntityEventType type = EntityEventType.Killed;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="selector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.EntitySelectorTO selector = null;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
