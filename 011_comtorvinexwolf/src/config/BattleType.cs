/*
 * Battle kinds; BTUnused5 is 10, so 9 has no member and a cast 9 stays an unnamed value.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// Battle types.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum BattleType
	{
		BTUnknown = 0,
		BTPvP = 1,
		BTCampaign = 2,
		BTWar = 3,
		BTDailyCampaign = 4,
		BTGuardian = 5,
		BTUnused2 = 6,
		BTUnused3 = 7,
		BTUnused4 = 8,
		BTUnused5 = 10,
	}
}
