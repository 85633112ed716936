/*
 * Data for a building requirement: an optional selector and quantity range, both null by default,
 * and an onCanvas flag, plus ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingRequirementTO : IExtensible
	{
		public BuildingRequirementTO()
		{
		}

		public BuildingSelectorTO selector = null;
		public IntRangeTO quantityRequired = null;
		public bool onCanvas = false;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
