/*
 * Base for client notifications built from a server NotificationTO. PopulateFromTo copies the id,
 * type, timestamp and source object. OnAdded then stores the period and dispatches to one hook per
 * period, and by default both the at-sync and live hooks fall through to OnAddedNonHistoric.
 * Subclasses also get timestamp handling, alliance chat lines, toasts, supersession and a time-ago
 * label.
 */
using System;

using UnityEngine;

using com.torvinex.wolf.commands;

public abstract class NotificationBase
{
    public String Id { get; protected set; }
    public NotificationType Type { get; protected set; }
    public NotificationPeriod Period { get; protected set; }
    public bool TimeStampKnown { get; private set; }
    public DateTime Timestamp { get; private set; }
    public NotificationBase SupersededBy { get; protected set; }
    public NotificationTO SrcNotificationTo { get; private set; }
    /// <summary>
    /// NotificationsManager.Create assigns this and Manager before PopulateFromTo, so subclasses
    /// may use both while populating.
    /// </summary>
    public UserProfile Profile = null;
    public NotificationsManager Manager;

    public virtual void PopulateFromTo(NotificationTO notificationTo)
    {
        SrcNotificationTo = notificationTo;
        Id = notificationTo.id;
        Type = notificationTo.type;
        SetTimestamp(notificationTo.timestamp);
    }
    
    public virtual void OnAdded(NotificationPeriod period)
    {
        // called after the NotificationTO has been populated into its notifications, at some point later,
        // OR if it is already populated (i.e. live notifications).
        
        Period = period;
        // The period is stored before dispatch so hooks and AddToAllianceChat can read it; any
        // other period value is only stored.
        switch (period)
        {
            case NotificationPeriod.Historic:
                OnAddedHistoric();
                break;
            case NotificationPeriod.AtSync:
                OnAddedAtSync();
                break;
            case NotificationPeriod.Live:
                OnAddedLive();
                break;
            default:
                break;
        }
    }

    virtual protected void OnAddedHistoric()
    {
        // override in subclasses
    }

    virtual protected void OnAddedNonHistoric(NotificationPeriod period)
    {
        // override in subclasses
    }

    virtual protected void OnAddedAtSync()
    {
        // A subclass that overrides OnAddedAtSync or OnAddedLive without calling base skips
        // OnAddedNonHistoric.
        OnAddedNonHistoric(NotificationPeriod.AtSync);
    }

    virtual protected void OnAddedLive()
    {
        OnAddedNonHistoric(NotificationPeriod.Live);
    }

    public void SetTimestamp(long timestamp)
    {
        // Zero or less means unknown: only the flag is cleared and Timestamp keeps its earlier
        // value, so PopulateTimeAgo shows nothing.
        if (timestamp > 0)
        {
            SetTimestamp(DateUtils.UnixTimeStampToDateTime(timestamp));
        }
        else
        {
            TimeStampKnown = false;
        }
    }

    public void SetTimestamp(DateTime timestamp)
    {
        TimeStampKnown = true;
        Timestamp = timestamp;

    }
    
    protected void AddToAllianceChat(string text)
    {
        ChatNotification.AddToAllianceChat(text, this.Timestamp, Period == NotificationPeriod.Historic);
    }

    public void EnqueueToast()
    {
        // The toast is made when the canvas queue runs, and only if the current world view's HUD
        // is a CanvasHud; otherwise nothing is shown or logged.
        Session.Instance.Queues.QueueCanvas(delegate
        {
            if (WorldView.Current && WorldView.Current.HudUi is CanvasHud)
            {
                CanvasHud hud = (CanvasHud)WorldView.Current.HudUi;
                Toast toast = hud.SpawnNotification();
                if (toast)
                {
                    SetupToast(toast);
                }
                else
                {
                    Logger.WarnCh("notification", "Failed to make toast");
                }
            }
        });
    }

    protected virtual void SetupToast(Toast toast)
    {
        if (toast.Labels)
        {
            toast.Labels.SetText("Unimplemented");
            toast.Labels.SetText2(GetType().Name + ".SetupToast(Toast toast)");
        }
    }
    
    public virtual void SetSupersededBy(NotificationBase parent)
    {
        SupersededBy = parent;
    }

    public void PopulateTimeAgo(UILabel label)
    {
        if (label)
        {
            if (TimeStampKnown)
            {
                // Age is measured against server time and shown only from 60 seconds to under 7305
                // days. For example, 90 seconds gives a label, while 30 seconds or a future time
                // gives an empty one.
                TimeSpan timeAgo = Wolf.BasicServerTime.Instance.GetCurrentTime() - Timestamp;
                if (timeAgo.TotalDays < 7305 && timeAgo.TotalSeconds >= 60)
                {
                    label.text = Lang.Tran("battle-log-time-ago", "Time", DateUtils.CreateShortTimeSpanString(timeAgo));
                }
                else
                {
                    label.text = string.Empty;
                }
            }
            else
            { 
                label.text = string.Empty;
            }
        }
    }
}
