/*
 * Resource kinds 0 to 20, not flags. NA is zero and therefore the default, so an uninitialized
 * resource field reads as NA rather than as any currency.
 */
namespace com.torvinex.wolf.config
{
	public enum ResourceType
	{
		NA = 0,
		Platinum = 1,
		Premium = 2,
		Stones = 3,
		Honour = 4,
		Gold = 5,
		Onyx = 6,
		ContestPoints = 7,
		Morale = 8,
		Custom = 9,
		EventResource1 = 10,
		EventResource2 = 11,
		EventResource3 = 12,
		ArenaSeasonPoints = 13,
		Mithril = 14,
		MithrilResetToken = 15,
		PrestigeReset = 16,
		Astralite = 17,
		ResourceTypeUnused18 = 18,
		ResourceTypeUnused19 = 19,
		ResourceTypeUnused20 = 20,
	}
}
