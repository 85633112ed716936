/*
 * Stores a troop donation taken from the notification and, once the notification is added, applies
 * it to the local profile and to the matching troop request. With no donation data, nothing
 * changes.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

/// <summary>
/// A troop donated to an alliance member's request: the receiver gets the troop, and the request
/// shows the donation.
/// </summary>
public class AllianceTroopDonationNotification : NotificationBase
{
    private com.torvinex.wolf.commands.TroopDonationNotificationTO donationTo;

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.donationTo = notificationTo.troopDonation;
    }

    protected override void OnAddedNonHistoric(NotificationPeriod period)
    {
        base.OnAddedNonHistoric(period);
        if (donationTo == null || donationTo.donation == null)
        {
            return;
        }

        if (donationTo.targetClide == Profile.Clide)
        {
            Profile.DonatedTroops.AddReceivedTroop(donationTo.donation);
        }

        // The request is found by its requester being the donation's target, so a member who is
        // not the target still sees the troop on that request; AddDonation replaces that sender's
        // earlier donation.
        AllianceTroopDonationRequestNotification request = Profile.DonatedTroops.DonationRequests.Find(r => r.RequesterClide == donationTo.targetClide);
        if (request != null)
        {
            request.AddDonation(donationTo.donation);
        }
    }
}
