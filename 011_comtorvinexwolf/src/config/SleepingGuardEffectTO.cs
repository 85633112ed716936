/*
 * Defines the protobuf-net contract for the sleeping guard effect: two ability id strings at
 * fields 1 and 3 around a float at field 2.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SleepingGuardEffectTO")]
		public class SleepingGuardEffectTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"sleepingAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string sleepingAbility = "";
		  
		      
		  
			/// <summary>
			/// FixedSize stores the float as four bytes rather than a varint; the default is 0.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"awakeRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[System.ComponentModel.DefaultValue(default(float))]
			public float awakeRange = 0f;
		  
		      
		  
			/// <summary>
			/// Changing a member's number changes which wire field it reads, so existing encoded
			/// data would map differently.
			/// </summary>
			[ProtoMember(3, IsRequired = true, Name=@"awakingAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string awakingAbility = "";
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SleepingGuardEffectTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
