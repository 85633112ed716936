/*
 * Contest kinds; ContestTypeUnknown is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum ContestType
	{
		ContestTypeUnknown = 0,
		War = 1,
		PersonalTournament = 2,
		KingdomLeague = 3,
		EliteMode = 4,
		RelicWar = 5,
		RelicLeague = 6,
		ContestTypeUnused5 = 7,
	}
}
