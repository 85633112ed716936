/*
 * Wraps a list of PTProgressItemTO entries under key 1. Reading replaces the empty default array
 * with what ReadObjects returns, and Write skips the key only when the array is null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class PTProgressTO : ProtoItem
	{
		public PTProgressItemTO[] ptProgressItems = new PTProgressItemTO[0];
		public PTProgressTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				ptProgressItems = (PTProgressItemTO[]) _input.ReadObjects (typeof (PTProgressItemTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (ptProgressItems != null) {
				_output.Write (1u, ptProgressItems);
			}
		}
	}
}
