/*
 * Protobuf-net message with a single optional BuildingSelectorTO at field 2. The selector is null
 * when absent, and WorldBuildingDragPoint checks for that before creating its BuildingSelector.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldBuildingDragPointTO")]
	public class WorldBuildingDragPointTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldBuildingDragPointTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="selector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.BuildingSelectorTO selector = null;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
