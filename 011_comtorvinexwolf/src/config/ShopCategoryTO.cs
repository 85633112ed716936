/*
 * Defines the protobuf-net contract for a shop category: id, display name, image id, the nested
 * item list and two flags, plus key/value extensions at field 16. ShopCategory reads this object
 * and builds its wrappers from items.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"ShopCategoryTO")]
		public class ShopCategoryTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string id = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name = "";
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string uiImage = "";
		  
		      
		  
			[ProtoMember(4, IsRequired = true, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ShopCategoryItemTO[] items = new ShopCategoryItemTO[0];
		  
		      
		  
			/// <summary>
			/// The DefaultValue attribute declares false as the default to protobuf-net, matching
			/// the field initializer.
			/// </summary>
			[ProtoMember(6, IsRequired = true, Name=@"liveChestOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool liveChestOverride = false;
		  
		      
		  
			[ProtoMember(7, IsRequired = true, Name=@"appendTimeLimitedBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool appendTimeLimitedBundles = false;
		  
		      
		  
			/// <summary>
			/// Carries free-form string pairs; ShopCategory exposes no property for them.
			/// </summary>
			[ProtoMember(16, IsRequired = true, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public ShopCategoryTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
