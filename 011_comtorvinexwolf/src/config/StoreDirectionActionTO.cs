/*
 * Defines the protobuf-net contract for the store direction action: a requirement id and a
 * building id, both strings written even when empty because they are required.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"StoreDirectionActionTO")]
		public class StoreDirectionActionTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string requirement = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string building = "";
		  		
		
						/// <summary>
						/// Keeps undeclared wire fields so re-encoding passes them through.
						/// </summary>
						private global::ProtoBuf.IExtension extensionObject;
		  		public StoreDirectionActionTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
