/*
 * Contest kinds; zero is unknown, and ContestTypeUnused3 starts at 5, so name suffixes don't match
 * values.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum ContestType
	{
		ContestTypeUnknown = 0,
		War = 1,
		PersonalTournament = 2,
		KingdomLeague = 3,
		EliteMode = 4,
		ContestTypeUnused3 = 5,
		ContestTypeUnused4 = 6,
		ContestTypeUnused5 = 7
	}
}
