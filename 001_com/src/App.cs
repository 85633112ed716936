/*
 * Runs the app-wide lifecycle as one lazily created MonoBehaviour singleton. Instance and
 * EnsureInit create or find the "App" object and call Init once. Init records the previous launch
 * version, starts logging and crash detection, wires analytics and translators, and starts FPS
 * recording. The Unity pause, resume and quit callbacks keep AppCrashDetection's markers current.
 * On resume they decide whether to restart or resume the session, and Restart tears down the
 * session, tweens, UI and music before reloading the "Main" scene.
 */
using UnityEngine;
using System;

using Holoville.HOTween;
using com.torvinex.wolf.config;

public class App : MonoBehaviour {
	/// <summary>
	/// Version stored by the previous launch, read in Init before it is overwritten.
	/// </summary>
	public string LastLaunchedAppVersion { get; private set; }
	
	/// <summary>
	/// Guards Init so repeated calls do nothing.
	/// </summary>
	private bool initialised = false;
	private static App _instance = null;
	private DateTime pausedTime;

	public readonly ErrorIncidents Errors = new ErrorIncidents();

	public static App Instance {
		get { 
			EnsureInit();
			return _instance; 
		}
	}

	/// <summary>
	/// Every static access goes through here, so the first caller of Instance triggers Init.
	/// </summary>
	public static void EnsureInit() {
		if (_instance == null) {
			_instance = AppUtils.GetOrCreateStaticGameObject<App>("App");
			_instance.Init();
		}
	}

	protected void Init() {
		if (initialised) return;
		initialised = true;

		// Read before the next line overwrites it; otherwise DidAppVersionChange would always
		// compare the current version with itself.
		LastLaunchedAppVersion = DeviceSettings.LastLaunchedAppVersion;
		DeviceSettings.LastLaunchedAppVersion = "1.89.0.84";

		// initialise crash logging and detecting
		WolfLogging.Init();
		// Must run before anything else marks a screen, because it reads the marker left by the
		// previous run and then replaces it.
		AppCrashDetection.InitAndDetect();

		if(!Application.isEditor) {
			if (DidAppVersionChange()) {
				ImageCacheManager.ClearCache();
			}
		}

		LoadTimeTracker.AnalyticsDelegate = (name, timeTaken) => {
			Analytics.TrackEvent(string.Concat("performance.track.", name), "prf_timing", timeTaken.ToString());
		};

		TorviNex.Lang.Lang.Translator = Config.LangHandle;
		SALang.Translator = Config.LangHandle;
		WolfDevice.UpdateDeviceDetails();

		// start capturing FPS 
		AppUtils.GetOrCreateStaticGameObject<FpsRecorder>("FpsRecorder");

		Logger.Info(
			"App Initialised...",
			this, "Version", "1.89.0.84"
		);

		// prevent screen timeout
		Screen.sleepTimeout = -1;
	}

	/// <summary>
	/// True when the stored version differs from the hard-coded one, including a first launch with
	/// no stored value.
	/// </summary>
	public bool DidAppVersionChange() {
		return LastLaunchedAppVersion != "1.89.0.84";
	}

	public void Restart() {
		Logger.Info("App Restart");
		
		RootUI.Instance.TouchControlsEnabled = false;
		
		if (Session.HasInstance) {
			Session.Instance.Stop();
		}

		HOTween.Kill();

		if (Application.isLoadingLevel) {
			Debug.LogWarning("App is in the middle of loading a level at restart time.");
		}

		// UI is torn down while touch is already disabled, so no input reaches elements being
		// removed.
		RootUI.RemoveElements();
		
		// Just to make sure.
		Sound.StopMusic();
		
		if (Session.HasInstance) {
			Session.Instance.Stop();
		}
		
		// Restart the whole app, which will reload all initial assets
		Application.LoadLevel("Main");
	}    
	
	/// <summary>
	/// Logs every start parameter and reports a launch from a local notification when
	/// "reminderAnalytic" is present.
	/// </summary>
	public void ProcessStartParams() {
		var startParams = PluginListener.Instance.SyncStartParams();
		foreach (var key in startParams.Keys) {
			Logger.InfoCh("plugins", "start param", key, startParams[key]);
		}
		
		if (startParams.ContainsKey("reminderAnalytic")) {
			var reminderId = startParams["reminderAnalytic"];
			Analytics.TrackEvent("game_open_from_local_notif", "local_notif_id", reminderId);
		}
		
		startParams.Clear();
	}

	void OnApplicationPause(bool paused)
	{
		if (paused) {
			// Stored as UTC so the resume check is unaffected by time zone changes while paused.
			pausedTime = DateTime.UtcNow;
			if (Session.HasInstance) {
				Session.Instance.Pause();
			}

			AppCrashDetection.MarkAppPaused();
		} else {
			AppCrashDetection.MarkAppResumed();

			if (Session.HasInstance) {
				var timeNow = DateTime.UtcNow;
				// Floors the configured delay at 10 seconds, so a missing or zero setting gives 10
				// and a setting of 300 gives 300.
				var restartTimeSec = Math.Max(10, Config.Shared?.globals?.resumeRestartAfterSecs ?? 0);

				// A current time earlier than the pause time means the clock moved backwards,
				// which is also treated as a reason to restart.
				if (timeNow < pausedTime || timeNow > pausedTime.AddSeconds(restartTimeSec)) {
					Logger.InfoCh("UI", "Restart app due to sleeping for " + (timeNow - pausedTime).TotalSeconds + " seconds.");
					Instance.Restart();
				}
				// checks if the session has requested a restart.
				else if (Session.Instance.ShouldRestartOnAppResume()) {
					Logger.InfoCh("UI", "Restart app due to session's request.");
					Instance.Restart();
				}
				else {
					// Only on a normal resume are start params and deep links processed, since a
					// restart would discard them anyway.
					Session.Instance.Resume();

					// Process start params
					ProcessStartParams();

					// Deep links
					Session.Instance.DeepLinking.Process();
				}
			}
		}
	}

	void OnApplicationQuit() {
		if (Session.HasInstance) {
			Session.Instance.Stop();
		}

		AppCrashDetection.MarkAppEnded();
	}
}
