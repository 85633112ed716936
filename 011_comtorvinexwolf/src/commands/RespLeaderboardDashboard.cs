/*
 * Reply returning several leaderboard data objects at once as a repeated field rather than a
 * single object; when nothing is sent the array stays empty, not null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespLeaderboardDashboard")]
	public class RespLeaderboardDashboard : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"leaderboards", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.LeaderboardDataTO[]))]
		public com.torvinex.wolf.model.LeaderboardDataTO[] leaderboards = new com.torvinex.wolf.model.LeaderboardDataTO[0];
		
		private IExtension extensionObject;
		
		public RespLeaderboardDashboard() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
