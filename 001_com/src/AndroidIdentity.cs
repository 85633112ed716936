// Stand-in for the Android advertising-identifier plug-in: answers with no identifier and ad tracking limited.
using System;

/// <summary>
/// Stand-in for the Android advertising-identifier plug-in: this build runs without Google Play
/// services, so a request is answered at once with no identifier and ad tracking limited.
/// </summary>
public class AndroidIdentity
{
    private static AndroidIdentity instance;

    public event Action<string, bool> OnRecieveAdvertisingId;

    public static AndroidIdentity GetInstance()
    {
        if (instance == null)
        {
            instance = new AndroidIdentity();
        }
        return instance;
    }

    public void RequestAdvertisingId()
    {
        if (OnRecieveAdvertisingId != null)
        {
            OnRecieveAdvertisingId(string.Empty, true);
        }
    }
}
