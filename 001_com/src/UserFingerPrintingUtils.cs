/*
 * Sends a "user_fingerprint" analytics event listing advertising, device, account and social
 * identifiers. The first send with no stored advertising id asks AndroidIdentity for one and sends
 * from the callback; later sends use the cached id and flag. The parameters are also written to
 * the analytics log channel as JSON.
 */
using JsonFx.Json;
using System.Collections.Generic;
using System.Text;

public static class UserFingerPrintingUtils
{
    private static string advertisingId = string.Empty;
    private static bool adTrackingLimited = false;
    
    public static void SendFingerPrint()
    {
        // An empty id from an earlier reply leaves the cache empty, so the next call asks again.
        if(string.IsNullOrEmpty(advertisingId))
            RequestAdvertisingIdentifier();
        else
            ActuallySendFingerPrint();
    }
    
    private static void RequestAdvertisingIdentifier()
    {
        Logger.InfoCh("analytics", "Requesting advertising identifier...");
        // Subscribes before requesting, so a reply delivered during RequestAdvertisingId is not
        // missed.
        AndroidIdentity.GetInstance().OnRecieveAdvertisingId += OnRecieveAdvertisingId;
        AndroidIdentity.GetInstance().RequestAdvertisingId();
    }
    
    private static void OnRecieveAdvertisingId(string id, bool limited)
    {
        Logger.InfoCh("analytics", "Recieved advertising identifier '" + id + "' and " + (limited ? "ad tracking IS limited" : "ad tracking is NOT limited") + ".");
        advertisingId = id;
        adTrackingLimited = limited;
        // The handler removes itself, so each request leads to exactly one send.
        AndroidIdentity.GetInstance().OnRecieveAdvertisingId -= OnRecieveAdvertisingId;
        ActuallySendFingerPrint();
    }
    
    private static string GetClide()
    {
        string clide = null;
        if (Session.HasProfile)
        {
            clide = Session.Instance.Profile.Clide;
        }
        return clide;
    }

	private static string GetGoogleId()
	{
		return WolfSocial.GetGooglePlayId();
	}
    
    private static string GetGameCentreId()
    {
        return WolfSocial.GetGameCenterId();
    }
    
    private static string GetFacebookId()
    {
        return WolfSocial.GetFacebookId();
    }
    
    /// <summary>
    /// The device token is UniqueDevice's advertising id, given only when it reports tracking
    /// enabled; otherwise null.
    /// </summary>
    private static string GetDeviceToken()
    {
        string deviceToken = null;
        if (UniqueDevice.GetAdvertisingTrackingEnabled())
        {
            deviceToken = UniqueDevice.GetAdvertisingId();
        }
        return deviceToken;
    }
    
    private static string GetAdvertisingId()
    {
        string ret = null;
        // When tracking is limited the id is withheld as null, while AdTrackingLimited still
        // reports the flag.
        if (!adTrackingLimited)
        {
            ret = advertisingId;
        }
        return ret;
    }
    
    private static void ActuallySendFingerPrint()
    {
        var parameters = new Dictionary<string, string>
        {
            { "AdvertisingId", GetAdvertisingId() },
            { "AdTrackingLimited", adTrackingLimited.ToString() },
            { "Cinta", UniqueDevice.GetCinta() },
            { "Clide", GetClide() },
            { "FacebookId", MakeSafeForJson(GetFacebookId()) },
            { "GoogleId", MakeSafeForJson(GetGoogleId()) },
            { "GameCentreId", MakeSafeForJson(GetGameCentreId()) },
            { "DeviceToken", GetDeviceToken() }
        };
        Logger.InfoCh("analytics", "User Fingerprint " + JsonWriter.Serialize(parameters));
        Analytics.TrackEvent("user_fingerprint", parameters);
    }

    /// <summary>
    /// Replaces every surrogate UTF-16 unit with '?', so a character outside the Basic Multilingual
    /// Plane becomes "??". Null, empty and surrogate-free values return unchanged, and only the
    /// social ids pass through here.
    /// </summary>
    private static string MakeSafeForJson(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            bool hasSurrogates = false;
            var sb = new StringBuilder();
            foreach (var c in value)
            {
                if (char.IsSurrogate(c))
                {
                    sb.Append('?');
                    hasSurrogates = true;
                }
                else
                {
                    sb.Append(c);
                }
            }
            if (hasSurrogates)
            {
                Logger.WarnCh("analytics", "User Fingerprint would have contained surrogate characters, so they were replaced to make it safe.");
                value = sb.ToString();
            }
        }
        return value;
    }

}
