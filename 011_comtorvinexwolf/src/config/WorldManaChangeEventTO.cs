/*
 * Protobuf-net message carrying one optional IntRangeTO at field 2. newMana is null when the
 * stream omits it, and WorldManaChangeEvent builds its IntRange only when it is set.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldManaChangeEventTO")]
	public class WorldManaChangeEventTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldManaChangeEventTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="newMana", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.IntRangeTO newMana = null;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
