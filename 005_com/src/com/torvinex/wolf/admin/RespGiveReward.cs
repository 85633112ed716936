/*
 * Admin response holding one rewardId string under field 1, omitted on write when null or empty.
 */
using ProtoBuf;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespGiveReward : IExtensible {
	[ProtoMember(1, IsRequired=false, Name=@"rewardId", DataFormat = DataFormat.Default)]
	public string rewardId;
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
