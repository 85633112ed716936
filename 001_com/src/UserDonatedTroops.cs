/*
 * Tracks troops donated to the player by alliance members, the alliance's open donation requests,
 * and the time of the player's last request. It follows alliance membership through the profile's
 * AllianceMembershipChanged event and drops received troops when the player leaves or switches
 * alliance. Portal checks combine the alliance's perk-granted portal level with the player's own
 * built portal to give a slot count and error messages. Listeners learn of changes through
 * TroopsReceivedChanged and DonationRequestAdded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class UserDonatedTroops : PlayerComponent {

    public List<TroopDonationTO> TroopsReceived { get; private set; }
    public List<AllianceTroopDonationRequestNotification> DonationRequests { get; private set; }
    /// <summary>
    /// Saved and restored through the profile's lastTroopRequestTime, and used by
    /// GetRequestCoolDownLeft as the start of the cooldown.
    /// </summary>
    public DateTime LastRequestTime;

    /// <summary>
    /// A plain delegate field, raised after TroopsReceived is replaced, extended, spent from or
    /// cleared.
    /// </summary>
    public Action TroopsReceivedChanged;
    public event Action<AllianceTroopDonationRequestNotification> DonationRequestAdded;

    public UserDonatedTroops()
    {
        TroopsReceived = new List<TroopDonationTO>();
        DonationRequests = new List<AllianceTroopDonationRequestNotification>();
    }

    /// <summary>
    /// Last alliance seen by HandleAllianceMembershipChanged, compared with the profile's alliance
    /// to detect a real change.
    /// </summary>
    private Alliance alliance;

    /// <summary>
    /// Subscribes to membership changes, then runs the handler once right away so the stored
    /// alliance matches the profile from the start.
    /// </summary>
    public override void SetParent(PlayerProfile profile)
    {
        base.SetParent(profile);
        profile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
        HandleAllianceMembershipChanged();
    }

    private void HandleAllianceMembershipChanged()
    {
        // Received troops are cleared only when leaving a previous alliance. For example, null to
        // A keeps the list, while A to B or A to null clears it.
        if (this.Profile.Alliance != this.alliance)
        {
            Alliance oldAlliance = this.alliance;
            this.alliance = this.Profile.Alliance;

            if (oldAlliance != null)
            {
                this.TroopsReceived.Clear();
                if (this.TroopsReceivedChanged != null)
                {
                    this.TroopsReceivedChanged();
                }
            }
        } 
    }

    public override void PopulateFromTO(PlayerTO to)
    {
        base.PopulateFromTO(to);

        // The time is saved in milliseconds and read back as milliseconds.
        LastRequestTime = DateUtils.UnixTimeStampToDateTime(to.profile.lastTroopRequestTime);

        // Loaded troops replace the current list rather than merging with it.
        TroopsReceived.Clear();
        TroopsReceived.AddRange(to.donatedTroops);
        
        if (TroopsReceivedChanged != null)
        {
            TroopsReceivedChanged();
        }
    }

    public override void PopulateToTO(PlayerTO to)
    {
        base.PopulateToTO(to);
        to.profile.lastTroopRequestTime = DateUtils.DateTimeToUnixMSTimestamp(LastRequestTime);

        // Cleared first, so each save replaces the donated troops array.
        ArrayUtils.ClearArray(ref to.donatedTroops);
        ArrayUtils.AddToArray(ref to.donatedTroops, TroopsReceived);
    }

    public TimeSpan GetRequestCoolDownLeft()
    {
        // Remaining time is the last request time plus the cooldown, minus server time, clamped at
        // zero. For example, a 600 second cooldown and a request 450 seconds ago leave 150
        // seconds.
        TimeSpan remainingCooldown = LastRequestTime.AddSeconds(TroopDonationReqCooldownSeconds) - Wolf.BasicServerTime.Instance.GetCurrentTime();
        return remainingCooldown.Ticks > 0 ? remainingCooldown : TimeSpan.Zero;
    }

    public void MarkAllAsSeen()
    {
        DonationRequests.ForEach(r => r.UserSeen = true);
    }
    public Resource CostToSkip
    {
        get { return Config.Globals.troopDonationReqSkipPrice; }
    }

    public uint TroopDonationReqCooldownSeconds
    {
        get { return Config.Globals.troopDonationReqCooldownSeconds; }
    }

    public void AddReceivedTroop(TroopDonationTO donation)
    {
        // Keeps at most one entry per sender: a new donation from the same sender replaces the
        // older one.
        TroopsReceived.RemoveAll(r => r.senderClide == donation.senderClide);
        TroopsReceived.Add(donation);
        
        if (TroopsReceivedChanged != null)
        {
            TroopsReceivedChanged();
        }
    }

    /// <summary>
    /// Marks each donation spent in three places: on the passed object, on the received entry with
    /// the same sender and troop id, and on the matching entry of the player's own request if one
    /// exists.
    /// </summary>
    public void SpendReceivedTroop(List<TroopDonationTO> donations)
    {
        AllianceTroopDonationRequestNotification userRequest = FindRequestFromUser();
        
        foreach (var donation in donations)
        {
            donation.spent = true;
            TroopDonationTO receivedTroop = TroopsReceived.Find(r => r.senderClide == donation.senderClide && r.troopId == donation.troopId);
            if (receivedTroop != null)
            {
                receivedTroop.spent = true;
            }

            if (userRequest != null)
            {
                TroopDonationTO donationTO = Array.Find(userRequest.Donations, r => r.senderClide == donation.senderClide && r.troopId == donation.troopId);
                if (donationTO != null)
                {
                    donationTO.spent = true;
                }
            }
        }
        
        if (TroopsReceivedChanged != null)
        {
            TroopsReceivedChanged();
        }
    }

    public void ClearRequests()
    {
        DonationRequests.Clear();
    }

    /// <summary>
    /// Returns the first blocking reason in order: no alliance portal level, portal still being
    /// built, portal upgrading. Null means a request may be made.
    /// </summary>
    public string GetRequestErrorMessage()
    {
        if (GetAlliancePortalLevel() <= 0)
        {
            return Lang.Tran("alliportal-noportalprj", "Your Kingdom need the Kingdom Portal project.");
        }

        // A missing EntitiesOwner or portal passes both construction checks here.
        TileEntity portal = Profile.EntitiesOwner != null ? Profile.EntitiesOwner.AlliancePortal : null;
        if (portal != null && portal.Building.BeingBuilt)
        {
            return Lang.Tran("alliportal-noportal", "You need to build a Kingdom Portal.");
        }

        if (portal != null && portal.Building.WorkInProgress)
        {
            return Lang.Tran("alliportal-portalbusy", "You need to finish upgrading your Kingdom Portal.");
        }

        return null;
    }

    /// <summary>
    /// The usable level is the lower of the alliance cap and the player's portal level. For
    /// example, an alliance cap of 3 and a level 2 portal give 2.
    /// </summary>
    public int GetUserPortalLevelAllowance()
    {
        return Math.Min(GetAlliancePortalLevel(), GetUserPortalLevel());
    }

    public int GetAlliancePortalLevel()
    {
        // The perk value defaults to 0, which makes GetRequestErrorMessage report no portal. With
        // mocked comms, a zero becomes 2.
        int allianceMaxPortalLevel = (int) Profile.Perks.GetModifierValue(PerkModifierType.AllianceMaxPortalLevel, 0);
        if (allianceMaxPortalLevel == 0)
        {
            if (DeviceSettings.MockedComms)
            {
                allianceMaxPortalLevel = 2;
            }
        }
        return allianceMaxPortalLevel;
    }

    public int GetUserPortalLevel()
    {
        TileEntity portal = Profile.EntitiesOwner.AlliancePortal;
        // A portal still under construction counts as level 0.
        return portal != null && !portal.Building.BeingBuilt ? portal.Template.level : 0;
    }

    public AlliancePortalTemplate GetUserPortalTemplate()
    {
        return ConfigUtils.GetAlliancePortalLevel(GetUserPortalLevelAllowance());
    }

    public List<TroopDonationTO> GetUnSpentReceivedTroops()
    {
        return TroopsReceived.FindAll(t => !t.spent);
    }

    public int GetUserPortalSlotsCount()
    {
        int level = GetUserPortalLevelAllowance();
        AlliancePortalTemplate portalLevelTemplate = ConfigUtils.GetAlliancePortalLevel(level);
        return portalLevelTemplate != null && portalLevelTemplate.banner != null ? portalLevelTemplate.banner.numTroopSlots : 0;
    }

    /// <summary>
    /// Full when unspent received troops reach or exceed the slot count, so with 0 slots the portal
    /// is always full.
    /// </summary>
    public bool IsUserPortalFull()
    {
        int maxSlotsForPortalLevel = GetUserPortalSlotsCount();
        int currentDonation = TroopsReceived.Count(d => d.spent == false);
        return currentDonation >= maxSlotsForPortalLevel;
    }

    public AllianceTroopDonationRequestNotification FindRequestFromUser()
    {
        string localClide = Profile.Clide;
        return DonationRequests.Find(r => r.RequesterClide == localClide);
    }

    /// <summary>
    /// Returns true if at least one unseen request currently has CanDonate status.
    /// </summary>
    public bool HasUnSeenDonatableRequestsCount()
    {
        return DonationRequests.Exists(
                r => !r.UserSeen && r.GetDonatableStatus() == AllianceTroopDonationRequestNotification.DonatableStatus.CanDonate);
    }

    public int GetUnSeenDonatableRequestsCount()
    {
        return DonationRequests.Count(
                r => !r.UserSeen && r.GetDonatableStatus() == AllianceTroopDonationRequestNotification.DonatableStatus.CanDonate);
    }
    /// <summary>
    /// Keeps one request per requester. A newer request replaces the stored one after marking it
    /// superseded; an older one is logged and ignored. An equal timestamp counts as newer.
    /// </summary>
    public void AddRequest(AllianceTroopDonationRequestNotification request, NotificationPeriod period)
    {
        string requestorClide = request.RequesterClide;

        AllianceTroopDonationRequestNotification existingRequest = DonationRequests.Find(r => r.RequesterClide == requestorClide);
        if(existingRequest!=null)
        {
            if (existingRequest.Timestamp > request.Timestamp)
            {
                Logger.Warn("AllianceTroopDonationRequestNotification Tried to add an older notification... ignored");
                //tried to add an older notification, ignore it
            }
            else 
            {
                existingRequest.SetSupersededBy(request);
                DonationRequests.Remove(existingRequest);
                DonationRequests.Add(request);
                if(DonationRequestAdded!=null) DonationRequestAdded(request);
            }
        }
        else
        {
            DonationRequests.Add(request);
            if(DonationRequestAdded!=null) DonationRequestAdded(request);
        }

        // At sync, the player's own request also replaces the received troop list with its
        // donations.
        if(period == NotificationPeriod.AtSync && request.RequesterClide == Profile.Clide)
        {
            TroopsReceived.Clear();
            TroopsReceived.AddRange(request.Donations);
            if (TroopsReceivedChanged != null)
            {
                TroopsReceivedChanged();
            }            
        }
    }

    /// <summary>
    /// Cancels every stored request from that requester but leaves them in the list.
    /// </summary>
    public void CancelRequest(string requestorClide)
    {
        DonationRequests.ForEach(notification =>
        {
            if (notification.RequesterClide == requestorClide)
            {
                notification.CancelRequest();                
            }
        });
    }

}
