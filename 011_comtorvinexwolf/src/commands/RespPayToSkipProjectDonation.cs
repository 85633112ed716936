/*
 * Empty reply message; protobuf-net writes nothing for it except unknown tags that the extension
 * object has retained from reading.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayToSkipProjectDonation")]
	public class RespPayToSkipProjectDonation : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayToSkipProjectDonation() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
