/*
 * Data for a building charge: its duration in seconds, resource costs, and an optional nested
 * variant whose presence makes BuildingCharge build the subclass.
 */
using ProtoBuf;
namespace com.torvinex.wolf.config
{
	public partial class BuildingChargeTO : IExtensible
	{
		public BuildingChargeTO()
		{
		}

		public int durationSeconds = 0;
		public ResourceTO[] costs = new ResourceTO[] { };
		public BuildingChargeAdjacentEffectTO BuildingChargeAdjacentEffect = null;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
