/*
 * Wraps a deserialized MatchMakingCampaignMatchTO together with the ServerConfig root it belongs
 * to. The constructor and CreateStub both store the root, and they hand the TO to Populate only
 * when it is non-null.
 */
namespace com.torvinex.wolf.serverconfig
{

	public class MatchMakingCampaignMatch
	{
		private ServerConfig root;
		public MatchMakingCampaignMatchTO matchMakingCampaignMatchTO;
		public MatchMakingCampaignMatch(ServerConfig root, MatchMakingCampaignMatchTO matchMakingCampaignMatchTO)
		{
			this.root = root;
			if (matchMakingCampaignMatchTO != null) Populate(matchMakingCampaignMatchTO);
		}
		public static MatchMakingCampaignMatch CreateStub(ServerConfig root, MatchMakingCampaignMatchTO matchMakingCampaignMatchTO)
		{
			return new MatchMakingCampaignMatch(root,matchMakingCampaignMatchTO);
		}
		public void Populate(MatchMakingCampaignMatchTO matchMakingCampaignMatchTO)
		{
			this.matchMakingCampaignMatchTO = matchMakingCampaignMatchTO;
		}
	}

}
