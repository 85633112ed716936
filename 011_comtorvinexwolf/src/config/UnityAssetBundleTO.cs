/*
 * Protobuf-net message describing one bundle: an id, three flags, a download priority, a
 * requirement string and the id of a parent bundle, plus the tag 253 pairs. Member numbers run 1
 * and then 3 to 8, so a field numbered 2 in incoming data matches no member and is kept in the
 * extension object.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"UnityAssetBundleTO")]
	public class UnityAssetBundleTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"core", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool core = false;
		
		[ProtoMember(4, IsRequired = false, Name=@"coreAndroid", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool coreAndroid = false;
		
		/// <summary>
		/// Int default 0, so a priority of 0 is not written. A negative priority is written as a
		/// ten-byte varint.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"autoDownloadPriority", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int autoDownloadPriority = 0;
		
		[ProtoMember(6, IsRequired = false, Name=@"forcedPostLoginRequirement", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string forcedPostLoginRequirement = "";
		
		/// <summary>
		/// Holds another bundle's id, which UnityAssetBundle.parent resolves. Because the default
		/// is the empty string, an absent field reads back as "" and not null.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"parent", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string parent = "";
		
		[ProtoMember(8, IsRequired = false, Name=@"canUnload", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool canUnload = false;
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
