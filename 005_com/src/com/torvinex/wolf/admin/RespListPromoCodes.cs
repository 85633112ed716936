/*
 * Admin response listing promo codes under repeated field 1, initialised to an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespListPromoCodes : IExtensible {
	/// <summary>
	/// Each element is written and read as its own field-1 sub-message, in list order.
	/// </summary>
	[ProtoMember(1, IsRequired=false, Name=@"promoCodes", DataFormat = DataFormat.Default)]
	public List<PromoCodeTO> promoCodes = new List<PromoCodeTO>();
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
