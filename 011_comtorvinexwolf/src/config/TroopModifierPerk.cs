/*
 * Wraps a TroopModifierPerkTO. Perk type and integer value are read straight from the message.
 * Troop, banner and upgrade path are ids resolved through the shared GameConfig each time their
 * property is read. CreateStub stores the message and Populate only replaces it, so all properties
 * follow the latest message.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TroopModifierPerk
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TroopModifierPerkTO troopModifierPerkTO;

        protected TroopModifierPerk(GameConfig root, com.torvinex.wolf.config.TroopModifierPerkTO troopModifierPerkTO)
        {
            this.root = root;
            this.troopModifierPerkTO = troopModifierPerkTO;
        }

        public com.torvinex.wolf.config.PerkModifierType perkType {
            get { return troopModifierPerkTO.perkType; }
        }

        public int value
        {
            get { return troopModifierPerkTO.value; }
        }

        /// <summary>
        /// The three lookups share one pattern: a null id returns null without calling GameConfig,
        /// and any other id goes to the matching Get...ById method.
        /// </summary>
        public com.torvinex.wolf.config.TroopTemplate troopType
        {
            get { return troopModifierPerkTO.troopType != null ? root.GetTroopById(troopModifierPerkTO.troopType) : null; }
        }

        public com.torvinex.wolf.config.BannerTemplate banner
        {
            get { return troopModifierPerkTO.banner != null ? root.GetBannerById(troopModifierPerkTO.banner) : null; }
        }

        public com.torvinex.wolf.config.UpgradePath upgradePath
        {
            get { return troopModifierPerkTO.upgradePath != null ? root.GetUpgradePathById(troopModifierPerkTO.upgradePath) : null; }
        }


        public static com.torvinex.wolf.config.TroopModifierPerk CreateStub(GameConfig root, com.torvinex.wolf.config.TroopModifierPerkTO troopModifierPerkTO)
        {
            return new com.torvinex.wolf.config.TroopModifierPerk(root, troopModifierPerkTO);
        }

        public void Populate(com.torvinex.wolf.config.TroopModifierPerkTO troopModifierPerkTO)
        {
            this.troopModifierPerkTO = troopModifierPerkTO;

        }

    }
}
