/*
 * Protobuf-net message describing a titan: display text, asset and template ids, mana values,
 * spell and effect id lists, tags, element type and rarity. Field numbers run from 1 to 29 and
 * identify each value on the wire, so renumbering or reusing them breaks reading existing data.
 * References to other config objects are plain id strings that TitanTemplate resolves through
 * GameConfig. Unknown fields are preserved through the IExtensible member.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanTemplateTO")]
	public class TitanTemplateTO : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This field has no ProtoMember attribute, so protobuf-net neither writes nor reads it,
		/// and it stays null on a freshly decoded message. TitanTemplate.id returns it.
		/// </summary>
		public string id;
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Tag 1 is type, not id; the id above is kept apart from the wire fields.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string type = "";
		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name = "";
		/// <summary>
		/// portrait holds an id string, which TitanTemplate looks up through GetScalingSpriteById.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string portrait = "";
		[ProtoMember(5, IsRequired = false, Name=@"startingMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int startingMana = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"maxMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxMana = default(int);
		/// <summary>
		/// A new instance starts with spells as an empty array rather than null.
		/// </summary>
		[ProtoMember(7, Name=@"spells", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] spells = new string[0];
		[ProtoMember(8, IsRequired = false, Name=@"fullscreenPortrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fullscreenPortrait = "";
		/// <summary>
		/// extensions is a list of string key-value pairs carried as data. It is separate from
		/// extensionObject, which holds fields this class does not declare.
		/// </summary>
		[ProtoMember(9, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		[ProtoMember(10, IsRequired = false, Name=@"offensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int offensivePower = default(int);
		[ProtoMember(11, IsRequired = false, Name=@"backgroundPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string backgroundPrefab = "";
		[ProtoMember(12, IsRequired = false, Name=@"upgradePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string upgradePath = "";
		[ProtoMember(13, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string description = "";
		[ProtoMember(14, IsRequired = false, Name=@"largePortrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string largePortrait = "";
		[ProtoMember(15, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] tags = new string[0];
		[ProtoMember(16, IsRequired = false, Name=@"masteryPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string masteryPath = "";
		[ProtoMember(17, IsRequired = false, Name=@"defensiveAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string defensiveAbility = "";
		[ProtoMember(18, IsRequired = false, Name=@"backgroundTexture", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string backgroundTexture = "";
		/// <summary>
		/// The enum is stored as a varint, and a new instance starts at TitanElementFire.
		/// </summary>
		[ProtoMember(19, IsRequired = false, Name=@"elementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public TitanElementType elementType = TitanElementType.TitanElementFire;
		[ProtoMember(20, IsRequired = false, Name=@"baseRarity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string baseRarity = "";
		[ProtoMember(21, IsRequired = false, Name=@"duplicateTitanMaterial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string duplicateTitanMaterial = "";
		[ProtoMember(22, IsRequired = false, Name=@"descriptionLong", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string descriptionLong = "";
		/// <summary>
		/// battleTroop and battleTroopBanner are ids that TitanTemplate resolves to a troop and a
		/// banner through root.
		/// </summary>
		[ProtoMember(23, IsRequired = false, Name=@"battleTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string battleTroop = "";
		[ProtoMember(24, IsRequired = false, Name=@"battleTroopBanner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string battleTroopBanner = "";
		/// <summary>
		/// allTroopEffects holds effect ids that TitanTemplate.Populate turns into EffectTemplate
		/// objects.
		/// </summary>
		[ProtoMember(25, Name=@"allTroopEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] allTroopEffects = new string[0];
		[ProtoMember(26, IsRequired = false, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string colour = "";
		[ProtoMember(27, IsRequired = false, Name=@"backgroundSoundKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string backgroundSoundKey = "";
		/// <summary>
		/// backstory is a repeated string field that TitanTemplate passes on as it is.
		/// </summary>
		[ProtoMember(28, Name=@"backstory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] backstory = new string[0];
		[ProtoMember(29, IsRequired = false, Name=@"obtainLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string obtainLocation = "";
		public TitanTemplateTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
