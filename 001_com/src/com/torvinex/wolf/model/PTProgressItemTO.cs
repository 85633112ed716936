/*
 * Holds one player's progress entry, made of the player record plus fight, point and time
 * counters, and converts it to and from the keyed ProtoInput/ProtoOutput format. ReadKey fills the
 * field for each key, and Write emits the same keys.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class PTProgressItemTO : ProtoItem
	{
		[DefaultValue(null)] public PlayerTO player;
		public int fightsRemaining;
		public int points;
		public int secondsToAchieveScore;
		public PTProgressItemTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				player = (PlayerTO) _input.ReadObject (typeof (PlayerTO));
				break;
			case 2:
				fightsRemaining = _input.ReadInt ();
				break;
			case 3:
				points = _input.ReadInt ();
				break;
			case 4:
				secondsToAchieveScore = _input.ReadInt ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Only the player is optional on output; the three counters are passed to Write even
			// when they are zero.
			if (player != null) {
				_output.Write (1u, player);
			}
			_output.Write (2u, fightsRemaining);
			_output.Write (3u, points);
			_output.Write (4u, secondsToAchieveScore);
		}
	}
}
