/*
 * Holds one player's row on a leaderboard: a score, a position, a player record, a second score, a
 * reward position and a 64-bit score.
 */
using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class PlayerLeaderBoardItemTO : ProtoItem
	{
		public int score;
		[DefaultValueAttribute(0)]
		public int position = 0;
		[DefaultValueAttribute((object)null)]
		public PlayerTO player = null;
		[DefaultValueAttribute(0)]
		public int score2 = 0;
		[DefaultValueAttribute(0)]
		public int rewardPosition = 0;
		[DefaultValueAttribute(0L)]
		public long score64 = 0;

		public PlayerLeaderBoardItemTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			// Field keys start at 3, and keys 1, 2 and 5 have no field here, so they are skipped
			// like any other unknown key.
			case 3:
				score = _input.ReadInt();
				return;
			case 4:
				position = _input.ReadInt();
				return;
			case 6:
				player = (PlayerTO) _input.ReadObject(typeof(PlayerTO));
				return;
			case 7:
				score2 = _input.ReadInt();
				return;
			case 8:
				rewardPosition = _input.ReadInt();
				return;
			case 9:
				score64 = _input.ReadLong();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// score is always written, even when it is 0, while the other fields are omitted when
			// zero or null. A row whose only value is a score of 0 still emits key 3.
			_output.Write(3, score);
			if(position != 0) _output.Write(4, position);
			if(player != null) _output.Write(6, player);
			if(score2 != 0) _output.Write(7, score2);
			if(rewardPosition != 0) _output.Write(8, rewardPosition);
			if(score64 != 0) _output.Write(9, score64);
		}
	}
}
