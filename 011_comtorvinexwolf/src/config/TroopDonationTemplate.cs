/*
 * Wraps a TroopDonationTemplateTO, resolving the troop id through the shared GameConfig on each
 * read. It also builds the costs and donation rewards arrays from the message's lists.
 * CreateAndPopulate builds and fills the object in one call, so both arrays are ready as soon as
 * it returns.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TroopDonationTemplate
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TroopDonationTemplateTO troopDonationTemplateTO;

        public com.torvinex.wolf.config.Resource[] costs;

        public com.torvinex.wolf.config.BaseReward[] donationRewards;


        protected TroopDonationTemplate(GameConfig root, com.torvinex.wolf.config.TroopDonationTemplateTO troopDonationTemplateTO)
        {
            this.root = root;
            this.troopDonationTemplateTO = troopDonationTemplateTO;
        }

        public com.torvinex.wolf.config.TroopTemplate troop
        {
            // The lookup runs on every read; only a null id skips it and yields null.
            get { return troopDonationTemplateTO.troop != null ? root.GetTroopById(troopDonationTemplateTO.troop) : null; }
        }



        public static com.torvinex.wolf.config.TroopDonationTemplate CreateAndPopulate(com.torvinex.wolf.config.GameConfig root, com.torvinex.wolf.config.TroopDonationTemplateTO troopDonationTemplateTO)
        {
            var config = new com.torvinex.wolf.config.TroopDonationTemplate(root, troopDonationTemplateTO);
            config.Populate(troopDonationTemplateTO);
            return config;
    
        }

        /// <summary>
        /// Each list is handled separately and converted element by element with its type's
        /// CreateAndPopulate. A null list leaves that array untouched, and an empty one gives a
        /// zero-length array. For example, two cost entries and one reward yield costs of length 2
        /// and donationRewards of length 1.
        /// </summary>
        public void Populate(com.torvinex.wolf.config.TroopDonationTemplateTO troopDonationTemplateTO)
        {
            this.troopDonationTemplateTO = troopDonationTemplateTO;
            {
                var indexedList = troopDonationTemplateTO.costs;
                if (indexedList != null) {
                    var count = indexedList.Length;
                    costs = new com.torvinex.wolf.config.Resource[count];
                    for (var i = 0; i < count;i++) {
                        costs[i] = com.torvinex.wolf.config.Resource.CreateAndPopulate(root, indexedList[i]);
                    }
                }
            }
            {
                var indexedList = troopDonationTemplateTO.donationRewards;
                if (indexedList != null) {
                    var count = indexedList.Length;
                    donationRewards = new com.torvinex.wolf.config.BaseReward[count];
                    for (var i = 0; i < count;i++) {
                        donationRewards[i] = com.torvinex.wolf.config.BaseReward.CreateAndPopulate(root, indexedList[i]);
                    }
                }
            }



        }

    }
}
