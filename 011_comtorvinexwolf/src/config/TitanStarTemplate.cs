/*
 * One star on a titan mastery path. battlesWon, titanLevel and rewardDesc read straight from the
 * message, while Populate builds a BaseReward for each reward message through
 * BaseReward.CreateAndPopulate. TitanMasteryPath creates stars only through CreateAndPopulate, so
 * rewards is filled before a star is stored.
 */
namespace com.torvinex.wolf.config
{
	public class TitanStarTemplate
	{
		protected GameConfig root;
		public TitanStarTemplateTO titanStarTemplateTO;

		public BaseReward[] rewards;

		protected TitanStarTemplate(GameConfig root, TitanStarTemplateTO titanStarTemplateTO)
		{
			this.root = root;
			this.titanStarTemplateTO = titanStarTemplateTO;
		}

		public int battlesWon
		{ get { return titanStarTemplateTO.battlesWon; } }

		public int titanLevel
		{ get { return titanStarTemplateTO.titanLevel; } }

		public string rewardDesc
		{ get { return titanStarTemplateTO.rewardDesc; } }

		public static TitanStarTemplate CreateAndPopulate(GameConfig root, TitanStarTemplateTO titanStarTemplateTO)
		{
			TitanStarTemplate star = new TitanStarTemplate(root, titanStarTemplateTO);
			star.Populate(titanStarTemplateTO);
			return star;
		}

		public void Populate(TitanStarTemplateTO titanStarTemplateTO)
		{
			this.titanStarTemplateTO = titanStarTemplateTO;
			BaseRewardTO[] rewards = titanStarTemplateTO.rewards;
			if (rewards != null)
			{
				var len = rewards.Length;
				this.rewards = new BaseReward[len];
				// Rewards keep the message order, so rewards[i] is built from the i-th reward
				// message.
				for (var i = 0; i < len; i++) this.rewards[i] = BaseReward.CreateAndPopulate(root, rewards[i]);
			}
		}
	}
}
