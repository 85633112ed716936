/*
 * Data for a building selector: an upgrade path id, an optional level range, construction and
 * ready-to-finish states that start as False, and a tag, plus ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingSelectorTO : IExtensible
	{
		public BuildingSelectorTO()
		{
		}

		public string upgradePath = "";
		public IntRangeTO levelRange = null;
		public BooleanOrDontCare underConstruction = BooleanOrDontCare.False;
		public BooleanOrDontCare readyToFinish = BooleanOrDontCare.False;
		public string tag = "";
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
