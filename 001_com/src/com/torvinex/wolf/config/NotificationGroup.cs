/*
 * Notification groups 0 to 21, with no member for 8. AlchemyFinished (17) sits at a different
 * indent but belongs to the same enum. NotificationGroupUnknown is zero and is therefore the
 * default.
 */
namespace com.torvinex.wolf.config
{
  public enum NotificationGroup
  { // dest: null
    NotificationGroupUnknown = 0,
    DefenceWon = 1,
    DefenceLost = 2,
    ChatNotification = 3,
    WarStarted = 4,
    LocalBuildingComplete = 5,
    LocalUpgradeComplete = 6,
    LocalStonesFull = 7,
    LocalRaidComplete = 9,
    LocalRemindInMins = 10,
    LocalRemindAtTime = 11,
    VipInvite = 12,
    RewardReceived = 13,
    LocalDailyCampaign = 14,
    LocalNotificationTimeLimitedBundle = 15,
    LocalShieldExpireSoon = 16,
	AlchemyFinished = 17,
    RewardSubscription = 18,
    NotificationGroupUnused19 = 19,
    NotificationGroupUnused20 = 20,
    NotificationGroupUnused21 = 21
  } // enum NotificationGroup
}
