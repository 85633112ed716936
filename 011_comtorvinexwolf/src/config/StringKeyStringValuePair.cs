using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			/// <summary>
			/// The contract name ends in TO, but the class does not. Only value is serialized; key
			/// carries no ProtoMember, so it is never written or read.
			/// </summary>
			[Serializable, ProtoContract(Name=@"StringKeyStringValuePairTO")]
		public class StringKeyStringValuePair : global::ProtoBuf.IExtensible
		{
				public string key;
		  
		      
		  
			[ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string value = "";
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public StringKeyStringValuePair() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
