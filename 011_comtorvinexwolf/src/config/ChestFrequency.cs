/*
 * Chest rarity tiers; a zeroed value reads as Common; 3 and 4 are spare.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum ChestFrequency
	{
		Common = 0,
		Uncommon = 1,
		Rare = 2,
		ChestFrequencyUnused3 = 3,
		ChestFrequencyUnused4 = 4
	}
}
