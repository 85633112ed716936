/*
 * Defines the protobuf-net contract for a chest offered in the shop: id, name, an embedded cost
 * message, an image id and a chest id, plus string pairs at field 16.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"ShopChestItemTO")]
		public class ShopChestItemTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string id = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name = "";
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ResourceTO cost = null;
		  
		      
		  
			[ProtoMember(4, IsRequired = true, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string uiImage = "";
		  
		      
		  
			/// <summary>
			/// Field 5 is declared after uiImage at 4; declaration order does not affect the wire
			/// format, only the numbers do.
			/// </summary>
			[ProtoMember(5, IsRequired = true, Name=@"chestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string chestId = "";
		  
		      
		  
			[ProtoMember(16, IsRequired = true, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public ShopChestItemTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
