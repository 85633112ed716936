namespace com.torvinex.wolf.liveconfig
{
	/// <summary>
	/// Values are explicit; the unused slots keep 4 and 5 taken so new statuses are not renumbered.
	/// </summary>
	public enum LiveStatus
	{
		UnknownLiveStatus = 0,
		Live = 1,
		Staging = 2,
		Off = 3,
		UnusedLiveStatus1 = 4,
		UnusedLiveStatus2 = 5
	}

	/// <summary>
	/// No member has value zero, so a default value is not a named event type.
	/// </summary>
	public enum LeaderboardEventType
	{
		Personal = 1,
		Kingdom = 2,
		Guardian = 3
	}

	/// <summary>
	/// Unused slots 5 to 10 hold their numbers so later conditions keep stable values.
	/// </summary>
	public enum ResourceDropCondition
	{
		DropCondNone = 0,
		DropCondPVPWin = 1,
		DropCondArenaWin = 2,
		DropCondWarWin = 3,
		DropCondDailyCampaignWin = 4,
		ResourceDropConditionUnused5 = 5,
		ResourceDropConditionUnused6 = 6,
		ResourceDropConditionUnused7 = 7,
		ResourceDropConditionUnused8 = 8,
		ResourceDropConditionUnused9 = 9,
		ResourceDropConditionUnused10 = 10
	}

	/// <summary>
	/// Determines the way a leaderboard tournament is decided when multiple users reach the same score. 0 - legacy, 1 - draw, 2 - first to score wins.
	/// </summary>
	public enum LeaderboardTieBreak
	{
		/// <summary>
		/// Members rely on implicit numbering, which must stay 0, 1, 2 as the summary states.
		/// </summary>
		Legacy,
		Draw,
		FirstToScore
	}
}
