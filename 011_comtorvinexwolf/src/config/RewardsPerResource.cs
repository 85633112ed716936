/*
 * Wraps a donation-reward record. Populate swaps in the record, makes a stub for its donation
 * fraction when present, builds and fills one BaseReward per serialized reward, and only after
 * that populates the fraction stub. Instances come only through CreateAndPopulate, so construction
 * and resolution happen in a single call.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class RewardsPerResource
	{
        protected GameConfig root;
        public RewardsPerResourceTO rewardsPerResourceTO;

        private Resource _donationFraction;
        public BaseReward[] rewardsPerFraction;

        protected RewardsPerResource(GameConfig root, RewardsPerResourceTO rewardsPerResourceTO)
		{
			this.root = root;
			this.rewardsPerResourceTO = rewardsPerResourceTO;
		}


        public static RewardsPerResource CreateAndPopulate(GameConfig root, RewardsPerResourceTO rewardsPerResourceTO)
        {
            RewardsPerResource that = new RewardsPerResource(root, rewardsPerResourceTO);

            that.Populate(rewardsPerResourceTO);

            return that;
        }

		public void Populate (RewardsPerResourceTO rewardsPerResourceTO)
		{
			this.rewardsPerResourceTO = rewardsPerResourceTO;
            if (rewardsPerResourceTO.donationFraction != null)
                _donationFraction = Resource.CreateStub(root, rewardsPerResourceTO.donationFraction);

            // A null reward list leaves rewardsPerFraction as it was. A list of three records
            // yields a new three-element array in the same order, each reward fully built before
            // the next.
            BaseRewardTO[] rewardsPerFraction_toList = rewardsPerResourceTO.rewardsPerFraction;
            if (rewardsPerFraction_toList != null)
            {
                int rewardsPerFraction_count = rewardsPerFraction_toList.Length;
                this.rewardsPerFraction = new BaseReward[rewardsPerFraction_count];
                for (int rewardsPerFraction_i = 0; rewardsPerFraction_i < rewardsPerFraction_count; rewardsPerFraction_i++) {
                    this.rewardsPerFraction[rewardsPerFraction_i] = BaseReward.CreateAndPopulate(this.root, rewardsPerFraction_toList[rewardsPerFraction_i]);
                }
            }
            if (_donationFraction != null)
                _donationFraction.Populate(rewardsPerResourceTO.donationFraction);
		}
	}
}
