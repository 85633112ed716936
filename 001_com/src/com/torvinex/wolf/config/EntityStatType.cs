/*
 * Stat kinds numbered from 1; the default value 0 matches no member.
 */
namespace com.torvinex.wolf.config
{
	public enum EntityStatType
	{
		Number = 1,
		Seconds = 2,
		EntityStatType3 = 3,
		EntityStatType4 = 4,
		EntityStatType5 = 5,
		EntityStatType6 = 6,
		EntityStatType7 = 7,
	}
}
