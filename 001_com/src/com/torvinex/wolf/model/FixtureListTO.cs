/*
 * Groups the fixtures of one round: the round number under key 1, which is always written, and the
 * FixtureTO array under key 2, which is written whenever it is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class FixtureListTO : ProtoItem
	{
		public int round;
		public FixtureTO[] fixtures = new FixtureTO[0];

		public FixtureListTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				round = _input.ReadInt ();
				break;
			case 2:
				fixtures = (FixtureTO[])_input.ReadObjects (typeof(FixtureTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, round);
			if (fixtures != null) {
				_output.Write (2, fixtures);
			}
		}
	}
}
