/*
 * Data for a battle setup boost: ids of an extra squad and its banner, extra mana, a size boost
 * for all squads and effect ids, with ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BattleSetupBoostTO : IExtensible
	{
		public BattleSetupBoostTO()
		{
		}

		public string extraSquad = "";
		public string extraSquadBanner = "";
		public int extraMana = 0;
		public int allSquadsSizeBoost = 0;
		public string[] globalTroopEffects = new string[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
