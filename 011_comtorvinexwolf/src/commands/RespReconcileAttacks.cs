/*
 * Reply with no declared fields; serialization writes just the unknown tags stored in its
 * extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespReconcileAttacks")]
	public class RespReconcileAttacks : IExtensible
	{
		private IExtension extensionObject;
		
		public RespReconcileAttacks() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
