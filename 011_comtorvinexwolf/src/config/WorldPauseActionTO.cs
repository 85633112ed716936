/*
 * Protobuf-net contract with a single bool at field 2; pause reads back as false when the stream
 * omits it.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldPauseActionTO")]
	public class WorldPauseActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldPauseActionTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pause", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool pause = false;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
