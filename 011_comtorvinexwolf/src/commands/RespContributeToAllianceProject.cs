/*
 * Reply that defines no fields; its serialized body is empty apart from any unknown tags preserved
 * through the extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespContributeToAllianceProject")]
	public class RespContributeToAllianceProject : IExtensible
	{
		private IExtension extensionObject;
		
		public RespContributeToAllianceProject() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
