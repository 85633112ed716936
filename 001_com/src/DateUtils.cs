/*
 * Converts between DateTime and Unix timestamps counted from the epoch field, in milliseconds or
 * seconds, and formats TimeSpans and dates as localised text. Each formatter chooses which units
 * to show and puts their values into a dictionary keyed by placeholder name. It passes that
 * dictionary to SALang.Tran with a translation id and a bracketed template. When no translator is
 * set, SALang replaces each "[name]" in the template directly. Negative spans return the fallback
 * string unless the fallback is null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class DateUtils
{
	/// <summary>
	/// The epoch has DateTimeKind.Unspecified, so the returned DateTimes are not marked UTC.
	/// DateTime subtraction ignores Kind, so a local time passed in gives a timestamp shifted by
	/// the UTC offset.
	/// </summary>
	private static DateTime epoch = new DateTime(1970, 1, 1);
	
	public static DateTime UnixTimeStampToDateTime(this long unixTimeStampInMS)
	{
		return epoch.AddMilliseconds(unixTimeStampInMS);
	}

	/// <summary>
	/// The same conversion under the names other callers use.
	/// </summary>
	public static DateTime UnixMsToDateTime(this long unixTimeStampInMS)
	{
		return UnixTimeStampToDateTime(unixTimeStampInMS);
	}

	public static DateTime ToDateTimeMs(this ulong unixTimeStampInMS)
	{
		return UnixTimeStampToDateTime((long)unixTimeStampInMS);
	}
	
	/// <summary>
	/// The config and model times are unsigned milliseconds.
	/// </summary>
	public static DateTime UnixTimeStampToDateTime(ulong unixTimeStampInMS)
	{
		return epoch.AddMilliseconds(unixTimeStampInMS);
	}
	
	/// <summary>
	/// The cast truncates toward zero, so fractions of a millisecond are dropped.
	/// </summary>
	public static long DateTimeToUnixMSTimestamp(DateTime dateTime)
	{
		return (long)(dateTime - epoch).TotalMilliseconds;
	}

	public static DateTime UnixTimeStampSecondsToDateTime(long unixTimeStampInSeconds)
	{
		return epoch.AddSeconds(unixTimeStampInSeconds);
	}
	
	/// <summary>
	/// The int cast can hold at most 2,147,483,647 seconds past the epoch.
	/// </summary>
	public static int DateTimeToUnixMSTimestampSeconds(DateTime dateTime)
	{
		return (int)(dateTime - epoch).TotalSeconds;
	}
	
	/// <summary>
	/// A float keeps 24 significant bits, so a timestamp between 2^30 and 2^31 seconds is rounded
	/// to a multiple of 128 seconds.
	/// </summary>
	public static float DateTimeToUnixTimestampFloat(DateTime dateTime)
	{
		return (float)(dateTime - epoch).TotalSeconds;
	}
	
	/// <summary>
	/// Shows every unit from the largest nonzero one down, zeros included: 1 d 0 h 5 m 0 s gives
	/// "1d 0h 5m 0s" with the default template, while 59 s gives "59s". Days come from
	/// TimeSpan.Days, so long spans still show as days.
	/// </summary>
	public static string CreateFullTimeSpanString(TimeSpan timespan, string fallbackString = "")
	{
		// use the fallback string if displaying a negative timespan
		if(fallbackString != null && timespan.TotalMilliseconds < 0)
		{
			return fallbackString;
		}
		int days = timespan.Days;
		int hours = timespan.Hours;
		int mins = timespan.Minutes;
		int secs = timespan.Seconds;
		
		if(days > 0)
		{
			return 
				SALang.Tran("day-hour-minute-second", 
							new Dictionary<string, string>() 
							{
								{"day", days.ToString()}, 
								{"hour", hours.ToString()}, 
								{"minute", mins.ToString()}, 
								{"second", secs.ToString()}
							} 
							, "[day]d [hour]h [minute]m [second]s");
			
		}
		
		if(hours > 0)
		{

			return 
				SALang.Tran("hour-minute-second",
							new Dictionary<string, string>()
							{
								{"hour", hours.ToString()}, 
								{"minute", mins.ToString()}, 
								{"second", secs.ToString()}
							}
							, "[hour]h [minute]m [second]s");
		}
		
		if(mins > 0)
		{
			return 
				SALang.Tran("minute-second",
							new Dictionary<string, string>() 
							{
								{"minute", mins.ToString()}, 
								{"second", secs.ToString()}
							}
							, "[minute]m [second]s");
			
		}
		
		return 
			SALang.Tran("second",
						new Dictionary<string, string>()
						{
							{"second", secs.ToString()}
						}
						, "[second]s");
	}
	
	/// <summary>
	/// The full time span as a countdown label or craft time shows it (see CreateFullTimeSpanString).
	/// </summary>
	public static string CreateCountdownFullTimeSpanString(TimeSpan timespan, string fallbackString = "")
	{
		return CreateFullTimeSpanString(timespan, fallbackString);
	}

	public static string CreateFriendlyDateString(DateTime dateTime)
	{
		string dateString = dateTime.ToString("D", SALang.Culture);
		
		return dateString;
	}
	
	/// <summary>
	/// new TimeSpan(0, 0, seconds) normalises the count, so 3700 becomes 1 h 1 m 40 s and formats
	/// as "1h 1m".
	/// </summary>
	public static string CreateFriendlyTimeSpanString(int seconds, string fallbackString = "")
	{
		return CreateFriendlyTimeSpanString(new TimeSpan(0, 0, seconds), fallbackString);
	}
	
	/// <summary>
	/// Shows at most two units, largest first, and drops the smaller ones: 1 d 5 h 30 m gives "1d
	/// 5h", 2 h 0 m gives "2h", and 90 s gives "1m 30s". With cutoffSeconds, anything under an hour
	/// shows minutes only, so 45 s gives "0m".
	/// </summary>
	public static string CreateFriendlyTimeSpanString(TimeSpan timespan, string fallbackString = "", bool cutoffSeconds = false)
	{
		// use the fallback string if displaying a negative timespan
		if(fallbackString != null && timespan.TotalMilliseconds < 0)
		{
			return fallbackString;
		}
        
		int days = timespan.Days;
		int hours = timespan.Hours;
		if (days > 0)
		{
			if(hours > 0)
			{
				return
					SALang.Tran
						("day-hour",
						 new Dictionary<string, string>()
						 {
							{"day", days.ToString()}, 
							{"hour", hours.ToString()}
						 }, "[day]d [hour]h");
			}
			
			return 
				SALang.Tran("day", 
				            new Dictionary<string, string>()
				            {
				            	{"day", days.ToString()}
				            },
				            "[day]d");
		}

		int mins = timespan.Minutes;
		if(hours > 0)
		{
			if(mins > 0)
			{
				return 
					SALang.Tran("hour-minute", 
									new Dictionary<string, string>()
									{
										{"hour", hours.ToString()}, 
										{"minute", mins.ToString()}
									},
									"[hour]h [minute]m");
			}
			
			return 
				SALang.Tran("hour",
				            new Dictionary<string, string>()
				            {
								{"hour", hours.ToString()}
							},
							"[hour]h");
		}
		
		if(cutoffSeconds)
		{
			return 
				SALang.Tran("minute",
				            new Dictionary<string, string>()
				            {
								{"minute", mins.ToString()}
				            },
							"[minute]m");
		}

		if(mins > 0)
		{
			return
				SALang.Tran("minute-second", 
								new Dictionary<string, string>()
								{
									{"minute", mins.ToString()}, 
									{"second", timespan.Seconds.ToString()}
								}
								, "[minute]m [second]s");
		}

		// Mathf.Max stops the seconds from going negative when a null fallback lets a negative
		// span through.
		return 
			SALang.Tran("second",
						new Dictionary<string, string>()
						{
							{"second", Mathf.Max(0, timespan.Seconds).ToString()}
						},
						"[second]s");
	}
	
	/// <summary>
	/// Shows only the largest unit, truncated: 2 d 23 h gives "2d" and 59 m 59 s gives "59m".
	/// </summary>
	public static string CreateShortTimeSpanString(TimeSpan timespan, string fallbackString = "")
	{
		// use the fallback string if displaying a negative timespan
		if(fallbackString != null && timespan.TotalMilliseconds < 0)
		{
			return fallbackString;
		}
		
		int days = (int)timespan.TotalDays;
		if (days > 0)
		{
			return 
				SALang.Tran("day", new Dictionary<string, string>() 
								{
									{"day", days.ToString()}
								}, "[day]d");
		}
		
		int hours = timespan.Hours;
		if(hours > 0)
		{
			return 
				SALang.Tran("hour", 
								new Dictionary<string, string>() 
								{
									{"hour", hours.ToString()}
								}, "[hour]h");
		}
		
		int mins = timespan.Minutes;
		if(mins > 0)
		{
			return 
				SALang.Tran("minute", 
								new Dictionary<string, string>() 
								{
									{"minute", mins.ToString()}
								}, "[minute]m");
		}
		
		return 
			SALang.Tran("second",
						new Dictionary<string, string>()
						{
							{"second", Mathf.Max(0, timespan.Seconds).ToString()}
						}, "[second]s");
	}
	
	/// <summary>
	/// Minutes, seconds and milliseconds of an elapsed time, for example 62.345 s gives "1:02.345".
	/// </summary>
	public static string CreateMillisTime(TimeSpan timespan)
	{
		// TotalMinutes is not wrapped at 60, so 2 h gives "120:00.000".
		return string.Format("{0}:{1:00}.{2:000}", (int)timespan.TotalMinutes, timespan.Seconds, timespan.Milliseconds);
	}

	/// <summary>
	/// Two-digit parts joined by colons. totalHours folds the days into the hours; showDays puts the
	/// days first; showSeconds ends with the seconds. For example 1 d 2 h 3 m 4 s gives "26:03:04"
	/// (true, false, true) or "01:02:03" (false, true, false).
	/// </summary>
	public static string CreateDigitsTimeSpanString(TimeSpan timespan, bool totalHours, bool showDays, bool showSeconds)
	{
		// Negative spans are clamped to zero, so they print as zero parts such as "00:00".
		if (timespan.TotalMilliseconds < 0)
		{
			timespan = TimeSpan.Zero;
		}
		var parts = new List<string>();
		if (showDays)
		{
			parts.Add(((int)timespan.TotalDays).ToString("00"));
		}
		parts.Add((totalHours ? (int)timespan.TotalHours : timespan.Hours).ToString("00"));
		parts.Add(timespan.Minutes.ToString("00"));
		if (showSeconds)
		{
			parts.Add(timespan.Seconds.ToString("00"));
		}
		return string.Join(":", parts.ToArray());
	}

	/// <summary>
	/// The product is formed in int before it is widened, so the result is exact only up to 35,791
	/// minutes.
	/// </summary>
	public static long MinutesToMillis(int minutes)
	{
		return minutes * 1000 * 60;
	}
	
	public static long DaysToMillis(int days)
	{
		// days × 86,400 is formed in int and is exact up to 24,855 days; the multiply by 1000 is
		// done in long.
		long mins = days * 24 * 60 * 60;
		return mins * 1000;
	}
}
