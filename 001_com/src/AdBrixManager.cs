/*
 * Wraps the IgaworksUnityPluginAOS plugin for a Unity scene. One persistent instance sets up the
 * plugin, opens and closes sessions as the app pauses, resumes and quits, and passes on user id,
 * age, gender and event calls. The upper-case static methods route through Singleton and log a
 * warning when no instance exists. Start reads the conversion key. If the key is empty, it hooks
 * the plugin's tracking callback and polls once a second until OnGetTrackingParameter stores a
 * key, then hands the key to callbacks queued through SET_CALLBACK_ONGET_TRACKINGPARAM.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// This is class to control AdBrixManager
/// </summary>
public class AdBrixManager : MonoBehaviour
{
  public const string ClassName = "AdBrixManager";
  public static string MessageHeader { get { return string.Format("{0}: ", ClassName); } }
  /// <summary>
  /// Empty means the key is not known yet. Start fills it from DeviceSettings, and
  /// OnGetTrackingParameter fills it from the plugin; the value "0" ends polling without notifying
  /// anyone.
  /// </summary>
  public static string CONVERSION_KEY = string.Empty;

    // Public callback parameters
  public delegate void DelegateOnReceiveTrackingParam(string conversionKey);
  /// <summary>
  /// Multicast list of callbacks waiting for the key; it is cleared to null whenever a caller is
  /// served immediately because the key was already known.
  /// </summary>
  public static DelegateOnReceiveTrackingParam OnReceiveTrackingParam = null;

  public string IOS_AppKey = string.Empty;
  public string IOS_HashKey = string.Empty;

  // Private variables
  private static AdBrixManager mySingleton = null;
  public static AdBrixManager Singleton { get { return mySingleton; } }

  void Awake()
  {
    // Only the first instance survives; a later one destroys its whole GameObject and returns
    // before reaching the plugin calls below.
    if (mySingleton != null)
    {
      Destroy(this.gameObject);
      return;
    }

    mySingleton = this;
    DontDestroyOnLoad(gameObject);

    // The plugin is initialised before startApplication, and both happen in Awake so they precede
    // the session started in Start.
    IgaworksUnityPluginAOS.InitPlugin();
    IgaworksUnityPluginAOS.Common.startApplication();
  }

  private void Start()
  {
    // The key is read before the callback is registered, so a key already stored in DeviceSettings
    // is reported to Analytics at once instead of being queued.
    CONVERSION_KEY = DeviceSettings.AdBrixConversionKey;
    SET_CALLBACK_ONGET_TRACKINGPARAM(
        (string conversionKey) =>
        {
          Analytics.ReportAdbrixTrackingParameter(conversionKey); 
        });
    IgaworksUnityPluginAOS.Common.startSession();

    // Polling starts only when no key was stored; otherwise the registration above has already
    // delivered it.
    if (string.IsNullOrEmpty(CONVERSION_KEY))
    {
      // The hook is installed before the coroutine's first request, so every reply from
      // getTrackingParameter reaches OnGetTrackingParameter.
      IgaworksUnityPluginAOS.OnGetTrackingParameter = this.OnGetTrackingParameter;
      StartCoroutine(WaitingValidConversionKey());
    }
  }

  void Update()
  {
  }

  void OnApplicationPause(bool pauseStatus)
  {
    // Pausing ends the plugin session and resuming starts a new one, so background time is not
    // counted as session time.
    if (pauseStatus)
    {
      IgaworksUnityPluginAOS.Common.endSession();
    }
    else
    {
      IgaworksUnityPluginAOS.Common.startSession();
    }
  }

  public void OnApplicationQuit()
  {
    IgaworksUnityPluginAOS.Common.endSession();
  }

  /// <summary>
  /// Set the user identifier.
  /// </summary>
  /// <param name="userID">User ID.</param>
  public void SetUserID(string userID)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetUserID");
      return;
    }

    IgaworksUnityPluginAOS.Common.setUserId(userID);
  }

  public static void SET_USERID(string userID)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_USERID");
      return;
    }

    Singleton.SetUserID(userID);
  }

  /// <summary>
  /// Set the event.
  /// </summary>
  /// <param name="eventName">Name of event.</param>
  /// <param name="isFirstTimeExperience">
  /// If set to <c>true</c> is first time experience.
  /// If set to </c>false</c> is retantion.
  /// </param>
  /// <param name="param">Parameter.</param>
  public void SetEvent(
    string eventName,
    bool isFirstTimeExperience = false,
    string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetEvent");
      return;
    }

    // hasParameter is true when param is null or empty, and that branch uses the one-argument
    // plugin calls; SetEvent("a", true, "") calls firstTimeExperience("a"), while SetEvent("a",
    // true, "p") calls firstTimeExperience("a", "p").
    bool hasParameter = string.IsNullOrEmpty(param);

    if (hasParameter)
    {

      if (isFirstTimeExperience)
      {
        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience(eventName);
      }
      else
      {
        IgaworksUnityPluginAOS.Adbrix.retention(eventName);
      }
    }
    else
    {
      if (isFirstTimeExperience)
      {
        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience(eventName, param);
      }
      else
      {
        IgaworksUnityPluginAOS.Adbrix.retention(eventName, param);
      }
    }
  }

  public static void SET_EVENT(
    string eventName,
    bool isFirstTimeExperience = false,
    string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_EVENT");
      return;
    }

    Singleton.SetEvent(eventName, isFirstTimeExperience, param);
  }

  /// <summary>
  /// Set the first time experience event.
  /// </summary>
  /// <param name="eventName">Event name.</param>
  /// <param name="param">Parameter.</param>
  public void SetFirstTimeExperienceEvent(string eventName, string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetFirstTimeExperienceEvent");
      return;
    }

    // Goes through SetEvent, so the Singleton check runs a second time there.
    SetEvent(eventName, true, param);
  }

  public static void SET_FIRSTTIME_EXPERIENCE_EVENT(string eventName, string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_FIRSTTIME_EXPERIENCE_EVENT");
      return;
    }

    Singleton.SetEvent(eventName, true, param);
  }

  /// <summary>
  /// Set the retention event.
  /// </summary>
  /// <param name="eventName">Event name.</param>
  /// <param name="param">Parameter.</param>
  public void SetRetentionEvent(string eventName, string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetRetentionEvent");
      return;
    }

    SetEvent(eventName, false, param);
  }

  public static void SET_RETENTION_EVENT(string eventName, string param = "")
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_RETENTION_EVENT");
      return;
    }

    Singleton.SetEvent(eventName, false, param);
  }

  /// <summary>
  /// Set the user's age.
  /// </summary>
  /// <param name="age">Age.</param>
  public void SetAge(int age)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetAge");
      return;
    }

    IgaworksUnityPluginAOS.Adbrix.setAge(age);
  }

  public static void SET_AGE(int age)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_AGE");
      return;
    }

    Singleton.SetAge(age);
  }

  /// <summary>
  /// Set the user's gender.
  /// </summary>
  /// <param name="isMale">
  /// If set to <c>true</c> is male gender.
  /// If set to <c>false</c> is female gender.
  /// </param>
  public void SetGender(bool isMale)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SetGender");
      return;
    }

    // Converted to the plugin's integer form: true sends 1, false sends 2.
    IgaworksUnityPluginAOS.Adbrix.setGender(isMale ? 1 : 2);
  }

  public static void SET_GENDER(bool isMale)
  {
    if (Singleton == null)
    {
      LogWarning(WarningType.SINGLETON_NOT_CREATED, "SET_GENDER");
      return;
    }

    Singleton.SetGender(isMale);
  }

  /// <summary>
  /// Sets the callback on get tracking parameter.
  /// </summary>
  /// <param name="onCallback">On callback.</param>
  public static void SET_CALLBACK_ONGET_TRACKINGPARAM(DelegateOnReceiveTrackingParam onCallback)
  {
    // When the key is already known, the callback runs synchronously and the whole queued delegate
    // is then set to null.
    if (!string.IsNullOrEmpty(CONVERSION_KEY))
    {
      onCallback(CONVERSION_KEY);
      OnReceiveTrackingParam = null;
    }
    else
    {
      // Removing before adding means registering the same delegate twice leaves only one copy in
      // the queue.
      OnReceiveTrackingParam -= onCallback;
      OnReceiveTrackingParam += onCallback;
    }
  }

  IEnumerator WaitingValidConversionKey()
  {
    // Waits one second before each request and loops until CONVERSION_KEY becomes non-empty; a
    // negative reply keeps it empty, so polling goes on.
    while (string.IsNullOrEmpty(CONVERSION_KEY))
    {
      yield return new WaitForSeconds(1f);
      IgaworksUnityPluginAOS.Adbrix.getTrackingParameter();
    }

    // A key of "0" ends the coroutine without calling any queued callback.
    if (CONVERSION_KEY.Equals("0"))
      yield break;

    if (OnReceiveTrackingParam != null)
    {
      // Calls every queued callback with the key. The queue is not cleared here.
      OnReceiveTrackingParam(CONVERSION_KEY);
    }
    yield break;
  }

  void OnGetTrackingParameter(
    int conversionKey,
    string subConversionKey)
  {
    // Worked cases: 42 stores "42" and stops polling with notification, 0 stores "0" and stops
    // silently, -1 stores "" and polling continues.
    if (conversionKey < 0)
    {
      CONVERSION_KEY = string.Empty;
    }
    else
    {
      CONVERSION_KEY = conversionKey.ToString();
    }
  }

  enum WarningType
  {
    NONE,
    SINGLETON_NOT_CREATED,
  }

  static void LogWarning(WarningType warning, string originName = "")
  {
    if (warning == WarningType.SINGLETON_NOT_CREATED)
    {
      // The origin name is appended only when given, e.g. "... AdBrixManager for SET_AGE".
      Debug.LogWarning(
        MessageHeader +
        "AdBrixManager hasn't been created. Check that the current scene contains GameObject with AdBrixManager" +
        (string.IsNullOrEmpty(originName) ? "" : " for " + originName));
    }
  }
}
