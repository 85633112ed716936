// Stand-in for the native plug-in bridge (notifications, push, start parameters, permissions, network details): no native layer here.
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

/// <summary>
/// The game's side of the native plug-ins (local notifications, push registration, the
/// parameters the app was opened with, OS permissions and network details). This build runs
/// without a native layer: notifications are kept in a list, push registration is recorded,
/// there are no start parameters, and OS permissions are held by the app already.
/// </summary>
public class PluginListener
{
    public class ScheduledNotification
    {
        public long timestampMs;
        public string title;
        public string subtitle;
        public string image;
        public string tickerText;
        public string bigTitle;
        public string bigLargeIcon;
        public string bigImage;
        public NotificationAction defaultAction;
        public IEnumerable<NotificationAction> actions;
    }

    private static PluginListener instance;

    public static PluginListener Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PluginListener();
            }
            return instance;
        }
    }

    public readonly List<ScheduledNotification> Notifications = new List<ScheduledNotification>();
    public bool RegisteredForPush { get; private set; }

    private readonly Dictionary<string, string> startParams = new Dictionary<string, string>();
    private event Action<int, string[], int[]> permissionRequestCallbacks;

    public void ClearLocalNotifications()
    {
        Notifications.Clear();
    }

    public void ScheduleNotification(long timestampMs, string title, string subtitle, string image, string tickerText, string bigTitle,
        string bigLargeIcon, string bigImage, NotificationAction defaultAction, IEnumerable<NotificationAction> actions)
    {
        Notifications.Add(new ScheduledNotification
        {
            timestampMs = timestampMs,
            title = title,
            subtitle = subtitle,
            image = image,
            tickerText = tickerText,
            bigTitle = bigTitle,
            bigLargeIcon = bigLargeIcon,
            bigImage = bigImage,
            defaultAction = defaultAction,
            actions = actions
        });
    }

    public void RegisterForPush()
    {
        RegisteredForPush = true;
    }

    /// <summary>
    /// The parameters the app was opened with (from a notification, for example); the caller
    /// clears them once handled.
    /// </summary>
    public Dictionary<string, string> SyncStartParams()
    {
        return startParams;
    }

    public string GetCountryCode()
    {
        return System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName.ToLower();
    }

    public string GetNetworkType()
    {
        return "none";
    }

    public void AddPermissionRequestCallback(Action<int, string[], int[]> callback)
    {
        permissionRequestCallbacks += callback;
    }

    public void RemovePermissionRequestCallback(Action<int, string[], int[]> callback)
    {
        permissionRequestCallbacks -= callback;
    }

    /// <summary>
    /// Without OS permission prompts every permission is held, so all asked for are granted.
    /// </summary>
    public string[] GetPermissionsGranted(string[] permissions)
    {
        return permissions;
    }

    /// <summary>
    /// Answers at once with every permission granted (result 0).
    /// </summary>
    public bool RequestPermissions(string[] permissions, int code)
    {
        if (permissionRequestCallbacks != null)
        {
            permissionRequestCallbacks(code, permissions, new int[permissions.Length]);
        }
        return true;
    }
}
