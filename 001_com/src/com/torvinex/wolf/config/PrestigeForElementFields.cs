namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PrestigeForElement fields in the binary config.
	/// </summary>
	public enum PrestigeForElementFields
	{
		ElementTypeKey = 1,
		CanPrestigeKey = 2,
		ResultRewardsKey = 3,
	}
}
