/*
 * Protobuf-net message for one notification button: its text, an image resource id and a list of
 * name-value parameter messages, all optional.
 */
namespace com.torvinex.wolf.config
{
	public class NotificationActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string text = "";
		
		/* Image's resource id
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string image = "";
		
		/* extra parameters required by Notifications API for the button's action
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NotificationParameterTO[] parameters = new NotificationParameterTO[0];
		
		/// <summary>
		/// Every field starts as an empty string or an empty array, so a new instance has no null
		/// members.
		/// </summary>
		public NotificationActionTO(){}
		/// <summary>
		/// Delegates to protobuf-net, which keeps unknown tags here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
