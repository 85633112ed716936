using com.torvinex.wolf.config;

/// <summary>
/// Squad sizes: how many of a troop fit on a banner.
/// </summary>
public static class BannerUtils
{
	/// <summary>
	/// The banner's troop slots plus bonusSlots, divided by the slots one troop takes (rounded
	/// down): 12 slots at 3 per troop give 4. No banner or troop gives 0.
	/// </summary>
	public static int GetTroopCountForBanner(BannerTemplate banner, TroopTemplate troop, int bonusSlots = 0)
	{
		if (banner == null || troop == null || troop.bannerSlotsRequired <= 0)
		{
			return 0;
		}
		return (banner.numTroopSlots + bonusSlots) / troop.bannerSlotsRequired;
	}
}
