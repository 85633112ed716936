/*
 * Describes one raidable building: its id, two Resource arrays named resource and stolen, and a
 * building type, stored under keys 1, 2, 3 and 5, with key 4 unused. Read and Write mirror each
 * other key for key, and the id and type are left out of the output when they are 0.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class RaidableBuildingTO : ProtoItem
	{
		/// <summary>
		/// Sent as a uint. Unknown is 0, so it is both the value the field starts with and the
		/// value Write omits.
		/// </summary>
		public enum RaidableBuildingType
		{
			Unknown = 0,
			Mine = 1,
			Storage = 2,
			Unused1 = 3,
			Unused2 = 4,
		}
		
		[DefaultValue(0)] public int buildingId;
		public global::com.torvinex.wolf.config.Resource[] resource = new global::com.torvinex.wolf.config.Resource[0];
		public global::com.torvinex.wolf.config.Resource[] stolen = new global::com.torvinex.wolf.config.Resource[0];
		[DefaultValue(RaidableBuildingType.Unknown)] public RaidableBuildingType type;
		public RaidableBuildingTO() {}
		
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				buildingId = _input.ReadInt ();
				break;
			case 2:
				resource = (global::com.torvinex.wolf.config.Resource[]) _input.ReadObjects (typeof (global::com.torvinex.wolf.config.Resource));
				break;
			case 3:
				stolen = (global::com.torvinex.wolf.config.Resource[]) _input.ReadObjects (typeof (global::com.torvinex.wolf.config.Resource));
				break;
			case 5:
				type = (RaidableBuildingType) ( int ) _input.ReadUint ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (buildingId != 0) {
				_output.Write (1u, buildingId);
			}
			if (resource != null) {
				_output.Write (2u, resource);
			}
			if (stolen != null) {
				_output.Write (3u, stolen);
			}
			if (type != 0) {
				_output.Write (5u, (uint) ( int ) type);
			}
		}
	}
}
