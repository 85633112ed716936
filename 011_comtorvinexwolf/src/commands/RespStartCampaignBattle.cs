/*
 * Reply that carries no fields; serialization emits only unknown tags stored by its extension
 * object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespStartCampaignBattle")]
	public class RespStartCampaignBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespStartCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
