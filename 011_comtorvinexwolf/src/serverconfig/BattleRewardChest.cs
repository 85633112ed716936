/*
 * Pairs one BattleRewardChestTO with the ServerConfig root by storing the reference, without
 * reading any of its values.
 */
namespace com.torvinex.wolf.serverconfig {
    public class BattleRewardChest
    {
        ServerConfig                    root;

        public BattleRewardChestTO      battleRewardChestTO;

        public BattleRewardChest(ServerConfig root, BattleRewardChestTO battleRewardChestTO)
        {
            this.root = root;
            if(battleRewardChestTO != null)
                Populate(battleRewardChestTO);
        }

        /// <summary>
        /// Only calls the constructor, so a null argument yields an instance whose
        /// battleRewardChestTO is null.
        /// </summary>
        public static BattleRewardChest CreateStub(ServerConfig root, BattleRewardChestTO battleRewardChestTO)
        {
            return new BattleRewardChest(root, battleRewardChestTO);
        }

        public void Populate(BattleRewardChestTO battleRewardChestTO)
        {
            this.battleRewardChestTO = battleRewardChestTO;
        }
    }
}
