using System.Runtime.InteropServices;

namespace SolraRo
{
	public class ScreenRecording
	{
		[DllImport ("__Internal")]
		private static extern int _CanRecordScreen();

		[DllImport ("__Internal")]
		private static extern int _StartScreenRecording( int enableMicrophone );

		[DllImport ("__Internal")]
		private static extern void _ShowRecordingPreview();

		[DllImport ("__Internal")]
		private static extern void _StopScreenRecording();

		[DllImport ("__Internal")]
		private static extern int _IsScreenRecording();

		[DllImport ("__Internal")]
		private static extern void _DiscardScreenRecording();

		[DllImport ("__Internal")]
		private static extern int _HasScreenRecordingToShow();

		[DllImport ("__Internal")]
		private static extern int _StopScreenRecordingAndPreview();

		[DllImport ("__Internal")]
		private static extern string _UnityReplayKitLastError();


		public static bool CanRecordScreen
		{
			get {
				return PlatformSupportsScreenRecording && ScreenRecordingFlagEnabled && UserScreenRecordingEnabled && !ScreenRecordingBlockedByTutorial;
			}
		}

		public static bool PlatformSupportsScreenRecording {
			get {
				#if UNITY_EDITOR
				return false;
				#else
				return false;
				#endif
			}
		}

		public static bool UserScreenRecordingEnabled {
			get {
				return DeviceSettings.ScreenRecordingEnabled;
			}
		}

		public static bool ScreenRecordingFlagEnabled {
			get {
				return FeatureFlags.CheckFlag("enableScreenRecording", false);
			}
		}

		public static bool ScreenRecordingBlockedByTutorial {
			get {
				return !(Session.HasProfile && Session.Instance.Profile.Info.HasSwitch("tutorialfinished") || !DeviceSettings.Tutorial);
			}
		}

		public static bool StartScreenRecording( bool enableMicrophone = false )
		{
			#if UNITY_EDITOR
			return false;
			#else
			return false;
			#endif
		}

		public static void StopScreenRecording()
		{
		}

		public static void StopScreenRecordingAndPreview()
		{
		}

		public static bool IsRecording {
			get {
				#if UNITY_EDITOR
				return false;
				#else
				return false;
				#endif
			}
		}

		public static bool HasScreenRecordingToShow {
			get {
				return false;
			}
		}

		public static void ShowScreenRecordingPreview()
		{
		}

		public static void DiscardScreenRecording()
		{
		}


		public static string GetLastError()
		{
			#if UNITY_EDITOR
			return string.Empty;
			#else
			return string.Empty;
			#endif
		}
	}

}
