/*
 * Protobuf-net message with villager settings: five troop ids, four ability ids, a ratio, two uint
 * caps and the tag 253 pairs. Members are declared out of tag order. The binary form follows tag
 * numbers only, so reordering the declarations changes nothing on the wire.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"VillagerConfigTO")]
	public class VillagerConfigTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"basicVillager", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string basicVillager = "";
		
		/// <summary>
		/// Tag 14 is declared between tags 1 and 4. The numbers used here are 1, 2, 4, 5, 7, 9, 12,
		/// 14, 15, 16, 17 and 18, so a new field needs one of the others below 253.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"builderVillager", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string builderVillager = "";
		
		[ProtoMember(15, IsRequired = false, Name=@"traderVillager", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string traderVillager = "";
		
		[ProtoMember(4, IsRequired = false, Name=@"minerVillager", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string minerVillager = "";
		
		[ProtoMember(18, IsRequired = false, Name=@"petVillager", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string petVillager = "";
		
		/// <summary>
		/// Float default 0f, written as four bytes only when non-zero; an absent field reads as 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"villagerToBuildingRatio", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float villagerToBuildingRatio = 0f;
		
		[ProtoMember(5, IsRequired = false, Name=@"celebrateAbility", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string celebrateAbility = "";
		
		[ProtoMember(7, IsRequired = false, Name=@"preyAbility", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string preyAbility = "";
		
		[ProtoMember(9, IsRequired = false, Name=@"talkAbility", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string talkAbility = "";
		
		[ProtoMember(12, IsRequired = false, Name=@"longCelebrateAbility", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string longCelebrateAbility = "";
		
		/// <summary>
		/// A uint with DataFormat.Default is a plain varint with no sign handling. With a default
		/// of 7, a sender value of 7 is omitted and read back as 7, whereas 0 is written and read
		/// as 0.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"maxVillagersHighLod", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(7u)]
		public uint maxVillagersHighLod = 7u;
		
		/// <summary>
		/// The default is 2 when absent.
		/// </summary>
		[ProtoMember(17, IsRequired = false, Name=@"maxVillagersLowLod", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(2u)]
		public uint maxVillagersLowLod = 2u;
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
