/*
 * Reply with no fields of its own, so its serialized body holds nothing except unknown fields kept
 * for round-tripping.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespClaimReward")]
	public class RespClaimReward : IExtensible
	{
		private IExtension extensionObject;
		
		public RespClaimReward() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
