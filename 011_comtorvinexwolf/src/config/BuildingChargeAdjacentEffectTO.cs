/*
 * Data for an adjacent-effect charge: effect ids and targetable flag strings, both starting as
 * empty arrays, plus ProtoBuf's extension slot.
 */
using ProtoBuf;
namespace com.torvinex.wolf.config
{
	public partial class BuildingChargeAdjacentEffectTO : IExtensible
	{
		public BuildingChargeAdjacentEffectTO()
		{
		}

		public string[] effects = new string[] { };
		public string[] targetableFlags = new string[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
