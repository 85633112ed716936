/*
 * Defines the protobuf-net contract for the speed effect: two multipliers stored as four-byte
 * floats at fields 1 and 2.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SpeedEffectTO")]
		public class SpeedEffectTO : global::ProtoBuf.IExtensible
		{
		  
			/// <summary>
			/// Both default to 0, and being required they are written even at 0; the wrapper
			/// returns the value unchanged.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"walkSpeedMulti", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[System.ComponentModel.DefaultValue(default(float))]
			public float walkSpeedMulti = 0f;
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"castSpeedMulti", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[System.ComponentModel.DefaultValue(default(float))]
			public float castSpeedMulti = 0f;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SpeedEffectTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
