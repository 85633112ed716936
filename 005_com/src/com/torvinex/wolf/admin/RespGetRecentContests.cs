/*
 * Admin response carrying a list of contests under field 3, initialised to an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespGetRecentContests : IExtensible {
	/// <summary>
	/// Number 3 must match both the serializer's Read case and the header its Write emits.
	/// </summary>
	[ProtoMember(3, IsRequired=false, Name=@"contests", DataFormat = DataFormat.Default)]
	public List<ContestTO> contests = new List<ContestTO>();
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
