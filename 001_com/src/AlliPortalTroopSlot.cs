/*
 * Shows one portal troop slot in one of five visual states by toggling child objects, filling the
 * donation state either from a single donation or from a troop and a count. Callers choose the
 * state for each slot, and each setter turns on its state's object and hides the rest through
 * SetIndex.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Alliance Portal troop slot states:
/// Donation
/// Empty
/// Locked (Due to not having high enough level of portal)
/// Next unlock
/// Waiting
/// </summary>
public class AlliPortalTroopSlot : MonoBehaviour, Symbolic
{
    /// <summary>
    /// Indexed by state: 0 donation, 1 empty, 2 locked, 3 next unlock, 4 waiting; entries may be
    /// null.
    /// </summary>
    public List<GameObject> InternalStates;
    public UIScalingSprite InternalSprite;
    public UILabel InternalCount;
    public UILabel InternalLockedLbl;
    public CustomTextTooltipAnchor InternalTooltipAnchor;

    public void SetDonation(TroopDonationTO donation)
    { 
        if (donation == null)
        {
            SetEmpty();
            return;
        }
        
        SetIndex(0);
        // The count label belongs to the counted mode, so it is hidden for a single donation.
        GameObjectUtils.SetActiveIfExists(InternalCount, false);
        
        var troopTemplate = Config.Shared.GetTroopById(donation.troopId);
        if (InternalSprite)
        {
            // Cleared first so a slot that showed a spent troop earlier does not stay gray.
            UIUtils.CleanGrayscale(InternalSprite);
            if (troopTemplate != null)
            {
                ResourceLoader.Instance.LoadInto(InternalSprite, troopTemplate.portrait, true);
                if (donation.spent) 
                {
                    UIUtils.Grayscale(InternalSprite);
                }
            }
        }
        
        if (InternalTooltipAnchor)
        {
            // The tooltip level is left empty when no troop was found for the id.
            var ctx = new Dictionary<string, string>
            {
                { "troop", EntityConfigUtils.GetName(troopTemplate) },
                { "level", troopTemplate != null ? StringUtils.AddCommasToNumber(troopTemplate.level) : string.Empty},
                { "sender", donation.senderName },
            };
            // Spent donations use their own key and fallback text, which adds that the troop was
            // spent in battle.
            var descKey = donation.spent ? "alliportal-donatetooltip-sepnt" : "alliportal-donatetooltip-desc";
            var descValue = donation.spent ? "Donated by [sender].\nTroop already spent in battle." : "Donated by [sender]";
            var desc = Lang.Tran(descKey, ctx,  descValue);
            
            InternalTooltipAnchor.Set(Lang.Tran("alliportal-donatetooltip-title", ctx, "[troop] (Level [level])"), desc);
        }
    }

    /// <summary>
    /// A null troop falls back to the empty state, as a null donation does in SetDonation.
    /// </summary>
    public void SetDonationWithCount(TroopTemplate troop, int count)
    {
        if (troop == null)
        {
            SetEmpty();
            return;
        }
        
        SetIndex(0);
        if (InternalSprite)
        {
            ResourceLoader.Instance.LoadInto(InternalSprite, troop.portrait, true);            
        }
        GameObjectUtils.SetActiveIfExists(InternalCount, true);
        if (InternalCount)
        {
            InternalCount.text = StringUtils.AddCommasToNumber(count);
        }
        if (InternalTooltipAnchor)
        {
            var ctx = new Dictionary<string, string>
            {
                { "troop", EntityConfigUtils.GetName(troop) },
                { "level", StringUtils.AddCommasToNumber(troop.level)}
            };
            // The description stays empty here, since one count can cover donations from several
            // senders.
            InternalTooltipAnchor.Set(Lang.Tran("alliportal-donatetooltip-title", ctx, "[troop] (Level [level])"), string.Empty);
        }
    }
    
    public void SetEmpty()
    {
        SetIndex(1);
    }

    /// <summary>
    /// dueToAlliance chooses the portal project upgrade text over the own-portal upgrade text.
    /// </summary>
    public void SetLocked(bool dueToAlliance)
    {
        SetIndex(2);
        if (InternalLockedLbl)
        {
            if (dueToAlliance)
            {
                InternalLockedLbl.text = Lang.Tran("alliportal-lockedprj", "Upgrade Portal Project to Unlock");
            }
            else
            {
                InternalLockedLbl.text = Lang.Tran("alliportal-lockedself", "Upgrade Portal to Unlock");
            }
                
        }
    }

    public void SetNextUnLock()
    {
        SetIndex(3);
    }
    
    public void SetWaiting()
    {
        SetIndex(4);
    }

    private void SetIndex(int index)
    {
        // Every non-null state is set, so only the one at index is active; an index at or past the
        // list count leaves all hidden.
        for (int i = InternalStates.Count - 1; i >= 0; i--)
        {
            var state = InternalStates[i];
            if (state)
            {
                state.SetActive(index == i);                
            }
        }
    }
}
