/*
 * Pairs a MatchingLookupTO with its ServerConfig root. Populate stores the TO reference itself, so
 * later edits to that TO show through the wrapper's public field.
 */
namespace com.torvinex.wolf.serverconfig
{

	public class MatchingLookup
	{
		private ServerConfig root;
		public MatchingLookupTO matchingLookupTO;
		public MatchingLookup(ServerConfig root, MatchingLookupTO matchingLookupTO)
		{
			this.root = root;
			if (matchingLookupTO != null) Populate(matchingLookupTO);
		}
		public static MatchingLookup CreateStub(ServerConfig root, MatchingLookupTO matchingLookupTO)
		{
			return new MatchingLookup(root,matchingLookupTO);
		}
		public void Populate(MatchingLookupTO matchingLookupTO)
		{
			this.matchingLookupTO = matchingLookupTO;
		}
	}

}
