/*
 * Reply with no declared members; its wire form consists only of unknown tags kept by the
 * extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespStartGuardianMode")]
	public class RespStartGuardianMode : IExtensible
	{
		private IExtension extensionObject;
		
		public RespStartGuardianMode() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
