/*
 * Protobuf-net message for an upgrade path: an id, the ordered level messages and string key-value
 * extension pairs. TitanUpgradePath.Populate turns levels into TitanUpgradePathLevel objects in
 * this order. A new instance starts with empty arrays for both repeated fields.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanUpgradePathTO")]
	public class TitanUpgradePathTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id = "";
		[ProtoMember(2, Name=@"levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TitanUpgradePathLevelTO[] levels = new TitanUpgradePathLevelTO[0];
		[ProtoMember(3, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		public TitanUpgradePathTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
