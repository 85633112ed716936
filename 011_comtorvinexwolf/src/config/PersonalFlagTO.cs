/*
 * Protobuf-net message with one optional avatar string at tag 1, starting empty, plus an extension
 * store for unknown tags.
 */
namespace com.torvinex.wolf.config
{
	public class PersonalFlagTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PersonalFlagTO(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string avatar = "";
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
