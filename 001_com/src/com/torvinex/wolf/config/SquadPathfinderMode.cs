/*
 * Pathfinding modes numbered from 1; a default field holding 0 matches no member.
 */
namespace com.torvinex.wolf.config
{
	public enum SquadPathfinderMode
	{
		Solo = 1,
		SameTarget = 2,
		FormationMarching = 3,
		SquadPathfinderModeUnused4 = 4,
		SquadPathfinderModeUnused5 = 5,
	}
}
