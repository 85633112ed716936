/*
 * Data for a building's saved state: upgrade target and start time, last harvest time, active
 * boost and its expiry, charge count and charge time, and titan id and level, plus ProtoBuf's
 * extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingStateTO : IExtensible
	{
		public BuildingStateTO()
		{
		}

		public string upgradeTargetId = "";
		public long upgradeStartTime = 0L;
		public long lastHarvestTime = 0L;
		public string boost = "";
		public long boostExpiry = 0L;
		public int charges = 0;
		public long chargedTime = 0L;
		public string titanId = "";
		public int titanLevel = 0;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
