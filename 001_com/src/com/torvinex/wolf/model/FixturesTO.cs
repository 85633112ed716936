/*
 * Holds the fixture list of every round under key 1 and the current round under key 2. Write emits
 * the list when it is not null and the round only when it is non-zero, so a round of 0 comes back
 * from an absent key.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class FixturesTO : ProtoItem
	{
		[DefaultValue(0)]
		public int currentRound;
		public FixtureListTO[] fixtureList = new FixtureListTO[0];

		public FixturesTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				fixtureList = (FixtureListTO[])_input.ReadObjects (typeof(FixtureListTO));
				break;
			case 2:
				currentRound = _input.ReadInt ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (fixtureList != null) {
				_output.Write (1, fixtureList);
			}

			if (currentRound != 0) {
				_output.Write (2, currentRound);
			}
		}
	}
}
