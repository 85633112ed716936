/*
 * Data for a building's effect group: its id, ids of the sprite and effect assets for each life
 * stage, a pool id for damage effects, a screen shake scale and string extension pairs, plus
 * ProtoBuf's extension slot.
 */
using ProtoBuf;
namespace com.torvinex.wolf.config
{
	public partial class BuildingFxGroupTO : IExtensible
	{
		public BuildingFxGroupTO()
		{
		}

		public string id = "";
		public string baseplateSprite = "";
		public string constructing = "";
		public string onConstructed = "";
		public string onDamage = "";
		public string onDamagePool = "";
		public string damagedLow = "";
		public string damagedHigh = "";
		public string onDeath = "";
		public string destroyed = "";
		/// <summary>
		/// The only non-string, non-array field here; it starts at AutoShake.
		/// </summary>
		public ScreenShakeScale destroyedShake = ScreenShakeScale.AutoShake;
		public string repairing = "";
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
