/*
 * Wraps a MatchingOffensiveSkillModifierLookupTO with the ServerConfig root it was loaded under.
 * Both entry points go through the constructor, which skips Populate for a null TO and leaves the
 * public field null. Populate may also be called later to swap in another TO.
 */
namespace com.torvinex.wolf.serverconfig
{

	public class MatchingOffensiveSkillModifierLookup
	{
		private ServerConfig root;
		public MatchingOffensiveSkillModifierLookupTO matchingOffensiveSkillModifierLookupTO;
		public MatchingOffensiveSkillModifierLookup(ServerConfig root, MatchingOffensiveSkillModifierLookupTO matchingOffensiveSkillModifierLookupTO)
		{
			this.root = root;
			if (matchingOffensiveSkillModifierLookupTO != null) Populate(matchingOffensiveSkillModifierLookupTO);
		}
		public static MatchingOffensiveSkillModifierLookup CreateStub(ServerConfig root, MatchingOffensiveSkillModifierLookupTO matchingOffensiveSkillModifierLookupTO)
		{
			return new MatchingOffensiveSkillModifierLookup(root,matchingOffensiveSkillModifierLookupTO);
		}
		public void Populate(MatchingOffensiveSkillModifierLookupTO matchingOffensiveSkillModifierLookupTO)
		{
			this.matchingOffensiveSkillModifierLookupTO = matchingOffensiveSkillModifierLookupTO;
		}
	}

}
