/*
 * Protobuf-net contract for a wait: seconds as a four-byte float, a worldBound flag, and repeated
 * nested BaseActionTO entries.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldWaitActionTO")]
	public class WorldWaitActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldWaitActionTO() {
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="seconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float seconds = 0f;
		
		/// <summary>
		/// Unlike the other flags here, worldBound starts as true. DefaultValue(true) tells
		/// protobuf-net that true is the default, so true is not written and an omitted field reads
		/// back as true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="worldBound", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(true)]
		public bool worldBound = true;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.BaseActionTO[] actions = new BaseActionTO[0];
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
