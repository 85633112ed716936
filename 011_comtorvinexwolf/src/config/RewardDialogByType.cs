/*
 * Wrapper that pairs a reward source type with a dialog asset. It resolves the asset id through
 * GameConfig.GetUnityAssetById each time rewardDialog is read.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class RewardDialogByType
	{
        protected GameConfig root;
        public RewardDialogByTypeTO rewardDialogByTypeTO;

        protected RewardDialogByType(GameConfig root, RewardDialogByTypeTO rewardDialogByTypeTO)
		{
			this.root = root;
			this.rewardDialogByTypeTO = rewardDialogByTypeTO;
		}

        // rewardDialogByTypeTO.type
        public RewardSourceType type
        {
			get { return rewardDialogByTypeTO.type; }
        }

        // rewardDialogByTypeTO.rewardDialog
        public UnityAsset rewardDialog
        {
            // The TO default is "", not null, so an unset id still goes to the lookup. Only an
            // explicit null yields null here.
            get { return rewardDialogByTypeTO.rewardDialog == null ? null :
			                    root.GetUnityAssetById(rewardDialogByTypeTO.rewardDialog); }
        }

        /// <summary>
        /// The constructor and Populate both store the same TO, so the new object reads from the
        /// record passed in.
        /// </summary>
        public static RewardDialogByType CreateAndPopulate(GameConfig root, RewardDialogByTypeTO rewardDialogByTypeTO)
        {
            RewardDialogByType that = new RewardDialogByType(root, rewardDialogByTypeTO);

            that.Populate(rewardDialogByTypeTO);

            return that;
        }

		public void Populate (RewardDialogByTypeTO rewardDialogByTypeTO)
		{
			this.rewardDialogByTypeTO = rewardDialogByTypeTO;
		}
	}
}
