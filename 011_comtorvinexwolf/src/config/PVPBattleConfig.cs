/*
 * Wraps one PVPBattleConfigTO record and exposes its values as read-only properties. The chest id
 * is turned into a ClientChestTemplate through the shared GameConfig root on every read. Instances
 * come from CreateStub, and Populate can later swap in a different record.
 */
namespace com.torvinex.wolf.config
{
	public class PVPBattleConfig
	{
		protected GameConfig root;
		public PVPBattleConfigTO pVPBattleConfigTO;
		
		protected PVPBattleConfig(GameConfig root, PVPBattleConfigTO pVPBattleConfigTO)
		{
			this.root = root;
			this.pVPBattleConfigTO = pVPBattleConfigTO;
		}
		
		public uint castleLevel { get { return pVPBattleConfigTO.castleLevel; } }
		public uint battleStage { get { return pVPBattleConfigTO.battleStage; } }
		public int platinumReward { get { return pVPBattleConfigTO.platinumReward; } }
		public int attackWinHonor { get { return pVPBattleConfigTO.attackWinHonor; } }
		public int attackLossHonor { get { return pVPBattleConfigTO.attackLossHonor; } }
		/// <summary>
		/// The chest is looked up on each access and never cached. Only a null id short-circuits to
		/// null; any other string, empty included, is passed to GetClientChestById.
		/// </summary>
		public ClientChestTemplate chest { get { return pVPBattleConfigTO.chest == null ? null : root.GetClientChestById(pVPBattleConfigTO.chest); } }

		
		public static PVPBattleConfig CreateStub(GameConfig root, PVPBattleConfigTO pVPBattleConfigTO)
		{
			return new PVPBattleConfig(root, pVPBattleConfigTO);
		}
		
		public void Populate(PVPBattleConfigTO pVPBattleConfigTO)
		{
			this.pVPBattleConfigTO = pVPBattleConfigTO;
		}
	}
}
