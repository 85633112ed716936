/*
 * Records a score and a rank for one event statistic, keyed by an event id and a stat id, under
 * keys 1 to 4. Write emits all four fields every time, so zero scores and ranks and empty ids
 * still appear in the output.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class EventScoreTO : ProtoItem
	{
		public long score;
		public long rank;
		public string eventId = string.Empty;
		public string eventStatId = string.Empty;

		public EventScoreTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				eventId = _input.ReadString ();
				break;
			case 2:
				eventStatId = _input.ReadString ();
				break;
			case 3:
				score = _input.ReadLong ();
				break;
			case 4:
				rank = _input.ReadLong ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, eventId);
			_output.Write (2, eventStatId);
			_output.Write (3, score);
			_output.Write (4, rank);
		}
	}
}
