/*
 * Static device identity helpers that cache their values in static fields for the process
 * lifetime. Id reads Unity's device identifier once; the cinta string is read lazily from
 * EnvironmentPrefs and, when set, stored back there and passed to a Java object created on the
 * current Unity activity.
 */
using UnityEngine;

public class UniqueDevice {

    private static string _cinta;
    private static string _token;
    private static AndroidJavaObject javaCinta;

    private static string _uniqueDeviceId = null;

    public static string Id {
        get {
            if (_uniqueDeviceId == null) {
                _uniqueDeviceId = SystemInfo.deviceUniqueIdentifier;
            }
            return _uniqueDeviceId;
        }
    }

    /// <summary>
    /// Built once from the current Unity activity, then reused for every later call.
    /// </summary>
    public static AndroidJavaObject getJavaCinta()
    {
        if (javaCinta == null)
        {
            AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity");

            javaCinta = new AndroidJavaObject("com.torvinexgames.android.cinta.Cinta", activity);
        }

        return javaCinta;
    }

    public static bool HaveCinta()
    {
        return !string.IsNullOrEmpty(GetCinta());
    }

    public static string GetCinta() {
        if (_cinta == null) {
            _cinta = EnvironmentPrefs.GetString("ident.CINTA", string.Empty);
        }
        return _cinta;
    }
	
	public static void SetCinta(string cinta)
	{
        // Null becomes empty so the cache, prefs and Java side never receive null.
        if (cinta == null) cinta = string.Empty; _cinta = cinta;
        EnvironmentPrefs.SetString("ident.CINTA", _cinta);
		
        getJavaCinta().Call("setCinta", _cinta);
	}

    public static string GetAdvertisingId() {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public static bool GetAdvertisingTrackingEnabled()
    {
        return false;
    }
}
