/*
 * Admin response listing promo code file entries under repeated field 1, initialised to an empty
 * list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespListPromoCodeFiles : IExtensible {
	/// <summary>
	/// Each element is written and read as its own field-1 sub-message, in list order.
	/// </summary>
	[ProtoMember(1, IsRequired=false, Name=@"files", DataFormat = DataFormat.Default)]
	public List<PromoCodeFileInfoTO> files = new List<PromoCodeFileInfoTO>();
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
