/*
 * Defines the protobuf-net contract for a stat requirement: a stat id at field 1 and an unsigned
 * value at field 2.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"StatRequirementTO")]
		public class StatRequirementTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string stat = "";
		  
		      
		  
			/// <summary>
			/// uint with TwosComplement is a plain varint, so 300 takes two bytes and values up to
			/// 127 take one.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(uint))]
			public uint value = 0u;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public StatRequirementTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
