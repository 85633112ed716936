/*
 * Defines the protobuf-net contract for the stun effect, holding only a nested knockback range at
 * field 2.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"StunEffectTO")]
		public class StunEffectTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(2, IsRequired = true, Name=@"knockback", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public FloatRangeTO knockback = null;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public StunEffectTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
