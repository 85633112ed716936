/*
 * Gathers device traits into static fields that other code reads: tablet or phone, low
 * performance, ultra LOD, low memory, wall batching, general, lighting and water LOD levels, and
 * UI safe regions. UpdateDeviceDetails sets the screen-based fields from the DPI.
 * UpdateUsingConfig matches config device lists against the device model through
 * MatchesDeviceExpression and combines the results with memory thresholds and game feature flags.
 * It then sets the frame rate target and the global shader keywords. Until these methods run, the
 * fields keep their initial values.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class WolfDevice
{
	/// <summary>
	/// The physical screen width in inches at or above which the device counts as a tablet.
	/// </summary>
	public const float MIN_TABLET_SCREEN_WIDTH_INCHES = 4.5f;

	// Shaders
	private const string KEYWORD_LIGHTING_LOW = "LOD_LIGHTING_LOW";
	private const string KEYWORD_WATER_LOW = "LOD_WATER_LOW";

	/// <summary>
	/// UpdateUsingConfig reassigns every one of these except IsTablet, which UpdateDeviceDetails
	/// sets, so values written elsewhere are lost on the next call.
	/// </summary>
	public static bool IsLowPerformance = false;
	public static bool IsUltraLOD = false;
	public static bool IsTablet = false;
	public static bool IsLowMemory = false;
	public static bool ShouldBatchWalls = true;
	public static ELODLevel LightingLOD;
	public static ELODLevel WaterLOD;
	public static ELODLevel GeneralLOD = ELODLevel.High;

	/// <summary>
	/// Cache for Model; null means the model has not been read yet.
	/// </summary>
	private static string _model = null;

	/// <summary>
	/// The width comes from Screen.width in the current orientation: for example, 1080 px at 240
	/// dpi gives 4.5 inches and counts as a tablet. A DPI of 0 or less falls back to phone.
	/// </summary>
	public static void UpdateDeviceDetails()
	{
		// Calculate screen size estimate
		if (Screen.dpi > 0)
		{
			float physicalWidth  = Screen.width  / Screen.dpi;
			float physicalHeight = Screen.height / Screen.dpi;
			Logger.InfoCh("UI", "Estimated physical screen size: " + physicalWidth + "x" + physicalHeight + "inches.");
			IsTablet = physicalWidth >= MIN_TABLET_SCREEN_WIDTH_INCHES;
		}
		else
		{
			Logger.InfoCh("UI", "Can not determine screen DPI, assuming phone.");
			IsTablet = false;
		}

		QualitySettings.vSyncCount = 0; // disable VSync (0=always off)
		PrintSysInfo();
	}

	public static void PrintSysInfo()
	{
		Logger.InfoCh("UI", "Screen size: " + Screen.width + "x" + Screen.height + " DPI: " + Screen.dpi);
		Logger.InfoCh("UI", "Is Tablet: " + IsTablet);

		Logger.Info("SystemInfo.systemMemorySize = " + SystemInfo.systemMemorySize);
		Logger.Info("SystemInfo.graphicsMemorySize = " + SystemInfo.graphicsMemorySize);
		Logger.Info("SystemInfo.deviceModel = " + Model + " (" + SystemInfo.deviceModel + ")");
		Logger.Info("SystemInfo.graphicsDeviceVersion = " + SystemInfo.graphicsDeviceVersion);
		Logger.Info("Supports blur = " + IsBlurSupported());

		// 0 means the query failed, and then nothing is logged.
		int maxTextureSize = GetMaxTextureSize();
		if (maxTextureSize > 0)
		{
			Logger.Info("Max texture size = " + GetMaxTextureSize());
		}
	}

	public static float GetScreenRatio()
	{
		return (float)Screen.width / Screen.height;
	}

	/// <summary>
	/// Width over height below 1.6 counts as SD: 1024x768 gives 1.33 and is SD, while 1920x1080
	/// gives 1.78 and is not.
	/// </summary>
	public static bool IsSDScreenRatio()
	{
		return GetScreenRatio() < 1.6f;
	}

	/// <summary>
	/// IsLowPerformance must be settled before GeneralLOD is derived from it further down.
	/// </summary>
	public static void UpdateUsingConfig()
	{
		ShouldBatchWalls = !MatchesDeviceExpression(Config.Globals.dontBatchWallModels);
		IsLowPerformance = MatchesDeviceExpression (Config.Globals.lodLowModels);
		
		// On Android only, a device not listed as low-LOD still counts as low performance when its
		// graphics or system memory, in MB, is at or below the configured limit.
		if (!IsLowPerformance && Application.platform == RuntimePlatform.Android)
		{
			// Low specs are low
			if (SystemInfo.graphicsMemorySize <= Config.DeviceConfig.androidLowLodGraphicsMemory ||
				SystemInfo.systemMemorySize <= Config.DeviceConfig.androidLowLodSystemMemory)
			{
				IsLowPerformance = true;
			}
		}
		
		// With no forced setting, the config target is used but never below 30, so 20 becomes 30
		// and 60 stays 60; a forced flag picks 60 or 30 outright.
		int target = 0;
		var requested60FPS = GameFeatures.Instance.Display_60FPS;
		if (requested60FPS == com.torvinex.wolf.config.BooleanOrDontCare.DontCare)
		{
			// Some device should never run at < 30
			target = Mathf.Max((int)Config.Globals.targetFrameRate, 30); 
		}
		else if (requested60FPS == com.torvinex.wolf.config.BooleanOrDontCare.True)
		{
			target = 60; // Double frame rate
		}
		else 
		{
			target = 30;
		}
		Application.targetFrameRate = target;
		
		// The automatic general level is Low for low-performance devices and High otherwise,
		// before the feature flag can override it.
		GeneralLOD = ParseLevelSetting(IsLowPerformance ? ELODLevel.Low : ELODLevel.High, GameFeatures.Instance.Display_HighGeneralLOD);
		LightingLOD = ParseLevelSetting(LODEvaluator.EvaluateLighting(), GameFeatures.Instance.Display_HighLightingLOD);
		WaterLOD = ParseLevelSetting(LODEvaluator.EvaluateWater(), GameFeatures.Instance.Display_HighWaterLOD);

		// Low Memory Devices
		if (Application.platform == RuntimePlatform.Android)
		{
			// Thresholds are in MB, like SystemInfo.systemMemorySize; every platform other than
			// Android uses the iOS threshold.
			IsLowMemory = SystemInfo.systemMemorySize <= Config.DeviceConfig.androidLowMemoryThresholdMb;
		}
		else
		{
			IsLowMemory = SystemInfo.systemMemorySize <= Config.DeviceConfig.iosLowMemoryThresholdMb;
		}

		// RootUI.SetupNotch runs whether or not safe regions are switched on.
		SetSafeRegions(Config.Shared);

		IsUltraLOD = MatchesDeviceExpression (Config.Globals.lodUltraDevices);

		// Lighting is a global keyword, let's set it up now:
		if (LightingLOD == ELODLevel.Low) Shader.EnableKeyword(KEYWORD_LIGHTING_LOW);
		else Shader.DisableKeyword(KEYWORD_LIGHTING_LOW);
		// The Disable branches matter: they clear a global keyword set by an earlier call whose
		// level was Low.
		if (WaterLOD == ELODLevel.Low) Shader.EnableKeyword(KEYWORD_WATER_LOW);
		else Shader.DisableKeyword(KEYWORD_WATER_LOW);

		Logger.Info("Device Model: " + Model + "  IsLowPerformance=" + IsLowPerformance + "  GeneralLOD=" + LODUtils.ToString(GeneralLOD) + 
			"  IsLowMemory=" + IsLowMemory + "  IsUltraLOD=" + IsUltraLOD +
			"  BatchWalls=" + ShouldBatchWalls);
	}
	
	/// <summary>
	/// Device matching decides UISafeRegion.Enabled and the offsets are copied only when the global
	/// uiSafeRegions switch is on; otherwise UISafeRegion keeps its previous state.
	/// </summary>
	private static void SetSafeRegions(com.torvinex.wolf.config.GameConfig config)
	{
        if (Config.Shared.globals.uiSafeRegions)
        {
			string[] safeRegions = config.deviceSafeRegions.safeRegions;
            UISafeRegion.Enabled = (MatchesDeviceExpression(safeRegions));
			SetRegionOffsets(config);
        }
		
		RootUI.SetupNotch();
	}

	private static void SetRegionOffsets(com.torvinex.wolf.config.GameConfig config)
	{
		if( UISafeRegion.Enabled )
		{
			UISafeRegion.LeftOffset = config.deviceSafeRegions.leftOffset;
			UISafeRegion.RightOffset = config.deviceSafeRegions.rightOffset;
			UISafeRegion.TopOffset = config.deviceSafeRegions.topOffset;
			UISafeRegion.BottomOffset = config.deviceSafeRegions.bottomOffset;
			// The cast truncates notch sizes to whole numbers, so 30.7 becomes 30.
			UISafeRegion.NotchWidth = (int)config.deviceSafeRegions.notchWidth;
			UISafeRegion.NotchHeight = (int)config.deviceSafeRegions.notchHeight;
		}
	}

	public static bool IsBlurSupported()
	{
		// Check for device support to decide whether to use or not
		return !MatchesDeviceExpression (Config.Shared.globals.lodBlurUnsupportedDevices);
	}

	/// <summary>
	/// A feature flag overrides the automatic level: True forces High, False forces Low, and
	/// DontCare keeps autoLevel.
	/// </summary>
	private static ELODLevel ParseLevelSetting(ELODLevel autoLevel, com.torvinex.wolf.config.BooleanOrDontCare featureFlag)
	{
		if (featureFlag == com.torvinex.wolf.config.BooleanOrDontCare.DontCare) return autoLevel;
		return featureFlag == com.torvinex.wolf.config.BooleanOrDontCare.True ? ELODLevel.High : ELODLevel.Low;
	}

	/// <summary>
	/// Compares each expression, trimmed and lowercased, with the lowercased model. "*abc*" matches
	/// a model that contains abc, "*abc" one that ends with it, "abc*" one that starts with it, and
	/// plain "abc" only an exact match. The words android and ios test the running platform
	/// instead. Null entries are skipped, and the first match returns true.
	/// </summary>
	private static bool MatchesDeviceExpression (ICollection<string> lowLodDeviceExpressions)
	{
		string model = Model.ToLower ();
		foreach (string expression in lowLodDeviceExpressions) {
			if (expression == null) {
				continue;
			}

			var trimmed = expression.Trim().ToLower();
			// Dropping entries shorter than three characters keeps bare wildcards such as "**"
			// from matching every model through an empty substring.
			if (trimmed.Length < 3) continue;
			
			if (trimmed.StartsWith("*")) 
			{ 
				if (trimmed.EndsWith("*"))
				{
					// For "*abc*" the substring starts at index 1 with length 5 - 2 = 3, giving
					// "abc".
					if (model.Contains(trimmed.Substring(1, trimmed.Length-2))) return true;
				}
				else if (model.EndsWith(trimmed.Substring(1))) return true;	
			}
			else if (trimmed.Equals("android"))
			{
				if (Application.platform == RuntimePlatform.Android) return true;
			}
			else if (trimmed.Equals("ios"))
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer) return true;
			}
			else if (trimmed.EndsWith("*")) 
			{
				if (model.StartsWith(trimmed.Substring(0, trimmed.Length-1))) return true;
			}
			else if (model.Equals(trimmed))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Get memory the game is currently using when using mono runtime.
	/// </summary>
	/// <returns></returns>
	public static int GetMemMbAllocated()
	{
		// Converts bytes to MB and truncates, so 52,428,800 bytes gives 50.
		return (int)(Profiler.GetTotalAllocatedMemory() / (1024f * 1024f));
	}

	/// <summary>
	/// Uses the Android GLES20 bindings through JNI to write GL_MAX_TEXTURE_SIZE into a one-element
	/// IntBuffer, then reads element 0. Any exception is logged and 0 is returned.
	/// </summary>
	[TerminalCommand("w.GetMapMaxTextureSize", "GetMapMaxTextureSize", HelpText.Hide)]
	public static int GetMaxTextureSize()
	{
		try
		{
			using (AndroidJavaClass glesClass = new AndroidJavaClass ("android.opengl.GLES20")) {
				using (AndroidJavaClass intBufferClass = new AndroidJavaClass ("java.nio.IntBuffer")) {
					
					AndroidJavaObject intBuffer = intBufferClass.CallStatic<AndroidJavaObject> ("allocate", 1);
					int GL_MAX_TEXTURE_SIZE = glesClass.GetStatic<int> ("GL_MAX_TEXTURE_SIZE");
					glesClass.CallStatic ("glGetIntegerv", GL_MAX_TEXTURE_SIZE, intBuffer);
					return intBuffer.Call<int> ("get", 0);
				}
            }
        }
        catch(Exception e)
        {
            Logger.Warn("Failed GetMaxTextureSize " + e);
            return 0;
		}
	}

	/// <summary>
	/// Reads android.os.Build.DEVICE through JNI on every access, and returns an empty string if
	/// that throws.
	/// </summary>
	public static string AndroidDesignName
	{
		get
		{
			try
			{
				AndroidJavaClass buildClass = new AndroidJavaClass ("android.os.Build");
				return buildClass.GetStatic<string> ("DEVICE");
			}
			catch (Exception e)
			{
				Logger.Warn("Failed to get android.os.Build.DEVICE" + e);
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Read once and cached in _model. The Android MODEL value is read first and then replaced by
	/// SystemInfo.deviceModel; the cache holds "unknown" only if that second read throws.
	/// </summary>
	public static string Model
	{
		get
		{
			if(_model == null)
			{
				try
				{
					AndroidJavaClass buildClass = new AndroidJavaClass ("android.os.Build");
					_model = buildClass.GetStatic<string> ("MODEL");
				}
				catch (Exception e)
				{
					Logger.Warn("Failed to get android.os.Build.MODEL" + e);
				}
				
				try
				{
					_model = SystemInfo.deviceModel;
				}
				catch(Exception)
				{
					_model = "unknown";
				}
			}
			return _model;
		}
	}

	/// <summary>
	/// Returns -1 when the string does not contain "iOS". Only major.minor is parsed, so "iOS
	/// 7.1.1" becomes "7.1" and then 7.1, while "iOS 8" has one part and gives 8. An unparsable
	/// version yields 0, because TryParse sets its output to zero on failure.
	/// </summary>
	public static float iOSVersion(string os) 
	{
	    // 'SystemInfo.operatingSystem' is something like "Mac OS X 10.9.1"
	    // or "iOS 7.1.1". This function grabs the version number
		float version = -1.0f;
		
	    if (os.Contains("iOS"))
	    {
	        string osOnly = os.Replace("iOS ", string.Empty);
			string[] parts = osOnly.Split(new char[]{'.'});
			osOnly = parts.Length > 1 ? parts[0] + "." + parts[1] : parts[0];
	        // InvariantCulture keeps the dot as the decimal separator whatever the device locale
	        // is.
	        float.TryParse(osOnly, NumberStyles.Float, CultureInfo.InvariantCulture, out version);
	    }
	    return version;
 	}
}
