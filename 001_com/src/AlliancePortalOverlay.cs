/*
 * Shows a text badge over the tracked alliance portal, rebuilt every frame from the current
 * profile's donated-troop state. While the building has no work in progress and the user has
 * portal slots, the badge picks one message in priority order: invite a troop request, announce
 * unseen donation requests, or report full slots. In every other case the badge node is hidden.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Linq;

public class AlliancePortalOverlay : CanvasBuildingOverlayUI
{
    [SerializeField] private GameObject node;
    [SerializeField] private UILabel label;

    protected override void Start()
    {
        base.Start();
        UpdateText();
    }
        
    /// <summary>
    /// Recomputed each frame rather than on events, so cooldown expiry and new donations appear
    /// without subscriptions.
    /// </summary>
    private void Update()
    {
        UpdateText();
    }

    protected override bool HideWhenWorkInProgress()
    {
        return true;
    }

    private void UpdateText()
    {
        string badgeText = null;
        if(TrackingEntity != null && TrackingEntity.Building!=null && !TrackingEntity.Building.WorkInProgress)
        {
            TimeSpan timeLeftForRequest = UserProfile.Current.DonatedTroops.GetRequestCoolDownLeft();

            //check if we already have the max user donations
            UserDonatedTroops DonatedTroops = UserProfile.Current.DonatedTroops;
            int donations = DonatedTroops.GetUserPortalSlotsCount();
            // Zero slots shows no badge. Example: with 3 slots and 2 unspent received troops, 2 >=
            // 3 is false, so a request can still be made once the cooldown is over.
            if (donations > 0)
            {
                // can't receive more donations when the unspent ones fill all slots
                bool maxDonationsReceived =  DonatedTroops.TroopsReceived.Count(x => !x.spent) >= donations;

                // Request for troops: we haven't maxed out donations yet and we are able to request troops
                if(!maxDonationsReceived && timeLeftForRequest.Ticks <= 0)
                {
                    // Requesting wins even when unseen requests exist, because it is checked
                    // first.
                    badgeText = Lang.Tran("alliportal-request");
                }
                // unseen donations
                else if (HasPendingDonationRequests())
                {
                    badgeText = Lang.Tran("alliportal-donate");
                }
                // Max donated
                else if (maxDonationsReceived)
                {
                    badgeText = Lang.Tran("alliportal-donatefull");
                }

            }
        }
        // The node is shown only when one of the branches above chose a text.
        if(badgeText != null)
        {
            label.text = badgeText;
            GameObjectUtils.SetActiveIfExists(node, true);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists (node, false);
        }
    }

    private bool HasPendingDonationRequests()
    {
        return UserProfile.Current.DonatedTroops.HasUnSeenDonatableRequestsCount();
    }

    public static AlliancePortalOverlay Create(TileEntity entity)
    {
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.alliancePortalOverlay);
        if(prefab && WorldView.Current)
        {
            AlliancePortalOverlay ui = WorldView.Current.AddOverlayUiPrefab<AlliancePortalOverlay>(prefab);
            if(ui!=null)
            {
                ui.Track(entity);
            }
            else
            {
                Logger.Error(LoggerTag.UI, "Not AlliancePortalOverlay.");
            }
            return ui;
        }
        return null;
    }
}
