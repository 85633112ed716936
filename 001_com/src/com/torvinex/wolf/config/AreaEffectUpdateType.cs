/*
 * Update triggers; TimeFrequency is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum AreaEffectUpdateType
	{
		TimeFrequency = 0,
		OnChange = 1,
	}
}
