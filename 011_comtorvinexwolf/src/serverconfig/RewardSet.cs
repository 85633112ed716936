/*
 * Wraps a RewardSetTO for the server configuration tree, storing the TO reference and the root
 * ServerConfig.
 */
namespace com.torvinex.wolf.serverconfig {
    public class RewardSet
    {
        // Root ServerConfig
        private ServerConfig root;

        // Properties
        public RewardSetTO rewardSetTO;

        public RewardSet(ServerConfig root, RewardSetTO rewardSetTO)
        {
            this.root = root;

            // A null TO leaves rewardSetTO null; CreateStub passes its argument through unchanged.
            if (rewardSetTO != null)
                Populate(rewardSetTO);
        }

        // CreateInstance
        public static RewardSet CreateStub(ServerConfig root, RewardSetTO rewardSetTO)
        {
            return new RewardSet(root, rewardSetTO);
        }

        // Populate
        public void Populate(RewardSetTO rewardSetTO)
        {
            this.rewardSetTO = rewardSetTO;
        }

    }

}
