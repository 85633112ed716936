/*
 * Quest states in order; Hidden is zero and is therefore the default.
 */
namespace com.torvinex.wolf.config
{
	public enum QuestStates
	{
		Hidden = 0,
		Active = 1,
		Completed = 2,
		Claimed = 3,
		QuestStatesUnused4 = 4,
		QuestStatesUnused5 = 5,
	}
}
