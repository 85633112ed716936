/*
 * Turns server NotificationTO objects into typed notifications and runs each one's OnAdded once.
 * The constructor maps each notification type to a class, and Create instantiates and populates
 * it. Add skips seen ids, holds back live notifications that arrive before a profile exists, and
 * raises Added after each notification. FlushPreSyncLiveNotifications replays the held
 * notifications once a profile is set. A list of supersedable notifications lets newer ones mark
 * older ones as superseded.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;

public class NotificationsManager
{

    /// <summary>
    /// True only while the batch Add runs; single Adds leave it as it is.
    /// </summary>
    private bool currentlyProcessing = false;

    public event Action<NotificationBase> Added;
    /// <summary>
    /// An id is recorded only when its notification is processed with a profile, so held or dropped
    /// notifications can still be added later.
    /// </summary>
    private readonly HashSet<string> pastNotificationIds = new HashSet<string>();
    private Dictionary<NotificationType, Type> typeToClass = new Dictionary<NotificationType, Type>();

    /// <summary>
    /// Live notifications received while the profile is null, in arrival order.
    /// </summary>
    private List<NotificationTO> preSyncLiveNotifications = new List<NotificationTO>();
    /// <summary>
    /// Entries are only added, never removed, by this class.
    /// </summary>
    private List<NotificationBase> supersedables = new List<NotificationBase>();

    public NotificationsManager()
    {
        Register<ChatNotification>(NotificationType.Chat);
        Register<AllianceMembershipNotification>(NotificationType.AllianceMembership);
        Register<AllianceInfoUpdatedNotification>(NotificationType.AllianceInfoUpdated);
        Register<ProjectStatusNotification>(NotificationType.ProjectStatus);
        Register<ProjectDonationNotification>(NotificationType.ProjectDonation); 
        Register<BattleResultNotification>(NotificationType.BattleResult);
        Register<ContestStateChangeNotification>(NotificationType.ContestStageChange);
        Register<WarProgressUpdateNotification>(NotificationType.WarProgressUpdate);
        Register<WarProgressNotification>(NotificationType.WarProgress);
        Register<RewardNotification>(NotificationType.Reward);
        Register<ContestParticipantUpdateNotification>(NotificationType.ContestParticipantUpdate);
        Register<AllianceLeagueChangeNotification>(NotificationType.AllianceLeagueChange);
        Register<AllianceTroopDonationRequestNotification>(NotificationType.TroopDonationRequest);
        Register<AllianceTroopDonationNotification>(NotificationType.TroopDonation);
        Register<SystemMessageNotification>(NotificationType.SystemMessage);
        Register<ShieldChangedNotification>(NotificationType.ShieldChanged);
        Register<GuardianModeChangeNotification>(NotificationType.GuardianModeChange);
        Register<EventScoreChangeNotification>(NotificationType.EventScoreChange);
        Register<RelicBiddingLostNotification>(NotificationType.RelicBiddingLost);
        Register<RelicChangedNotification>(NotificationType.RelicChanged);
        Register<RelicBiddingChangedNotification>(NotificationType.RelicBiddingChanged);
        Register<GiftSentNotification>(NotificationType.GiftSent);
        Register<ItemExpiredNotification>(NotificationType.InventoryItemExpired);
        Register<AllianceInviteNotification>(NotificationType.AllianceInvite);
    }

    private void Register<T>(NotificationType key) where T : NotificationBase
    {
        // Assignment by key means a second registration for the same type replaces the first.
        this.typeToClass[key] = typeof(T);
    }

    public void Add(NotificationTO[] tosArray, NotificationPeriod period)
    {
        currentlyProcessing = true;

        // Sorts oldest first, in place in the caller's array. Math.Sign reduces the long
        // difference to -1, 0 or 1 for the int comparison; for example, timestamps 30, 10 and 20
        // are processed as 10, 20 and 30.
        Array.Sort(tosArray, delegate(NotificationTO a, NotificationTO b)
        {
            return Math.Sign(a.timestamp - b.timestamp);
        });

        foreach (NotificationTO to in tosArray)
        {
            Add(to, period);
        }

        currentlyProcessing = false;
    }

    public void Add(NotificationTO to, NotificationPeriod period)
    {
        // A seen id is skipped silently, so a notification that arrives in both a batch and a live
        // push is handled once.
        if (pastNotificationIds.Contains(to.id) == false)
        {
            if (Session.Instance.Profile == null)
            {
                if (period == NotificationPeriod.Live)
                {
                    preSyncLiveNotifications.Add(to);
                }
                else
                {
                    // A non-live notification without a profile is dropped with a warning, and its
                    // id is not recorded.
                    Logger.WarnCh("notification", "Notification added while profile is null. " + to.type + " " + to.id + " " + to.timestamp);
                }
            }
            else
            {
                // The id is recorded before creation, so an unmapped type still counts as seen and
                // is not retried.
                pastNotificationIds.Add(to.id);
                NotificationBase notificationBase = Create(to);
                if (notificationBase != null)
                {
                    // OnAdded runs before Added subscribers are told, so they see the stored
                    // period and its effects.
                    notificationBase.OnAdded(period);
                    if (Added != null)
                    {
                        Added.Invoke(notificationBase);
                    }
                }
            }
        }
    }

    public void FlushPreSyncLiveNotifications()
    {
        // While a profile exists Add never appends to this list, so enumerating it here is
        // undisturbed; ids seen in the meantime are skipped.
        if (preSyncLiveNotifications != null && Session.Instance.Profile != null)
        {
            foreach (var to in preSyncLiveNotifications)
            {
                Add(to, NotificationPeriod.Live);
            }
            preSyncLiveNotifications.Clear();
        }
    }

    public NotificationBase Create(NotificationTO to)
    {
        Type t = null;
        typeToClass.TryGetValue(to.type, out t);

        NotificationBase notification;
        if (t != null)
        {
            // Each registered class needs a public parameterless constructor for Activator.
            notification = (NotificationBase)Activator.CreateInstance(t);
        }
        else
        {
            notification = null; 
            Logger.WarnCh("comms", "Failed to find class mapping for ", to.type);
        }

        if (notification != null)
        {
            notification.Manager = this;
            notification.Profile = Session.Instance.Profile;
            notification.PopulateFromTo(to);
        }
            
        return notification;
    }

    public void RegisterSupersedable(NotificationBase notification)
    {
        if (!supersedables.Contains(notification))
            supersedables.Add(notification);
    }

    public void SupersedPastNotificationsOf(NotificationBase parent, Predicate<NotificationBase> matcher)
    {
        // Every registered notification is offered to the matcher, including ones already
        // superseded, which are then repointed to the new parent.
        for (int i = 0, imax = supersedables.Count; i < imax; i++)
        {
            var supersedable = supersedables[i];
            if (matcher(supersedable))
            {
                supersedable.SetSupersededBy(parent);
            }
        }
    }

    public bool IsCurrentlyProcessing()
    {
        return currentlyProcessing;
    }

}
