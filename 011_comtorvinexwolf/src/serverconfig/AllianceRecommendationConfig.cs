/*
 * Holds an alliance-recommendation transfer object plus a list of RecommendedLeagueLevel objects
 * built from its leagueLevels against the shared ServerConfig root.
 */
using System.Collections.Generic;
namespace com.torvinex.wolf.serverconfig
{
	public class AllianceRecommendationConfig
	{
		private ServerConfig root;
		
		public AllianceRecommendationConfigTO allianceRecommendationConfigTO;
	    public readonly List<RecommendedLeagueLevel> leagueLevels = new List<RecommendedLeagueLevel>();

	    public AllianceRecommendationConfig(ServerConfig root, AllianceRecommendationConfigTO allianceRecommendationConfigTO)
		{
			this.root = root;
			// A null transfer object leaves the reference null and the list empty.
			if(allianceRecommendationConfigTO!=null) Populate(allianceRecommendationConfigTO);
		}
		
		public static AllianceRecommendationConfig CreateStub(ServerConfig root, AllianceRecommendationConfigTO allianceRecommendationConfigTO)
		{
			return new AllianceRecommendationConfig(root, allianceRecommendationConfigTO); 
		}
		
		public void Populate(AllianceRecommendationConfigTO allianceRecommendationConfigTO)
		{
			this.allianceRecommendationConfigTO = allianceRecommendationConfigTO;
			// Clearing first lets Populate run again without duplicating levels, and the readonly
			// list is refilled in place.
			leagueLevels.Clear();
			allianceRecommendationConfigTO.leagueLevels.ForEach(value => leagueLevels.Add(RecommendedLeagueLevel.CreateAndPopulate(root, value)));
		}
	
	}
}
