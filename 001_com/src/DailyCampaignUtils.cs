/*
 * Maps server time onto a repeating sequence of daily campaigns from config, and derives progress,
 * rewards, notifications and dialogs from it. A time falls into a period index by dividing its
 * Unix seconds by the configured period length. That index, shifted by a fixed offset and wrapped
 * by the number of campaigns, picks the campaign. Progress, the mana boost and the failed dialog
 * all compare the index of the player's last start with the current index. Notification times are
 * built on server period starts, then moved onto the device clock using the stored play time that
 * UpdateDailyPlayTime keeps current.
 */
using System;
using System.Collections.Generic;
using com.torvinex.servertime;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using TorviNex.Collections;
using TorviNex.Lang;
using Wolf;


public static class DailyCampaignUtils
{
	/// <summary>
	/// Added to every index before wrapping, so index 0 picks the campaign at position 3 when there
	/// are more than three campaigns.
	/// </summary>
	private static int DailyCampaignOffset = 3;

	public static int GetDailyCampaignIndex()
	{
		DateTime utcNow = Wolf.BasicServerTime.Instance.GetCurrentTime();
		return GetDailyCampaignIndexForDateTime(utcNow);
	}

	public static int GetDailyCampaignIndexForDateTime(DateTime dateTime)
	{
		// The period is a length in seconds; a missing or non-positive value puts every time into
		// index 0.
		int period = ConfigUtils.Resolve(Config.Globals.dailyCampaignPeriods, 0);
		if (period <= 0)
		{
			return 0;
		}

		long seconds = DateUtils.DateTimeToUnixMSTimestampSeconds(dateTime);

		// Example: with a period of 86400 and 172800 seconds since the epoch, the index is 2, and
		// any later time within the same 86400 seconds also gives 2.
		int dayOfWipe = (int)(seconds / period);
		return dayOfWipe;
	}

	public static DailyCampaign GetDailyCampaignForDayIndex(int dayIndex)
	{
		DailyCampaign[] dailyCampaignSequence = Config.Globals.dailyCampaigns;

		int numDailyCampaigns = dailyCampaignSequence.Length;

		if (numDailyCampaigns <= 0)
		{
			return null;
		}

		// Example: with 7 campaigns, index 10 gives (10 + 3) % 7 = 6.
		int dailyCampaignIndex = (dayIndex + DailyCampaignOffset) % numDailyCampaigns;

		DailyCampaign dailyCampaign = dailyCampaignSequence[dailyCampaignIndex];

		if (dailyCampaign != null)
		{
			// A wildcard campaign is treated as no campaign for that index, so callers get null.
			if (dailyCampaign.elementType == TitanElementType.TitanElementWildcard
			    || dailyCampaign.griffinElementType == TitanElementType.GriffinCoreWildcard)
			{
				return null;
			}
		}

		return dailyCampaign;
	}

	public static void StartBattle(int dayIndex, int progress, DateTime currentTime)
	{
		StartDailyCampaignBattleCommand.StartCoroutine(dayIndex, progress, currentTime);
	}

	public static int GetProgressForDayIndex(int dayIndex)
	{
		DailyCampaignInfoTO info = Session.Instance.Profile.Info.DailyCampaign;

		DateTime lastStarted = DateUtils.UnixTimeStampToDateTime(info.lastStartTime);
		int lastStartedIndex = GetDailyCampaignIndexForDateTime(lastStarted);

		// Cleared nodes count only when the last start falls in the same period; a start from an
		// earlier period means nothing is done for this index yet.
		int progress = dayIndex == lastStartedIndex ? info.currentNodeId : 0;

		return progress;
	}

