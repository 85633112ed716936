/*
 * Defines the protobuf-net contract for a spell level: a repeated list of ability ids and a nested
 * cast modifier message.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SpellLevelTO")]
		public class SpellLevelTO : global::ProtoBuf.IExtensible
		{
		  
			/// <summary>
			/// Not required; when no ids are on the wire the empty-array initializer stays in
			/// place.
			/// </summary>
			[ProtoMember(1, IsRequired = false, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string[] abilities = new string[0];
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"modifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public CastModifierTO modifier = null;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SpellLevelTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
