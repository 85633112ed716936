/*
 * Reply with no declared members; its body on the wire consists only of unknown fields preserved
 * by the extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayForGuardianModeBattle")]
	public class RespPayForGuardianModeBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayForGuardianModeBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