	public static void UpdateDailyPlayTime()
	{
		com.torvinex.servertime.BasicServerTime basicServerTime = Wolf.BasicServerTime.Instance;
		DateTime nowLocal = DateTime.Now;
		DateTime nowServer = basicServerTime.GetCurrentTime();
		// The offset between the server and device clocks lets the stored device-clock play time
		// be placed on the server timeline.
		TimeSpan diffServerLocal = nowServer - nowLocal;

		DateTime playTime = DeviceSettings.DailyCampaignPlayTime;
		DateTime playTimeServer = playTime + diffServerLocal;

		int dayIndexPlayTime = GetDailyCampaignIndexForDateTime(playTimeServer);
		int dayIndexCurrent = GetDailyCampaignIndexForDateTime(nowServer);
		// Once the server has moved into a later period than the stored play time, the play time
		// is reset to now, so after this call it lies in the current period.
		if (dayIndexCurrent > dayIndexPlayTime)
		{
			DeviceSettings.DailyCampaignPlayTime = nowLocal;
		}
	}

	public static List<DailyCampaignNotificationInfo> GetCampaignNotificationDays()
	{
		var resultList = new List<DailyCampaignNotificationInfo>();

		int dayIndex = GetDailyCampaignIndex();

		DailyCampaign[] dailyCampaignSequence = Config.Globals.dailyCampaigns;
		int numDailyCampaigns = dailyCampaignSequence.Length;

		// Looks ahead one full cycle, the next numDailyCampaigns indexes after the current one;
		// with no campaigns the list stays empty.
		for (int i = 0; i < numDailyCampaigns; i++)
		{
			int futureDayIndex = dayIndex + i + 1;

			int dailyCampaignIndex = (futureDayIndex + DailyCampaignOffset) % numDailyCampaigns;

			DailyCampaign dailyCampaign = dailyCampaignSequence[dailyCampaignIndex];

			// Only campaigns whose show and play requirements both pass right now get a
			// notification.
			if (dailyCampaign != null
				&& Requirements.Eval(dailyCampaign.showRequirement) && Requirements.Eval(dailyCampaign.playRequirement))
			{
				DailyCampaignNotificationInfo info = new DailyCampaignNotificationInfo();
				info.campaignTemplate = dailyCampaign;
				info.notificationDateTime = GetCampaignStart(futureDayIndex);

				resultList.Add(info);
			}
		}

		if (resultList.Count > 0)
		{
			// Fix times
			// notification times are computed from server time, but they need to be in "play time", as calculated on the device
			DateTime nowLocal = DateTime.Now;
			DateTime nowServer = Wolf.BasicServerTime.Instance.GetCurrentTime();
			TimeSpan diffServerLocal = nowServer - nowLocal;
			DateTime playTime = DeviceSettings.DailyCampaignPlayTime;
			DateTime playTimeServer = playTime + diffServerLocal;

			int dayIndexPlayTime = GetDailyCampaignIndexForDateTime(playTimeServer);
			DateTime playDayStart = GetCampaignStart(dayIndexPlayTime);
			// How far into its period the play time lies; each notification keeps that same offset
			// into its own period.
			TimeSpan diffToPlayDayStart = playTimeServer - playDayStart;

			foreach (DailyCampaignNotificationInfo notification in resultList)
			{
				DateTime notificationDateTimeServer = notification.notificationDateTime;
				// Example: with play time 9 hours into its period and the device clock 1 hour
				// behind the server, a period starting at server 00:00 gives a notification at
				// device 08:00.
				DateTime notificationDateTimeDevice = notificationDateTimeServer - diffServerLocal + diffToPlayDayStart;
				notification.notificationDateTime = notificationDateTimeDevice;
			}
		}

		return resultList;
	}

	public static DateTime GetCampaignStart(int dayIndex)
	{
		int period = ConfigUtils.Resolve(Config.Globals.dailyCampaignPeriods, 0);
		// The start is index times period in Unix seconds; for example, index 2 with a period of
		// 86400 gives 172800.
		long utcStart = dayIndex * period;

		return DateUtils.UnixTimeStampSecondsToDateTime(utcStart);
	}

