/*
 * Detects an abnormal end of the previous run from a marker kept in device settings. The marker
 * holds the time of the last screen change and that screen's name. MarkAppScreen and
 * MarkAppResumed set it, and MarkAppPaused and MarkAppEnded clear it. A nonzero timestamp at
 * startup therefore means the previous run neither paused nor quit through Unity's callbacks.
 * InitAndDetect logs such a crash remotely and keeps an analytics payload until
 * FlushAnalyticReport sends it once.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.wolf.config;

public static class AppCrashDetection
{
	private static bool hasInit;
	/// <summary>
	/// Pending crash analytics, null when there is nothing to send.
	/// </summary>
	private static Dictionary<string, string> analyticReport;

	public static void InitAndDetect()
	{
		if (hasInit)
			return;

		hasInit = true;

		var appStartedTimestamp = GetAppStartedMarker();		// detect if app was paused or quit unexpectedly

		if (appStartedTimestamp > 0) {
			// there is a crash marker on the local storage
			// handle it and remove the marker

			try {
				// Captured first, because the next call clears the stored screen name.
				var lastSessionScreen = DeviceSettings.SessionLastScreen;
				MarkAppPausedOrEnded();

				var diffSpan = DateTime.UtcNow - DateUtils.UnixTimeStampToDateTime(appStartedTimestamp);
				var diffSeconds = (int)diffSpan.TotalSeconds;
				var diffSecondsString = diffSeconds.ToString();

				var logStr = "Crash detected! Session was from " + diffSecondsString + " seconds ago.";

				// Markers older than 1200 seconds (20 minutes) are logged locally but not
				// reported.
				if (diffSeconds > 1200) {
					Logger.WarnCh("UI", logStr + " - IGNORED.");
				}
				else if (!Application.isEditor) {
					var errParams = new Dictionary<string, string>() {
						{ "errorCode",   ((int)ErrorID.AppCrash).ToString() },
						{ "sessionSince", diffSecondsString }
					};

					// Held rather than sent now; FlushAnalyticReport sends it later.
					analyticReport = new Dictionary<string, string> {
						{ "prf_timing", diffSecondsString }
					};

					var cinta = DeviceSettings.AuthCinta;
					if (!string.IsNullOrEmpty(cinta)) {
						errParams["cinta"] = cinta;
					}

					if (!string.IsNullOrEmpty(lastSessionScreen)) {
						errParams["crashedScreen"] = lastSessionScreen;
						analyticReport["app_funnel_page"] = lastSessionScreen;
					}

					LogstashLogger.Instance.Log(logStr, errParams);
				}
			}
			catch(Exception) {}
		}
		else {
			Logger.InfoCh("UI", "No previous crash detected");
		}

		// Starts this run's marker, so a crash from here on is detectable next launch.
		MarkAppScreen("init");
	}

	public static void FlushAnalyticReport() {
		if (analyticReport != null) {
			// Sends the payload once, then drops it so later calls do nothing.
			Analytics.TrackEvent("app.crash", analyticReport);
			analyticReport = null;
		}
	}

	private static long GetAppStartedMarker()
	{
		return DeviceSettings.SessionScreenTimestamp;
	}

	public static void MarkAppScreen(string screenName)
	{
		DeviceSettings.SessionLastScreen = screenName;
		RefreshScreenTime();
		Logger.InfoCh("UI", "MarkAppScreen " + screenName);
	}

	private static void RefreshScreenTime()
	{
		DeviceSettings.SessionScreenTimestamp = DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow);
		// Saved immediately so the marker is on disk even if the process is killed right after.
		PlayerPrefs.Save();
	}

	public static void MarkAppResumed()
	{
		RefreshScreenTime();
		Logger.InfoCh("UI", "MarkAppResumed");
	}

	public static void MarkAppPaused()
	{
		MarkAppPausedOrEnded();
		Logger.InfoCh("UI", "MarkAppPaused");
	}

	public static void MarkAppEnded()
	{
		MarkAppPausedOrEnded();
		Logger.InfoCh("UI", "MarkAppEnded");
	}

	private static void MarkAppPausedOrEnded()
	{
		// A zero timestamp is what InitAndDetect reads as a clean end.
		DeviceSettings.SessionScreenTimestamp = 0;
		DeviceSettings.SessionLastScreen = null;
		PlayerPrefs.Save();
	}
}
