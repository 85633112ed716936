/*
 * Wraps a RecommendedLeagueLevelTO and builds an IntRange from its playerPowerRange, passing the
 * root ServerConfig down so the nested wrapper sits in the same tree.
 */
namespace com.torvinex.wolf.serverconfig
{
    public class RecommendedLeagueLevel
    {
        // Root ServerConfig
        private ServerConfig root;

        // Properties
        public RecommendedLeagueLevelTO recommendedLeagueLevelTO;

        private IntRange _playerPowerRange;

        // Constructor
        public RecommendedLeagueLevel(ServerConfig root, RecommendedLeagueLevelTO recommendedLeagueLevelTO)
        {
            this.root = root;

            if (recommendedLeagueLevelTO != null)
                this.Populate(recommendedLeagueLevelTO);
        }

        // CreateInstance
        public static RecommendedLeagueLevel CreateAndPopulate(ServerConfig root, RecommendedLeagueLevelTO recommendedLeagueLevelTO)
        {
            // The constructor already calls Populate for a non-null TO, so this path populates
            // twice, and the second pass replaces the IntRange made by the first.
            RecommendedLeagueLevel recommendedLeagueLevel = new RecommendedLeagueLevel(root, recommendedLeagueLevelTO);
            // Needs a non-null TO, because Populate reads its playerPowerRange directly.
            recommendedLeagueLevel.Populate(recommendedLeagueLevelTO);

            return recommendedLeagueLevel;
        }

        // Populate
        public void Populate(RecommendedLeagueLevelTO recommendedLeagueLevelTO)
        {
            this.recommendedLeagueLevelTO = recommendedLeagueLevelTO;

            // With no range on the TO, _playerPowerRange keeps its earlier value, which is null on
            // the first call, so the step below is skipped.
            if (recommendedLeagueLevelTO.playerPowerRange != null)
                _playerPowerRange = IntRange.CreateStub(root, recommendedLeagueLevelTO.playerPowerRange);

            if (_playerPowerRange != null)
                _playerPowerRange.Populate(recommendedLeagueLevelTO.playerPowerRange);
        }

    }

}
