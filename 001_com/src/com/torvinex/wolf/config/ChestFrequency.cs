/*
 * Chest frequencies; Common is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum ChestFrequency
	{
		Common = 0,
		Uncommon = 1,
		Rare = 2,
		ChestFrequencyUnused3 = 3,
		ChestFrequencyUnused4 = 4,
	}
}
