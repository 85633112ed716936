/*
 * Data for a building boost: an optional building selector, null by default, and a battle effect
 * id, plus ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingBoostTO : IExtensible
	{
		public BuildingBoostTO()
		{
		}

		public BuildingSelectorTO permitted = null;
		public string battleEffect = "";
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
