using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			/// <summary>
			/// The contract name ends in TO, but the class does not. key is field 1 and value field 2.
			/// </summary>
			[Serializable, ProtoContract(Name=@"StringKeyStringValuePairTO")]
		public class StringKeyStringValuePair : global::ProtoBuf.IExtensible
		{
				[ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string key;
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string value = "";
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public StringKeyStringValuePair() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
