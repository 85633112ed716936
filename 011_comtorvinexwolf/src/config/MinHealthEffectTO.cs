/*
 * Protobuf-net message with one optional unsigned field, min_health (tag 1, varint), set to 1 by
 * the initializer on construction; tags it does not declare are kept in its extension store.
 */
namespace com.torvinex.wolf.config
{
	public class MinHealthEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public MinHealthEffectTO(){}
		/* Uint32 (0 - 4294967295) */
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"min_health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint minHealth = 1;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
