/*
 * Campaign node kinds; zero is unknown and the default, the two PvE kinds sit at 1 and 4, and 5 to
 * 12 are spare named slots.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum CampaignNodeType
	{
		UnknownCampaignNodeType = 0,
		PvE_Attack = 1,
		PvP = 2,
		Story = 3,
		PvE_Defense = 4,
		UnusedCampaignNodeType1 = 5,
		UnusedCampaignNodeType2 = 6,
		UnusedCampaignNodeType3 = 7,
		UnusedCampaignNodeType4 = 8,
		UnusedCampaignNodeType5 = 9,
		UnusedCampaignNodeType6 = 10,
		UnusedCampaignNodeType7 = 11,
		UnusedCampaignNodeType8 = 12
	}
}
