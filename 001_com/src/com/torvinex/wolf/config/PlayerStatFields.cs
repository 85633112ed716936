namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PlayerStat fields in the binary config.
	/// </summary>
	public enum PlayerStatFields
	{
		IdKey = 1,
		DaysToLiveKey = 2,
		AvailableForLeaderboardEventKey = 4,
		AssociatedResourceKey = 5,
		PurchaseResourceKey = 6,
	}
}
