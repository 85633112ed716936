/*
 * Protobuf-net message for one villager path node: an id, a position, a facing, lists of link and
 * ability ids, two flags, a position range, an ability chance and a priority count, plus the tag
 * 253 pairs.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"VillagerPathNodeTO")]
	public class VillagerPathNodeTO : IExtensible
	{
		private IExtension extensionObject;
		
		/// <summary>
		/// Unlike the other strings, id has neither an initializer nor a DefaultValueAttribute. It
		/// reads as null when tag 1 is absent, and a null id is not written.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public string id;
		
		[ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float x = 0f;
		
		[ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float y = 0f;
		
		[ProtoMember(4, IsRequired = false, Name=@"z", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float z = 0f;
		
		[ProtoMember(5, IsRequired = false, Name=@"facing", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float facing = 0f;
		
		[ProtoMember(6, IsRequired = false, Name=@"links", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] links = new string[0];
		
		[ProtoMember(7, IsRequired = false, Name=@"entry", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool entry = false;
		
		[ProtoMember(8, IsRequired = false, Name=@"returnable", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool returnable = false;
		
		/// <summary>
		/// Default 0.25f, so a stored 0.25 is left off the wire and an absent field reads as 0.25.
		/// Other values, 0 included, are written as four bytes under the one-byte key (9 &lt;&lt;
		/// 3) | 5 = 77.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name=@"posRange", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0.25F)]
		public float posRange = 0.25f;
		
		[ProtoMember(10, IsRequired = false, Name=@"abilities", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] abilities = new string[0];
		
		/// <summary>
		/// Default 1f, so an absent tag 11 reads as 1. A 0 must be written explicitly to read back
		/// as 0.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"abilityChance", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(1F)]
		public float abilityChance = 1f;
		
		/// <summary>
		/// Int default 1, so 0 is written and 1 is left out.
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name=@"priorityPaths", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(1)]
		public int priorityPaths = 1;
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
