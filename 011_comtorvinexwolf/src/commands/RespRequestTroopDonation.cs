/*
 * Reply declaring no fields; serialization produces only the unknown tags kept by its extension
 * object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRequestTroopDonation")]
	public class RespRequestTroopDonation : IExtensible
	{
		private IExtension extensionObject;
		
		public RespRequestTroopDonation() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
