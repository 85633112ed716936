/*
 * Defines the protobuf-net wire contract for a shop category item: id strings for the referenced
 * config objects plus two flags. Field numbers, not member names, identify each value on the wire,
 * so they must not be renumbered; numbers 4 and 8 are not assigned in this contract.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"ShopCategoryItemTO")]
		public class ShopCategoryItemTO : global::ProtoBuf.IExtensible
		{
		  
			/// <summary>
			/// IsRequired makes protobuf-net write the field even when it holds its default, so an
			/// empty string is still sent.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string building = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"resourceBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string resourceBundle = "";
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"chest", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string chest = "";
		  
		      
		  
			[ProtoMember(5, IsRequired = true, Name=@"scaleToFit", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool scaleToFit = false;
		  
		      		
		  
			[ProtoMember(6, IsRequired = true, Name=@"inAppPurchaseBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string inAppPurchaseBundle = "";

		      
		  
			[ProtoMember(7, IsRequired = true, Name=@"inAppPurchaseTimeline", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string inAppPurchaseTimeline = "";

		      
		  
			[ProtoMember(9, IsRequired = true, Name=@"debug", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool debug = false;
		  
		      		
		
						/// <summary>
						/// Holds fields read from the wire that match no member, so they are kept
						/// when the object is written again; GetExtensionObject creates it on
						/// demand.
						/// </summary>
						private global::ProtoBuf.IExtension extensionObject;
		  		public ShopCategoryItemTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
