/*
 * Empty reply message whose wire body holds only unknown fields retained in the extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespSetAllianceFlag")]
	public class RespSetAllianceFlag : IExtensible
	{
		private IExtension extensionObject;
		
		public RespSetAllianceFlag() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
