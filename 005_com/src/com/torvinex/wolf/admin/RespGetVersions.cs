/*
 * Admin response with five optional version strings numbered 1 to 5. Each stays null until read,
 * and the serializer omits null or empty ones when writing.
 */
using ProtoBuf;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespGetVersions : IExtensible {
	/// <summary>
	/// Null by default. An empty value is not written out, so it comes back as null after a round
	/// trip.
	/// </summary>
	[ProtoMember(1, IsRequired=false, Name=@"minIOSVersion", DataFormat = DataFormat.Default)]
	public string minIOSVersion;
	
	[ProtoMember(2, IsRequired=false, Name=@"latestIOSVersion", DataFormat = DataFormat.Default)]
	public string latestIOSVersion;
	
	[ProtoMember(3, IsRequired=false, Name=@"minAndroidVersion", DataFormat = DataFormat.Default)]
	public string minAndroidVersion;
	
	[ProtoMember(4, IsRequired=false, Name=@"latestAndroidVersion", DataFormat = DataFormat.Default)]
	public string latestAndroidVersion;
	
	[ProtoMember(5, IsRequired=false, Name=@"reviewVersion", DataFormat = DataFormat.Default)]
	public string reviewVersion;
	/// <summary>
	/// Holds undeclared fields and is created lazily through GetExtensionObject.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
