/*
 * Drives a battle-setup boost button that switches between an equipped view, an equip prompt and a
 * buy prompt. Refresh totals the units owned across all BattleSetupBoost stacks in the session
 * inventory. It then picks which root to show from that total and from the boost handed in through
 * BoostEqipped. The active-event check runs last and has the final say on the bar text. Start
 * hides the equipped root and calls Refresh once, and BoostEqipped stores the choice and refreshes
 * again.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;

public class BoostSelectorButton : MonoBehaviour
{
    [SerializeField] private RoosterSymbol rooster;
    [SerializeField] private GameObject boostEquippedRoot;
    [SerializeField] private GameObject boostAvailableToEquipRoot;
    [SerializeField] private GameObject boostAvailableToBuyRoot;

    [SerializeField] private UIScalingSprite boostButtonImage;
    [SerializeField] private Material boostButtonImageMaterial;

    [SerializeField] private UILabel boostEquippedName;
    [SerializeField] private UILabel boostEquippedDescription;

    [SerializeField] private UILabel boostBarText;
    [SerializeField] private GameObject boostBarTextRoot;

    private BaseBoost equippedBoost;

    private void Start()
    {
        boostEquippedRoot.SetActiveIfExists(false);
        Refresh();
    }

    public void Refresh()
    {
        // Sums Count over every stack, so stacks of 3 and 2 give 5; without a session the total
        // stays 0 and, with nothing equipped, the buy prompt shows.
        var roosterCount = 0;
        if (Session.Exists)
        {
            var ownedRoosters = Session.Instance.Profile.Inventory.FindOwnedBoosts(x=>x is BattleSetupBoost);
            ownedRoosters.ForEach(x => roosterCount += x.Count);
        }
        rooster.Refresh(roosterCount);

        // A stored boost wins over the inventory total: the equip and buy prompts are both hidden
        // even if the player owns none.
        if (equippedBoost != null)
        {
            boostEquippedRoot.SetActiveIfExists(true);
            boostAvailableToEquipRoot.SetActiveIfExists(false);
            boostAvailableToBuyRoot.SetActiveIfExists(false);
            boostBarTextRoot.SetActiveIfExists(true);
            
            if (boostButtonImage && equippedBoost != null)
            {
                var eqBoost = equippedBoost.GetScalingSprite();
                // Sprite, material and labels are only updated when the boost supplies a scaling
                // sprite; otherwise the equipped root keeps whatever it showed before.
                if (eqBoost != null)
                {
                    ResourceLoader.Instance.LoadInto(boostButtonImage, eqBoost);
                    boostButtonImage.ColoursAreRelativeUVs = true;
                    if (boostButtonImageMaterial != null)
                    {
                        UIUtils.ResetMaterial(boostButtonImage, boostButtonImageMaterial);
                    }
                    
                    boostEquippedName.Populate(Lang.Tran(equippedBoost.name));
                    boostEquippedDescription.Populate(Lang.Tran(equippedBoost.description));
                    // The event-boost block below runs afterwards and either replaces this text or
                    // hides its root.
                    boostBarText.Populate(Lang.Tran("boost-change-boost"));
                }
            }
        }
        else
        {
            boostAvailableToEquipRoot.SetActiveIfExists(roosterCount>0);
            boostAvailableToBuyRoot.SetActiveIfExists(roosterCount<=0);
            boostEquippedRoot.SetActiveIfExists(false);
        }
        
        // Runs after both branches, so this count alone decides the final visibility of the bar
        // text root.
        var eventBoostCount = GetNumOwnedEventBoosts();

        if (eventBoostCount > 0)
        {
            boostBarTextRoot.SetActiveIfExists(true);
            boostBarText.Populate(Lang.Tran("event-boosts-available", "Event Boosts Available"));
        }
        else
        {
            boostBarTextRoot.SetActiveIfExists(false);
        }
    }

    /// <summary>
    /// Counts owned stacks, not units, whose boost id is tied to the active event. Returns
    /// zero without a session, matching the Exists check used in Refresh.
    /// </summary>
    private int GetNumOwnedEventBoosts()
    {
        var eventBoostsCount = 0;
        if (!Session.Exists)
        {
            return eventBoostsCount;
        }
        
        var allOwnedBoosts = Session.Instance.Profile.Inventory.FindOwnedBoosts(x => x is BattleSetupBoost);
        var allEvenBoostIds = ResourceDropEventUtils.GetAllBattleBoostIdsRelatedToActiveEvent(TileWorld.Primary);

        for (int i = 0, len = allOwnedBoosts.Count; i < len; i++)
        {
            var boost = allOwnedBoosts[i];
            var isResourceBoost = allEvenBoostIds.Exists(x => x == boost.boost.id);
            if (isResourceBoost)
            {
                eventBoostsCount ++;
            }
        }
        
        return eventBoostsCount;
    }

    /// <summary>
    /// Passing null clears the stored boost, and the following Refresh goes back to the equip or
    /// buy prompt.
    /// </summary>
    public void BoostEqipped(BaseBoost boost)
    {
        equippedBoost = boost;
        Refresh();
    }
}
