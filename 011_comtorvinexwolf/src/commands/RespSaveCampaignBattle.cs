/*
 * Reply with no members of its own, so only unknown tags retained by the extension object are
 * written.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespSaveCampaignBattle")]
	public class RespSaveCampaignBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespSaveCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
