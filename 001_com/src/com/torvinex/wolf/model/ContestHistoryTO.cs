/*
 * Keeps a participant's history in one contest template under keys 1 to 5: the times played plus
 * the best and last scores. Both ids and timesPlayed are written every time, even when zero or
 * empty. bestScore and lastScore are left out when they are 0, so they read back as 0.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class ContestHistoryTO : ProtoItem
	{
		public int timesPlayed;
		[DefaultValue(0)]
		public int bestScore;
		[DefaultValue(0)]
		public int lastScore;
		public string contestTemplateId = string.Empty;
		public string participantId = string.Empty;

		public ContestHistoryTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				contestTemplateId = _input.ReadString ();
				break;
			case 2:
				participantId = _input.ReadString ();
				break;
			case 3:
				timesPlayed = _input.ReadInt ();
				break;
			case 4:
				bestScore = _input.ReadInt ();
				break;
			case 5:
				lastScore = _input.ReadInt ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, contestTemplateId);
			_output.Write (2, participantId);
			_output.Write (3, timesPlayed);
			if (bestScore != 0) {
				_output.Write (4, bestScore);
			}

			if (lastScore != 0) {
				_output.Write (5, lastScore);
			}
		}
	}
}
