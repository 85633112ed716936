/*
 * Defines the protobuf-net contract for a stat-over-time requirement: a stat id at field 1 and
 * three signed integers, min, days and max, at fields 2 to 4.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"StatByTimeRequirementTO")]
		public class StatByTimeRequirementTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string stat = "";
		  
		      
		  
			/// <summary>
			/// TwosComplement means plain varints: small positive numbers take one byte, but a
			/// negative value such as -1 takes ten.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int min = 0;
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int days = 0;
		  
		      
		  
			/// <summary>
			/// max follows days on the wire, not min; keep the numbers if members are reordered.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int max = 0;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public StatByTimeRequirementTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
