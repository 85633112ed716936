namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PrestigeDuration fields in the binary config.
	/// </summary>
	public enum PrestigeDurationFields
	{
		PrestigeCountKey = 1,
		TimeToPrestigeInSecondsKey = 2,
	}
}
