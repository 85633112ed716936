/*
 * Wraps the list of RaidableBuildingTO entries under key 1. Reading replaces the empty default
 * array, and Write skips the key only when the array is null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class RaidableTO : ProtoItem
	{
		public RaidableBuildingTO[] buildings = new RaidableBuildingTO[0];
		public RaidableTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				buildings = (RaidableBuildingTO[]) _input.ReadObjects (typeof (RaidableBuildingTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (buildings != null) {
				_output.Write (1u, buildings);
			}
		}
	}
}
