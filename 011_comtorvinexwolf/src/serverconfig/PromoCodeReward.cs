/*
 * Wraps a PromoCodeRewardTO for the server configuration tree, keeping a reference to the root
 * ServerConfig alongside it.
 */
namespace com.torvinex.wolf.serverconfig
{
    public class PromoCodeReward
    {
        // Root ServerConfig
        private ServerConfig root;

        // Properties
        public PromoCodeRewardTO promoCodeRewardTO;

        // Constructor
        public PromoCodeReward(ServerConfig root, PromoCodeRewardTO promoCodeRewardTO)
        {
            this.root = root;

            // A null TO leaves promoCodeRewardTO null until Populate is called.
            if (promoCodeRewardTO != null)
                this.Populate(promoCodeRewardTO);

        }

        // CreateInstance
        public static PromoCodeReward CreateStub(ServerConfig root, PromoCodeRewardTO promoCodeRewardTO)
        {
            return new PromoCodeReward(root, promoCodeRewardTO);
        }

        // Populate
        public void Populate(PromoCodeRewardTO promoCodeRewardTO)
        {
            // Stores the reference as is, so later changes to the TO show through this wrapper.
            this.promoCodeRewardTO = promoCodeRewardTO;
        }

    }

}
