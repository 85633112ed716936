/*
 * Notification preference kinds; no member has the value 10, because the member named
 * NotificationPrefUnused10 holds 11 and the last member holds 12.
 */
namespace com.torvinex.wolf.config
{
  public enum NotificationPref
  { // dest: null
    NotificationPrefUnknown = 0,

    DefenceNotification = 1,
    AllianceNotification = 2,
    OneToOneNotification = 3,
    PromotionNotification = 4,
    StonesNotification = 5,
    BuildingNotification = 6,
    WhisperChat = 7,

  	NotificationPrefUnused8 = 8,
  	NotificationPrefUnused9 = 9,
  	NotificationPrefUnused10 = 11,
  	NotificationPrefUnused11 = 12,
  } // enum NotificationPref
}
