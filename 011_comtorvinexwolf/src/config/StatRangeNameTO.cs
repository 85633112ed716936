/*
 * Defines the protobuf-net contract for a named stat range: the stat name, a nested float range
 * and a text string.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"StatRangeNameTO")]
		public class StatRangeNameTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"statName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string statName = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"valueRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public FloatRangeTO valueRange = null;
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"statValueText", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string statValueText = "";
		  		
		
						/// <summary>
						/// Keeps unrecognized wire fields for re-encoding.
						/// </summary>
						private global::ProtoBuf.IExtension extensionObject;
		  		public StatRangeNameTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
