/*
 * Protobuf-net contract for a camera zoom, with fov at field 3 and seconds at field 4, each a
 * four-byte float; omitted values read back as 0.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="ZoomCameraActionTO")]
	public class ZoomCameraActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public ZoomCameraActionTO() {
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="fov", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float fov = 0f;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="seconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float seconds = 0f;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
