public static class NotificationActions
{
	// keys for the notification actions
	public const string ReminderAnalytic = "reminderAnalytic";
	/// <summary>
	/// Key for the replay identifier carried by a notification action.
	/// </summary>
	public const string ReplayId = "replayId";
}
