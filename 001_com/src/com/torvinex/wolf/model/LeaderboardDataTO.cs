/*
 * Describes one leaderboard page: its type, player rows, alliance rows, myPosition with myItem and
 * myAllianceItem, and nextExpectedSnapshotTime. The type is always written as an unsigned number,
 * the row arrays whenever they are non-null, and the other fields only when set.
 */
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class LeaderboardDataTO : ProtoItem
	{
		public LeaderboardType type;
		public PlayerLeaderBoardItemTO[] items = new PlayerLeaderBoardItemTO[0];
		public AllianceSearchTO[] allianceItems = new AllianceSearchTO[0];
		[DefaultValueAttribute(0)]
		public int myPosition = 0;
		[DefaultValueAttribute((object)null)]
		public PlayerLeaderBoardItemTO myItem = null;
		[DefaultValueAttribute((object)null)]
		public AllianceSearchTO myAllianceItem = null;
		[DefaultValueAttribute(0L)]
		public long nextExpectedSnapshotTime = 0;

		public LeaderboardDataTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				// The unsigned value is cast straight to LeaderboardType, and C# does not check
				// the cast. A number with no matching member is kept as is rather than rejected.
				type = (LeaderboardType) _input.ReadUint();
				return;
			case 2:
				// Each array key replaces the whole array with what ReadObjects returns, so the
				// initial empty arrays remain only if the key never appears.
				items = (PlayerLeaderBoardItemTO[]) _input.ReadObjects(typeof(PlayerLeaderBoardItemTO));
				return;
			case 3:
				allianceItems = (AllianceSearchTO[]) _input.ReadObjects(typeof(AllianceSearchTO));
				return;
			case 4:
				myPosition = _input.ReadInt();
				return;
			case 5:
				myItem = (PlayerLeaderBoardItemTO) _input.ReadObject(typeof(PlayerLeaderBoardItemTO));
				return;
			case 6:
				myAllianceItem = (AllianceSearchTO) _input.ReadObject(typeof(AllianceSearchTO));
				return;
			case 7:
				nextExpectedSnapshotTime = _input.ReadLong();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint)type);
			if(items != null) _output.Write(2, items);
			if(allianceItems != null) _output.Write(3, allianceItems);
			// A position of 0 is not written and reads back as 0, so it cannot be told apart from
			// a missing position.
			if(myPosition != 0) _output.Write(4, myPosition);
			if(myItem != null) _output.Write(5, myItem);
			if(myAllianceItem != null) _output.Write(6, myAllianceItem);
			if(nextExpectedSnapshotTime != 0) _output.Write(7, nextExpectedSnapshotTime);
		}
	}
}
