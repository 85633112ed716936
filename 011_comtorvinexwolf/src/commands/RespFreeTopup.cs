/*
 * Reply that declares no members, so it serializes to an empty body apart from preserved unknown
 * fields.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFreeTopup")]
	public class RespFreeTopup : IExtensible
	{
		private IExtension extensionObject;
		
		public RespFreeTopup() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
