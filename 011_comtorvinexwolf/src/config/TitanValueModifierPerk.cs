/*
 * Wraps a TitanValueModifierPerkTO message and exposes its perk type, float value and titan
 * element as read-only properties that read straight through to the current message. CreateStub
 * builds the wrapper around the shared GameConfig. Populate only swaps the message, since this
 * perk has no nested lists to build.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TitanValueModifierPerk
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TitanValueModifierPerkTO titanValueModifierPerkTO;

        protected TitanValueModifierPerk(GameConfig root, com.torvinex.wolf.config.TitanValueModifierPerkTO titanValueModifierPerkTO)
        {
            this.root = root;
            this.titanValueModifierPerkTO = titanValueModifierPerkTO;
        }

        public com.torvinex.wolf.config.PerkModifierType perkType {
            get { return titanValueModifierPerkTO.perkType; }
        }

        public float value
        {
            get { return titanValueModifierPerkTO.value; }
        }
        
        public com.torvinex.wolf.config.TitanElementType titanElement
        {
            get { return titanValueModifierPerkTO.titanElement; }
        }


        public static com.torvinex.wolf.config.TitanValueModifierPerk CreateStub(GameConfig root, com.torvinex.wolf.config.TitanValueModifierPerkTO titanValueModifierPerkTO)
        {
            return new com.torvinex.wolf.config.TitanValueModifierPerk(root, titanValueModifierPerkTO);
        }

        /// <summary>
        /// Replacing the message changes every property at once, because none of them caches a
        /// value.
        /// </summary>
        public void Populate(com.torvinex.wolf.config.TitanValueModifierPerkTO titanValueModifierPerkTO)
        {
            this.titanValueModifierPerkTO = titanValueModifierPerkTO;

        }

    }
}
