/*
 * Holds a MatchMakingConfigTO and turns each of its attackFrequencyConfig entries into an
 * AttackFrequencyConfig bound to the same root, keeping them in a public list.
 */
using System.Collections.Generic;

namespace com.torvinex.wolf.serverconfig
{

	public class MatchMakingConfig
	{
		private ServerConfig root;
		public MatchMakingConfigTO matchMakingConfigTO;
		public readonly List<AttackFrequencyConfig> attackFrequencyConfig = new List<AttackFrequencyConfig>();
		public MatchMakingConfig(ServerConfig root, MatchMakingConfigTO matchMakingConfigTO)
		{
			this.root = root;
			if (matchMakingConfigTO != null) Populate(matchMakingConfigTO);
		}
		public static MatchMakingConfig CreateStub(ServerConfig root, MatchMakingConfigTO matchMakingConfigTO)
		{
			return new MatchMakingConfig(root,matchMakingConfigTO);
		}
		public void Populate(MatchMakingConfigTO matchMakingConfigTO)
		{
			this.matchMakingConfigTO = matchMakingConfigTO;
			// Clearing first lets Populate be called again with a new TO without leaving entries
			// from the previous one. Populate itself has no null check, so only the constructor's
			// guard keeps a null TO out.
			attackFrequencyConfig.Clear();
			matchMakingConfigTO.attackFrequencyConfig.ForEach(value => attackFrequencyConfig.Add(AttackFrequencyConfig.CreateAndPopulate(root, value)));
		}
	}

}
