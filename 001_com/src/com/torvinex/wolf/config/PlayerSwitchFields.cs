namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PlayerSwitch fields in the binary config.
	/// </summary>
	public enum PlayerSwitchFields
	{
		IdKey = 1,
		ServerAwardedKey = 2,
		CanBeRemovedKey = 3,
	}
}
