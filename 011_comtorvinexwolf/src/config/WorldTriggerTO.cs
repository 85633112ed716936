/*
 * Protobuf-net contract for a trigger: a name, repeated WorldEventTO entries at field 2, a
 * requirement id at field 3 and repeated BaseActionTO entries at field 4. The arrays start empty,
 * so for a trigger with no events or actions WorldTrigger.Populate builds empty arrays.
 */
namespace com.torvinex.wolf.config
{
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="WorldTriggerTO")]
	public class WorldTriggerTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldTriggerTO() {
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="events", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.WorldEventTO[] events = new WorldEventTO[0];
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string requirement = "";
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.BaseActionTO[] actions = new BaseActionTO[0];

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
