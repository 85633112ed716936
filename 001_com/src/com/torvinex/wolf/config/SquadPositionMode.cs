/*
 * Position modes numbered from 1; the default value 0 matches no member.
 */
namespace com.torvinex.wolf.config
{
	public enum SquadPositionMode
	{
		Average = 1,
		Pathfind = 2,
		SquadPositionModeUnused3 = 3,
		SquadPositionModeUnused4 = 4,
	}
}
