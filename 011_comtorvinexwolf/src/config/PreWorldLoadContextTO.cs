/*
 * Protocol buffer message holding one worldType enum, written as a standard varint by
 * TwosComplement; when the field is absent it stays UnknownWorldType. GetExtensionObject keeps any
 * unknown fields read from the wire.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	[ProtoContract(Name=@"PreWorldLoadContextTO")]
	public class PreWorldLoadContextTO : global::ProtoBuf.IExtensible
	{
		
		private global::ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"worldType", DataFormat = DataFormat.TwosComplement)]
		public global::com.torvinex.wolf.config.WorldType worldType = com.torvinex.wolf.config.WorldType.UnknownWorldType;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
	}
	
}
