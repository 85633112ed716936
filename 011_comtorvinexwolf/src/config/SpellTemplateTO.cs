/*
 * Defines the protobuf-net contract for a spell template. Field numbers run from 1 to 25 with
 * gaps, and the wire format depends only on these numbers, so an added member needs a number not
 * yet taken here. SpellTemplate wraps this object and builds its levels, displayDamages and
 * abilities arrays from it.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SpellTemplateTO")]
		public class SpellTemplateTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string id;
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"mana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int mana = 0;
		  
		      
		  
			/// <summary>
			/// Repeated ability ids; SpellTemplate resolves each through root.
			/// </summary>
			[ProtoMember(3, IsRequired = false, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string[] abilities = new string[0];
		  
		      
		  
			[ProtoMember(4, IsRequired = true, Name=@"pickOneRandomAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool pickOneRandomAbility = false;
		  
		      
		  
			[ProtoMember(5, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name = "";
		  
		      
		  
			[ProtoMember(6, IsRequired = true, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string uiImage = "";
		  
		      
		  
			/// <summary>
			/// Nested level messages in order; each becomes one SpellLevel.
			/// </summary>
			[ProtoMember(7, IsRequired = false, Name=@"levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public SpellLevelTO[] levels = new SpellLevelTO[0];
		  
		      
		  
			[ProtoMember(10, IsRequired = false, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string[] tags = new string[0];
		  
		      
		  
			[ProtoMember(11, IsRequired = true, Name=@"flavourText", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string flavourText = "";
		  
		      
		  
			[ProtoMember(12, IsRequired = true, Name=@"detailText", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string detailText = "";
		  
		      
		  
			[ProtoMember(16, IsRequired = true, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		  
		      
		  
			/// <summary>
			/// Each nested DamageInfoTO becomes one DamageInfo through
			/// DamageInfo.CreateAndPopulate.
			/// </summary>
			[ProtoMember(22, IsRequired = true, Name=@"displayDamages", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public DamageInfoTO[] displayDamages = new DamageInfoTO[0];
		  
		      
		  
			/// <summary>
			/// FixedSize stores each float as four bytes; displayDurations hands this array to
			/// callers as is.
			/// </summary>
			[ProtoMember(24, IsRequired = true, Name=@"displayDurations", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			public float[] displayDurations = new float[0];
		  
		      
		  
			[ProtoMember(25, IsRequired = true, Name=@"precastEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string precastEffect = "";
		  		
		
						/// <summary>
						/// Unknown wire fields land here and are written back out, so fields this
						/// class does not declare are not lost on re-encoding.
						/// </summary>
						private global::ProtoBuf.IExtension extensionObject;
		  		public SpellTemplateTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
