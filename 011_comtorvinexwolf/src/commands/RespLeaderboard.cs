/*
 * Reply holding one leaderboard data object in tag 1; a null member is skipped on write, so null
 * on read means none was sent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespLeaderboard")]
	public class RespLeaderboard : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"leaderboard", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.LeaderboardDataTO leaderboard = null;
		
		private IExtension extensionObject;
		
		public RespLeaderboard() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
