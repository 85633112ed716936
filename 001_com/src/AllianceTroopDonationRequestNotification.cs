using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// An alliance member's request for troops for their portal, with the troops donated to it so
/// far. It is kept in the player's DonatedTroops (one per requester) and shown in alliance chat.
/// </summary>
public class AllianceTroopDonationRequestNotification : NotificationBase, IChatItem
{
    public enum DonatableStatus
    {
        CanDonate,
        Donated,
        Full,
        Cancelled,
        OwnRequest
    }

    private bool cancelled;

    public event Action DonationsChanged;

    public string RequesterClide { get; private set; }
    public string RequesterName { get; private set; }
    public int RequesterPortalLevel { get; private set; }
    public string RequesterComment { get; private set; }
    public PersonalFlag RequesterFlag { get; private set; }
    public TroopDonationTO[] Donations { get; private set; }
    /// <summary>
    /// Set once the player has looked at the request.
    /// </summary>
    public bool UserSeen { get; set; }

    /// <summary>
    /// Slots of the requester's portal level not taken by an unspent donation.
    /// </summary>
    public int FreeSlots
    {
        get
        {
            AlliancePortalTemplate portal = ConfigUtils.GetAlliancePortalLevel(RequesterPortalLevel);
            int slots = portal != null && portal.banner != null ? portal.banner.numTroopSlots : 0;
            return slots - Donations.Count(d => !d.spent);
        }
    }

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        var to = notificationTo.troopDonationRequest;
        RequesterClide = to.clide;
        RequesterName = to.playerName;
        RequesterPortalLevel = to.portalLevel;
        RequesterComment = to.comment;
        RequesterFlag = to.playerFlag;
        Donations = to.donations ?? new TroopDonationTO[0];
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
        Profile.DonatedTroops.AddRequest(this, period);
        Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true)
            .Add(this, period == NotificationPeriod.Historic || RequesterClide == Profile.Clide);
    }

    public DonatableStatus GetDonatableStatus()
    {
        if (cancelled)
        {
            return DonatableStatus.Cancelled;
        }
        string myClide = Session.Instance.Profile.Clide;
        if (RequesterClide == myClide)
        {
            return DonatableStatus.OwnRequest;
        }
        if (HasDonation(myClide))
        {
            return DonatableStatus.Donated;
        }
        return FreeSlots > 0 ? DonatableStatus.CanDonate : DonatableStatus.Full;
    }

    public bool HasDonation(string clide)
    {
        return Array.Exists(Donations, d => d.senderClide == clide);
    }

    /// <summary>
    /// Records the player's donation of the troop ahead of the server's reply.
    /// </summary>
    public void AddUserDonation(TroopDonationTemplate donateTroop)
    {
        UserProfile profile = Session.Instance.Profile;
        TroopDonationTO donation = new TroopDonationTO()
        {
            senderClide = profile.Clide,
            senderName = profile.Name,
            troopId = donateTroop.troop.id,
            senderFlag = profile.Info.Flag
        };
        AddDonation(donation);
    }

    /// <summary>
    /// Takes back the player's donation of the troop after the server refused it.
    /// </summary>
    public void CancelUserDonation(TroopDonationTemplate donateTroop)
    {
        string myClide = Session.Instance.Profile.Clide;
        List<TroopDonationTO> donations = new List<TroopDonationTO>(Donations);
        int index = donations.FindIndex(d => d.senderClide == myClide && d.troopId == donateTroop.troop.id);
        if (index >= 0)
        {
            donations.RemoveAt(index);
            Donations = donations.ToArray();
            OnDonationsChanged();
        }
    }

    /// <summary>
    /// Adds a donation made to this request, replacing the sender's earlier one.
    /// </summary>
    public void AddDonation(TroopDonationTO donation)
    {
        List<TroopDonationTO> donations = new List<TroopDonationTO>(Donations);
        donations.RemoveAll(d => d.senderClide == donation.senderClide);
        donations.Add(donation);
        Donations = donations.ToArray();
        OnDonationsChanged();
    }

    public void CancelRequest()
    {
        cancelled = true;
        OnDonationsChanged();
    }

    private void OnDonationsChanged()
    {
        if (DonationsChanged != null)
        {
            DonationsChanged();
        }
    }

    #region IChatItem Methods
    DateTime IChatItem.Timestamp
    {
        get { return Timestamp; }
    }

    String IChatItem.Id
    {
        get { return Id; }
    }

    public GameObject PopulateChatUi(SAPooledUITable table, int cellIndex)
    {
        // A request replaced by a newer one from the same player is not shown.
        if (SupersededBy != null)
            return new GameObject();

        var prefab = ResourceLoader.Instance.Load(Config.UIConfig.chatTroopRequest) as GameObject;
        if (prefab == null)
        {
            return null;
        }

        ChatAlliTroopRequestItem item = table.GetPooledInstance<ChatAlliTroopRequestItem>(prefab);
        item.Populate(this);
        return item.gameObject;
    }

    public string GetBasicText()
    {
        return Lang.Tran("chat-troop-requested", "playerName", RequesterName, "[playerName] requested troops.");
    }

    public bool CanUseBbCode()
    {
        return false;
    }
    #endregion
}
