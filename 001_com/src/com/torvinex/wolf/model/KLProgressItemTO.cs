/*
 * Holds one alliance's standing with its points, raid points, match count and win count, reading
 * keys 1 to 7 and skipping any other key.
 */
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class KLProgressItemTO : ProtoItem
	{
		[DefaultValueAttribute((object)null)]
		public AllianceTO alliance = null;
		public int points = 0;
		public int totalRaidPoints = 0;
		public int currentRaidPoints = 0;
		public int matchesPlayed = 0;
		public int wins = 0;
		public int secondsToAchieveScore = 0;

		public KLProgressItemTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				alliance = (AllianceTO) _input.ReadObject(typeof(AllianceTO));
				return;
			case 2:
				points = _input.ReadInt();
				return;
			case 3:
				totalRaidPoints = _input.ReadInt();
				return;
			case 4:
				currentRaidPoints = _input.ReadInt();
				return;
			case 5:
				matchesPlayed = _input.ReadInt();
				return;
			case 6:
				wins = _input.ReadInt();
				return;
			case 7:
				secondsToAchieveScore = _input.ReadInt();
				return;
			// An unknown key is skipped, leaving every counter at its current value.
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(alliance != null) _output.Write(1, alliance);
			// The six counters carry no default attribute, and Write emits every one even when it
			// is zero. An item with 0 points and 0 wins still writes keys 2 to 7, and only the
			// alliance under key 1 is omitted when it is null.
			_output.Write(2, points);
			_output.Write(3, totalRaidPoints);
			_output.Write(4, currentRaidPoints);
			_output.Write(5, matchesPlayed);
			_output.Write(6, wins);
			_output.Write(7, secondsToAchieveScore);
		}
	}
}
