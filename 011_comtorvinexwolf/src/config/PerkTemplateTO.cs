/*
 * Protobuf-net message for a perk: a required id, an optional requirement id, server extensions,
 * and three nested perk variant messages at tags 4 to 6 that start null.
 */
namespace com.torvinex.wolf.config
{
	public class PerkTemplateTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/* id
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id = "";
		
		/// <summary>
		/// Holds a requirement id, which PerkTemplate turns into a RequirementTemplate through
		/// GameConfig.GetRequirementById.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string requirement = "";
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		/* Fields with only one of them set.
		*/
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ValueModifierPerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ValueModifierPerkTO ValueModifierPerk = null;
		
		/// <summary>
		/// Like the other variants this is an ordinary optional field, so the wire format allows
		/// several of them at once.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TitanValueModifierPerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TitanValueModifierPerkTO TitanValueModifierPerk = null;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"TroopModifierPerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TroopModifierPerkTO TroopModifierPerk = null;
		
		/// <summary>
		/// id starts as an empty string and the variants as null.
		/// </summary>
		public PerkTemplateTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
