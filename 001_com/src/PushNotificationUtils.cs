/// <summary>
/// Asking the player for push notifications, through the native plug-in.
/// </summary>
public static class PushNotificationUtils
{
    public static void AskForPushNotification()
    {
        if (!PluginListener.Instance.RegisteredForPush)
        {
            PluginListener.Instance.RegisterForPush();
        }
    }

    /// <summary>
    /// Asks when not yet registered; true when a prompt was started, whose end
    /// CheckPushRegistration then reports.
    /// </summary>
    public static bool ManualPromptForPush()
    {
        if (PluginListener.Instance.RegisteredForPush)
        {
            return false;
        }
        PluginListener.Instance.RegisterForPush();
        return true;
    }

    public static bool CheckPushRegistration()
    {
        return PluginListener.Instance.RegisteredForPush;
    }
}
