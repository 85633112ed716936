/*
 * Reply carrying a single player-to-attack object under tag 1, which is null when the sender omits
 * it.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespStartDailyCampaignBattle")]
	public class RespStartDailyCampaignBattle : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"playerToAttack", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public PlayerToAttackTO playerToAttack = null;
		
		private IExtension extensionObject;
		
		public RespStartDailyCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
