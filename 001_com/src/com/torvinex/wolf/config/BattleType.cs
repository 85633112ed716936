/*
 * Battle kinds 0 to 8 and 10; no member has the value 9.
 */
namespace com.torvinex.wolf.config
{
	public enum BattleType
	{
		BTUnknown = 0,
		BTPvP = 1,
		BTCampaign = 2,
		BTWar = 3,
		BTDailyCampaign = 4,
		BTGuardian = 5,
		BTSurvivalContest = 6,
		BTUnused3 = 7,
		BTUnused4 = 8,
		BTUnused5 = 10,
	}
}
