namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PrestigeResourceForElement fields in the binary config.
	/// </summary>
	public enum PrestigeResourceForElementFields
	{
		ElementTypeKey = 1,
		ResourceForPrestiging_idKey = 2,
	}
}
