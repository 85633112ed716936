/*
 * Carries one notification's localised texts, images, local fire time and tap actions from
 * LocalReminders into its Schedule call.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;


public class LocalReminderData {
	public string title;
	public string subtitle;
	public string tickerText;
	public string iosText;
	public string image;
	public string bigImage;
	public string bigTitle;
	public string bigLargeIcon;

	public DateTime time;
	public IEnumerable<NotificationAction> actions;
	public NotificationAction defaultAction;
}
