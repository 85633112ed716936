/*
 * Protobuf-net message for one upgrade level: a cost and a per-material cost as nested resources,
 * extra mana, experience, spell levels, three lists of effect ids and two offensive power values.
 * Each value sits under a fixed field number.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanUpgradePathLevelTO")]
	public class TitanUpgradePathLevelTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// cost and costPerEnhanceMaterial start as null, and TitanUpgradePathLevel builds a
		/// Resource only for those that are set.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ResourceTO cost = null;
		[ProtoMember(2, IsRequired = false, Name=@"extraMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraMana = default(int);
		/// <summary>
		/// spellLevels is a repeated unsigned field, and each value is written as a varint.
		/// </summary>
		[ProtoMember(3, Name=@"spellLevels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint[] spellLevels = new uint[0];
		/// <summary>
		/// experience is a varint, so a value of 300 takes two bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint experience = default(uint);
		[ProtoMember(5, IsRequired = false, Name=@"costPerEnhanceMaterial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ResourceTO costPerEnhanceMaterial = null;
		/// <summary>
		/// The effect lists hold ids, not effect messages, and they are resolved through root when
		/// the level is populated.
		/// </summary>
		[ProtoMember(6, Name=@"defenceBuildingEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] defenceBuildingEffects = new string[0];
		[ProtoMember(7, Name=@"battleTroopEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] battleTroopEffects = new string[0];
		[ProtoMember(8, Name=@"battleSquadEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] battleSquadEffects = new string[0];
		[ProtoMember(9, IsRequired = false, Name=@"battleTroopOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battleTroopOffensivePower = default(uint);
		[ProtoMember(10, IsRequired = false, Name=@"ancientOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ancientOffensivePower = default(uint);
		public TitanUpgradePathLevelTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
