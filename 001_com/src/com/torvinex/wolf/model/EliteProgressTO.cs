/*
 * Holds the current round under key 1. Write leaves it out when it is 0 and ReadKey skips every
 * other key, so a round of 0 and a missing key read back the same.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class EliteProgressTO : ProtoItem
	{
		[DefaultValue(0)]
		public int currentRound;

		public EliteProgressTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				currentRound = _input.ReadInt ();
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (currentRound != 0) {
				_output.Write (1, currentRound);
			}
		}
	}
}
