/*
 * Reply that declares no fields, so serialization emits nothing beyond unknown tags kept by the
 * extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayForCampaignBattle")]
	public class RespPayForCampaignBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayForCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
