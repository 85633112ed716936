/*
 * Adapts a piece of the player's titan gear to the inventory grid. Populate draws the gear
 * portrait, always shows the rarity frame and the normal layout, and, when a session profile
 * exists, shows the icon of the titan wearing the gear. Use either offers to unequip the gear from
 * its titan, if that titan allows gear changes, or opens the titan browser with eligible targets.
 * Selling is allowed only for unequipped gear that has a sell price.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class TitanGearInventoryItem : BaseInventoryItem
{
    private TitanGearTO gearTO;
    private PlayerProfile profile;

    public TitanGearInventoryItem(PlayerProfile profile, TitanGearTO gear, int sectionIndex, int cellIndex, int rowIndex) : base(sectionIndex, cellIndex, rowIndex)
    {
        this.profile = profile;
        this.gearTO = gear;
    }

    public override void Populate(PortraitPanelSymbol portrait)
    {
        if (portrait != null && gearTO != null)
        {
            portrait.SetTemplate(gearTO);
        }
    }

    public override void Populate(InventoryCell uiCell)
    {
        if (gearTO != null && gearTO.GearTemplate() != null)
        {
            uiCell.portrait.SetTemplate(gearTO, false);

        }
        uiCell.item = this;
        uiCell.rarityRoot.SetActiveIfExists(true);

        if (uiCell.duplicateNameSourceLabel != null)
        {
            PopulateUtil.Populate(uiCell.duplicateNameLabel, uiCell.duplicateNameSourceLabel.text);
        }

        uiCell.timedNode.SetActiveIfExists(false);
        uiCell.timedEvoNode.SetActiveIfExists(false);
        uiCell.normalNode.SetActiveIfExists(true);
        uiCell.noItemContainer.SetActiveIfExists(false);
        uiCell.itemContainer.SetActiveIfExists(true);

        if (Session.HasProfile)
        {
            PopulateTitanEquipped(Session.Instance.Profile, uiCell.titanGearEquippedTitan);
        }
        else
        {
            uiCell.titanGearEquippedTitan.SetActiveIfExists(false);
        }

        uiCell.UpdateSelection();
    }

    /// <summary>
    /// Gear has no consume action, so this does nothing.
    /// </summary>
    public override void Consume()
    {
    }

    public override void Use()
    {
        if (IsEquipped())
        {
            // If no wearing titan id is found, Use stops without showing any dialog.
            string titanId = profile.TitanGear.GetTitanGearIsEquipped(gearTO);
            if (titanId == null)
            {
                return;
            }

            if (TitanGear.CanChangeGearOnAncient(titanId))
            {
                TitanGearDialog.Show(titanId, gearTO, TitanGearDialog.ShowAction.UNEQUIP);
            }
            else
            {
                TitanGearDialog.ShowCannotChangeGearOnAncient(titanId);
            }
        }
        else
        {
            // The browser receives every titan that can take the gear, the subset with free slots,
            // and a reason for each titan that cannot take it.
            List<TitanTemplate> equipTargets = profile.TitanGear.GetTitansGearCanBeEquippedTo(gearTO.GearTemplate());
            List<TitanTemplate> filteredTargets = profile.TitanGear.GetTitansGearCanBeEquippedToHaveSlotsLeft(gearTO.GearTemplate());
            Dictionary<string, string> disabledReasonsById = profile.TitanGear.GetInvalidReasonStringsCannotBeEquipped(gearTO.GearTemplate());
            BattleSetupBrowseTitanPanel.ShowForTitanGear(equipTargets, filteredTargets, disabledReasonsById, gearTO);
            TitanGearDialog.ShowTitanGearTutorialSlideIfNotShownBefore();
        }
    }

    /// <summary>
    /// Count is the remaining uses, or 0 when there is no gear record.
    /// </summary>
    public override int Count()
    {
        return this.gearTO != null ? this.gearTO.usesLeft : 0;
    }

    public override string GetUseButtonStringId()
    {
        return IsEquipped() ? Lang.Tran("titan-gear-unequip") : Lang.Tran("titan-gear-equip");
    }

    /// <summary>
    /// Equipped gear cannot be sold, and DoSell repeats this check before selling.
    /// </summary>
    public bool CanSell()
    {
        return gearTO != null && GetSellCost() != null && !IsEquipped();
    }

    public Resource GetSellCost()
    {
        // Returns the template's sell price, or null when there is no gear or no price.
        return (this.gearTO == null || this.gearTO.GearTemplate().sellPrice == null) ? null : this.gearTO.GearTemplate().sellPrice;
    }

    public void DoSell()
    {
        if (CanSell())
        {
            profile.TitanGear.SellGear(gearTO);
        }
    }

    /// <summary>
    /// Shows the titan display only when the feature flag is on, all inputs are present, and the
    /// gear is worn by a titan found in config. It tries the small icon first and falls back to
    /// loading the portrait sprite. In every other case the display is hidden.
    /// </summary>
    public void PopulateTitanEquipped(PlayerProfile profile, UIScalingSprite titanDisplay)
    {
        if (TitanGear.IsFeatureFlagEnabled() && profile != null && titanDisplay != null && gearTO != null)
        {
            string titanId = profile.TitanGear.GetTitanGearIsEquipped(gearTO);
            TitanTemplate titan = (titanId == null) ? null : Config.Shared.GetTitanById(titanId);
            if (titan != null)
            {
                bool loaded = titan.LoadSmallIconInto(titanDisplay);
                if (!loaded)
                {
                    ScalingSprite portraitScalingSprite = titan.GetPortraitScalingSprite();

                    ResourceLoader.Instance.LoadInto(titanDisplay, portraitScalingSprite);
                }

                titanDisplay.gameObject.SetActiveIfExists(true);
                return;
            }
        }

        if (titanDisplay != null)
        {
            titanDisplay.gameObject.SetActiveIfExists(false);
        }
    }

    /// <summary>
    /// Also false when there is no gear record.
    /// </summary>
    private bool IsEquipped()
    {
        return this.gearTO != null && profile.TitanGear.IsGearEquipped(this.gearTO);
    }
}
