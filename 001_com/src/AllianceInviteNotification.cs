using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

/// <summary>
/// An invitation to join an alliance; it is shown as a chat in the recruitment inbox.
/// </summary>
public class AllianceInviteNotification : NotificationBase
{
    private ChatNotification chatItem;

    /// <summary>
    /// Invites are ignored from the alliance the player is already in, and all of them while the
    /// player has turned recruitment off.
    /// </summary>
    public static bool IgnoreInviteFromAlliance(AllianceTO alliance)
    {
        ChatSettingsTO settings = Session.Instance.Chat.settings;
        if (settings != null && !settings.allowRecruitment)
        {
            return true;
        }
        Alliance myAlliance = Session.Instance.MyAlliance;
        return myAlliance != null && alliance != null && myAlliance.Id == alliance.id;
    }

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        chatItem = ChatNotification.CreateAllianceInviteChat(notificationTo);
        chatItem.Manager = this.Manager;
        chatItem.Profile = this.Profile;
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
        chatItem.OnAdded(period);
    }
}
