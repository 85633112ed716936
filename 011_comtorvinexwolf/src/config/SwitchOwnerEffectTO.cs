/*
 * Defines an empty protobuf-net contract for the switch owner effect; any fields found on the wire
 * go to the extension object and are kept for re-encoding.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SwitchOwnerEffectTO")]
		public class SwitchOwnerEffectTO : global::ProtoBuf.IExtensible
		{
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SwitchOwnerEffectTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
