/*
 * Reply listing candidate players to attack together with a 64-bit expiry value; the list starts
 * as an empty array, so it is not null after construction.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFindGuardianModePlayersToAttack")]
	public class RespFindGuardianModePlayersToAttack : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"playerToAttack", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(PlayerToAttackTO[]))]
		public PlayerToAttackTO[] playerToAttack = new PlayerToAttackTO[0];
		
		/// <summary>
		/// Zero is the default and is omitted; TwosComplement writes negative values as ten-byte
		/// varints.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"expiry", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long expiry = 0;
		
		private IExtension extensionObject;
		
		public RespFindGuardianModePlayersToAttack() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
