/*
 * Reply with a single, possibly absent player-to-attack object in tag 1, holding one entry rather
 * than an array and carrying no expiry value.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFindPlayerToAttack")]
	public class RespFindPlayerToAttack : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"playerToAttack", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public PlayerToAttackTO playerToAttack = null;
		
		private IExtension extensionObject;
		
		public RespFindPlayerToAttack() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