	public static DateTime GetCampaignEnd(int dayIndex)
	{
		int period = ConfigUtils.Resolve(Config.Globals.dailyCampaignPeriods, 0);
		// The end equals the start of the next index, so one period's end and the next period's
		// start are the same instant.
		long utcEnd = (dayIndex + 1) * period;

		return DateUtils.UnixTimeStampSecondsToDateTime(utcEnd);
	}

	public static int GetCompleteCount()
	{
		return (int)Config.Shared.globals.dailyCampaignNodes;
	}

	public static int GetManaBoostForDailyCampaign(DailyCampaign dailyCampaign)
	{
		FlagSet<TitanElementType> usedTitanBaseElements = new FlagSet<TitanElementType>();
		int maxBoost = 0;
		// Sums the value of each mana perk whose element matches the campaign's titan or griffin
		// element, counting one perk per base element: two matching perks of one base element
		// worth 10 then 20 add only 10.
		foreach (PerkTemplate perk in dailyCampaign.completedPerks)
		{
			TitanValueModifierPerk manaBoost = perk as TitanValueModifierPerk;
			if (manaBoost != null)
			{
				if (TitanUtils.DoesElementMatch(manaBoost.titanElement, dailyCampaign.elementType) ||
				    TitanUtils.DoesElementMatch(manaBoost.titanElement, dailyCampaign.griffinElementType))
				{
					TitanElementType titanElement = TitanUtils.GetBaseElement(manaBoost.titanElement);
					if (!usedTitanBaseElements.IsSet(titanElement))
					{
						maxBoost += (int)manaBoost.value;
					}
					usedTitanBaseElements.Set(titanElement);
				}
			}
		}
		return maxBoost;
	}

	public static int GetTitanManaBoost(TitanElementType elementType)
	{
		int dayIndex = GetDailyCampaignIndex();

		DailyCampaign dailyCampaign = GetDailyCampaignForDayIndex(dayIndex);
		if (dailyCampaign != null)
		{
			int numRequiredNodes = GetCompleteCount();

			int numCompletedNodes = GetProgressForDayIndex(dayIndex);

			// The boost applies only after the current period's campaign has all its required
			// nodes cleared.
			if (numCompletedNodes >= numRequiredNodes)
			{
				if (TitanUtils.DoesElementMatch(elementType, dailyCampaign.elementType) ||
				    TitanUtils.DoesElementMatch(elementType, dailyCampaign.griffinElementType))
				{
					return GetManaBoostForDailyCampaign(dailyCampaign);
				}
			}
		}
		return 0;
	}

	public static void ShowDailyCampaignFailedDialog()
	{
		DailyCampaignInfoTO info = Session.Instance.Profile.Info.DailyCampaign;

		// A lastStartTime of zero or less means no campaign was ever started, so there is nothing
		// to report.
		if (info.lastStartTime > 0)
		{
			int currentIndex = GetDailyCampaignIndex();

			DateTime lastStarted = DateUtils.UnixTimeStampToDateTime(info.lastStartTime);
			int activeIndex = GetDailyCampaignIndexForDateTime(lastStarted);

			if (currentIndex > activeIndex)
			{
				bool playerCompleted = info.completed;

				// Recording the index in device settings keeps the dialog from showing more than
				// once for the same past period.
				if (!playerCompleted && activeIndex > DeviceSettings.DailyCampaignEndDialogDayIndex)
				{
					Session.Instance.Queues.QueueCanvas(() => {

						DailyCampaignDialog.ShowFailed(activeIndex);
					}, SessionCallbackQueues.PRIORITY_MEDIUM);

					DeviceSettings.DailyCampaignEndDialogDayIndex = activeIndex;
				}
			}
		}
	}

	/// <summary>
	/// Pairs a campaign with the time its notification should fire; GetCampaignNotificationDays
	/// fills it with server time first and then replaces it with device time.
	/// </summary>
	public class DailyCampaignNotificationInfo
	{
		public DailyCampaign campaignTemplate;
		public DateTime notificationDateTime;
	}
}
