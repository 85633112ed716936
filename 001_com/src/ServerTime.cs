using UnityEngine;
using System;

/// <summary>
/// Local class to hold time from servers.
/// Server time is Unix Timestamp in Milliseconds
/// </summary>
public class ServerTime
{
	private const string CH = "comms";

	private int debugOffsetMs;
	private static ServerTime instance;

	public ServerTime()
	{
		serverTimeMsOffset = 0;
	}

	public long serverTimeMsOffset { get; private set; }

	public static ServerTime Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new com.torvinex.servertime.BasicServerTime();
			}

			return instance;
		}
		set
		{
			instance = value;
		}
	}

	/// <summary>
	/// Server time now, as a Unix timestamp in milliseconds.
	/// </summary>
	public static long NowMs
	{
		get { return Instance.GetCurrentTimeLong(); }
	}

	/// <summary>
	/// Server time now, in UTC.
	/// </summary>
	public static DateTime Now
	{
		get { return Instance.GetCurrentTime(); }
	}

	// sets server time for client
	public void SetCurrentTime(long serverUnixtime)
	{
		long localTickNow = DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow);
		var previousOffset = serverTimeMsOffset;
		// Offset is server clock minus local clock in ms. For example, server 1,000,500 and local
		// 1,000,000 give +500, which is then added to every local reading.
		serverTimeMsOffset = serverUnixtime - localTickNow;

		// Details are logged only when the offset moves by more than one second, so small resyncs
		// stay quiet.
		if (Mathf.Abs(previousOffset - serverTimeMsOffset) > 1000f)
		{
			Logger.InfoCh(CH, "Server current time set: ", DateUtils.UnixTimeStampToDateTime(serverUnixtime));
			Logger.LogCh(CH, "Local time: ", DateTime.UtcNow);
			Logger.InfoCh(CH, "serverTimeMsOffset:", serverTimeMsOffset);
			Logger.LogCh(CH, "Server time calculated locally: ", GetCurrentTime());
		}
	}

	// calculates current time based on DateTime.UtcNow and serverTimeMsOffset
	// returns DateTime in UTC format
	public DateTime GetCurrentTime()
	{
		return LocalToServerTime(DateTime.UtcNow);
	}

	// returns DateTime in UTC format
	public DateTime ServerToLocalTime(long serverTime)
	{
		// Removes both the server and the debug offset, the inverse of LocalToServerTime.
		return DateUtils.UnixTimeStampToDateTime(serverTime).AddMilliseconds(-(serverTimeMsOffset + debugOffsetMs));
	}

	// returns DateTime in UTC format
	public DateTime LocalToServerTime(DateTime localTime)
	{
		return localTime.AddMilliseconds(serverTimeMsOffset + debugOffsetMs);
	}

	public DateTime ServerToLocalTime(DateTime serverTime)
	{
		return serverTime.AddMilliseconds(-(serverTimeMsOffset + debugOffsetMs));
	}

	public long GetCurrentTimeLong()
	{
		return DateUtils.DateTimeToUnixMSTimestamp(GetCurrentTime());
	}

	/// <summary>
	/// 5 minutes adds 300,000 ms. This is added on top of serverTimeMsOffset in every conversion,
	/// and SetCurrentTime leaves it untouched.
	/// </summary>
	public void AddDebugMinutes(int amount)
	{
		debugOffsetMs += amount * 60 * 1000;
	}
}
