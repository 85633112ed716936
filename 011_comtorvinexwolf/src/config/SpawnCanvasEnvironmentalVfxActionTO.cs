/*
 * Defines the protobuf-net contract for the VFX action: a repeated string of prefab ids at field
 * 1.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SpawnCanvasEnvironmentalVfxActionTO")]
		public class SpawnCanvasEnvironmentalVfxActionTO : global::ProtoBuf.IExtensible
		{
		  
		  	[ProtoMember(1, IsRequired = false, Name=@"vfxPrefabs", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string[] vfxPrefabs = new string[0];
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SpawnCanvasEnvironmentalVfxActionTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
