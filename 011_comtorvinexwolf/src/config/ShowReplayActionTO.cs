/*
 * Defines the protobuf-net contract for the replay action: two string ids at fields 1 and 2 and a
 * BattleType enum at field 3.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
			[Serializable, ProtoContract(Name=@"ShowReplayActionTO")]
		public class ShowReplayActionTO : global::ProtoBuf.IExtensible
		{
		  
			[ProtoMember(1, IsRequired = true, Name=@"attackerClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string attackerClide = "";
		  
		      
		  
			[ProtoMember(2, IsRequired = true, Name=@"replayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string replayId = "";
		  
		      
		  
			/// <summary>
			/// TwosComplement writes the enum's integer value as a plain varint, so a negative
			/// value would take ten bytes; BTUnknown is both the initializer and the declared
			/// default.
			/// </summary>
			[ProtoMember(3, IsRequired = true, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(BattleType.BTUnknown)]
			public BattleType battleType = BattleType.BTUnknown;
		  		
		
						private global::ProtoBuf.IExtension extensionObject;
		  		public ShowReplayActionTO() {}
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
}
