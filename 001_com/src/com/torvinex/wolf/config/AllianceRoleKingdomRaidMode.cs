/*
 * Raid map placement rule; AllowOnRaidMap is zero and is therefore the default.
 */
namespace com.torvinex.wolf.config
{
	public enum AllianceRoleKingdomRaidMode
	{
		AllowOnRaidMap = 0,
		NeverOnRaidMap = 1,
		AlwaysOnRaidMap = 2,
		AllianceRoleKingdomRaidModeUnused3 = 3,
		AllianceRoleKingdomRaidModeUnused4 = 4,
	}
}
