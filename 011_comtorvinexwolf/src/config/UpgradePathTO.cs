/*
 * Protobuf-net message for an upgrade path: an id, a per-castle-level list of ints, a name, a
 * description, a sort order, a nested FloatRangeTO and a text string, plus the tag 253 pairs.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"UpgradePathTO")]
	public class UpgradePathTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = "";
		
		/// <summary>
		/// A repeated int with DataFormat.Default and no packing set, so each value is written
		/// under its own tag-2 key. Order is kept: a list 1, 1, 2 reads back as three entries in
		/// that order, and an absent field reads as a zero-length array.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"maximumPerCastleLevel", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new int[]{})]
		public int[] maximumPerCastleLevel = new int[0];
		
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string name = "";
		
		[ProtoMember(4, IsRequired = false, Name=@"description", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string description = "";
		
		[ProtoMember(5, IsRequired = false, Name=@"sortOrder", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int sortOrder = 0;
		
		/// <summary>
		/// Numbers jump from 5 to 101, and tags 101 and 102 still need only two-byte keys, for
		/// example (101 &lt;&lt; 3) | 2 = 810. The nested range is null when absent, which
		/// UpgradePath.Populate checks before building a FloatRange.
		/// </summary>
		[ProtoMember(101, IsRequired = false, Name=@"baseDamageStat", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public FloatRangeTO baseDamageStat = null;
		
		[ProtoMember(102, IsRequired = false, Name=@"specialityText", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string specialityText = "";
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
