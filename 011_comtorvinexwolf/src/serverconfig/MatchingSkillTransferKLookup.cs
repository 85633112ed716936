/*
 * Binds a MatchingSkillTransferKLookupTO to its ServerConfig root. CreateStub is a thin static
 * route to the constructor, and Populate only replaces the held TO reference without validating or
 * copying it.
 */
namespace com.torvinex.wolf.serverconfig
{

	public class MatchingSkillTransferKLookup
	{
		private ServerConfig root;
		public MatchingSkillTransferKLookupTO matchingSkillTransferKLookupTO;
		public MatchingSkillTransferKLookup(ServerConfig root, MatchingSkillTransferKLookupTO matchingSkillTransferKLookupTO)
		{
			this.root = root;
			if (matchingSkillTransferKLookupTO != null) Populate(matchingSkillTransferKLookupTO);
		}
		public static MatchingSkillTransferKLookup CreateStub(ServerConfig root, MatchingSkillTransferKLookupTO matchingSkillTransferKLookupTO)
		{
			return new MatchingSkillTransferKLookup(root,matchingSkillTransferKLookupTO);
		}
		public void Populate(MatchingSkillTransferKLookupTO matchingSkillTransferKLookupTO)
		{
			this.matchingSkillTransferKLookupTO = matchingSkillTransferKLookupTO;
		}
	}

}
