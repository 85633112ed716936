/*
 * Describes one match between two participants, with its finished flag and both scores, under keys
 * 1 to 5, plus an optional contest id under key 6. Write emits the first five fields every time,
 * even when they are false or zero, and writes key 6 only when contestId is non-empty.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class FixtureTO : ProtoItem
	{
		public bool finished;
		public int score1;
		public int score2;
		public string participantId1 = string.Empty;
		public string participantId2 = string.Empty;
		[DefaultValue("")]
		public string contestId = string.Empty;

		public FixtureTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				participantId1 = _input.ReadString ();
				break;
			case 2:
				participantId2 = _input.ReadString ();
				break;
			case 3:
				finished = _input.ReadBool ();
				break;
			case 4:
				score1 = _input.ReadInt ();
				break;
			case 5:
				score2 = _input.ReadInt ();
				break;
			case 6:
				contestId = _input.ReadString ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, participantId1);
			_output.Write (2, participantId2);
			_output.Write (3, finished);
			_output.Write (4, score1);
			_output.Write (5, score2);
			if (!string.IsNullOrEmpty (contestId)) {
				_output.Write (6, contestId);
			}
		}
	}
}
