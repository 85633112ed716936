/*
 * Defines the protobuf-net contract for a squad selection requirement: two nested integer ranges,
 * a troop type id and a flag.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"SquadSelectedRequirementTO")]
		public class SquadSelectedRequirementTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"numberOfSquads", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public IntRangeTO numberOfSquads = null;
		  
		      
		  
			/// <summary>
			/// An upgrade path id, resolved by SquadSelectedRequirement.troopType through root.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string troopType = "";
		  
		      
		  
			[ProtoMember(3, IsRequired = true, Name=@"squadSize", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public IntRangeTO squadSize = null;
		  
		      
		  
			/// <summary>
			/// Required, so false is written explicitly rather than left out.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name=@"requireAllSquadsFilled", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(false)]
			public bool requireAllSquadsFilled = false;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public SquadSelectedRequirementTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
