/*
 * Wraps a MatchingDefensiveSkillModifierLookupTO together with the root config. The constructor
 * assigns the root first and then stores the message only when it is non-null. CreateStub is that
 * same construction with no further setup. Populate only replaces the stored reference, so calling
 * it again swaps in a newer message without copying any fields.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class MatchingDefensiveSkillModifierLookup
  {
    private ServerConfig root = null;
    public MatchingDefensiveSkillModifierLookupTO matchingDefensiveSkillModifierLookupTO = null;
    
    public MatchingDefensiveSkillModifierLookup(ServerConfig root, MatchingDefensiveSkillModifierLookupTO matchingDefensiveSkillModifierLookupTO)
    {
      this.root = root;

      if (matchingDefensiveSkillModifierLookupTO != null) Populate(matchingDefensiveSkillModifierLookupTO);
    }
    
    public static MatchingDefensiveSkillModifierLookup CreateStub(ServerConfig root, MatchingDefensiveSkillModifierLookupTO matchingDefensiveSkillModifierLookupTO)
    {
      MatchingDefensiveSkillModifierLookup matchingdefensiveskillmodifierlookup = new MatchingDefensiveSkillModifierLookup(root, matchingDefensiveSkillModifierLookupTO);
      
      return matchingdefensiveskillmodifierlookup;
    }    


    public void Populate(MatchingDefensiveSkillModifierLookupTO matchingDefensiveSkillModifierLookupTO)
    {
      this.matchingDefensiveSkillModifierLookupTO = matchingDefensiveSkillModifierLookupTO;
    }
  }
}
