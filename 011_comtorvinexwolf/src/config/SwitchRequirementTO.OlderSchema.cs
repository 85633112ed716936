/*
 * Declares the SwitchRequirementTO contract with a single boolean, value, at field 1, held in an
 * auto-property.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SwitchRequirementTO")]
		public class SwitchRequirementTO : global::ProtoBuf.IExtensible
		{
		      
		  
			/// <summary>
			/// Required, so false is still written; a missing field on read leaves the property at
			/// false.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool value {get; set; }
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SwitchRequirementTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
