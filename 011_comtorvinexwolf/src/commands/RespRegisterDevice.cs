/*
 * Reply with no fields of its own; its serialized body is empty except for preserved unknown tags.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRegisterDevice")]
	public class RespRegisterDevice : IExtensible
	{
		private IExtension extensionObject;
		
		public RespRegisterDevice() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
