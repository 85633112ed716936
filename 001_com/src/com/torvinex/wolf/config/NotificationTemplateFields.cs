namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the NotificationTemplate fields in the binary config.
	/// </summary>
	public enum NotificationTemplateFields
	{
		IdKey = 1,
		TypeKey = 2,
		TitleKey = 3,
		SubtitleKey = 4,
		TickerTextKey = 5,
		ImageKeyDefunctFramptKey = 7,
		BigImageKey = 8,
		BigTitleKey = 9,
		BigLargeIconKey = 10,
		ActionsKey = 11,
		Requirement_idKey = 12,
		ScheduleMinutesKey = 13,
		ScheduleTimeKey = 14,
		IosTextKey = 6,
		DefaultActionKey = 15,
		PreferenceKey = 16,
		ImageKey = 17,
		MinMinutesInFutureKey = 19,
	}
}
