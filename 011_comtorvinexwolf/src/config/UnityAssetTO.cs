/*
 * Protobuf-net message for one asset: its id, its path and the id of the bundle it belongs to,
 * plus the tag 253 pairs.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"UnityAssetTO")]
	public class UnityAssetTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = "";
		
		[ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string path = "";
		
		/// <summary>
		/// Default "extra", so a bundle equal to "extra" is not written and data with no tag 3
		/// reads back as "extra". An empty bundle arises only when the sender explicitly wrote "",
		/// which differs from the default and so is sent.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"bundle", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("extra")]
		public string bundle = "extra";
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
