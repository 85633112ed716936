/*
 * Titan rules; ContestTitanRuleNone is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum ContestTitanRuleType
	{
		ContestTitanRuleNone = 0,
		ContestTitanRuleOnlyUseOnce = 1,
		ContestTitanRuleReserved1 = 2,
		ContestTitanRuleReserved2 = 3,
		ContestTitanRuleReserved3 = 4,
	}
}
