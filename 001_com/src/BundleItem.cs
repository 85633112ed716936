/*
 * Renders one reward of a purchase bundle into a portrait, with a label for the total count. Setup
 * uses the normal portrait, stores the item and shows the tooltip button only for chest rewards.
 * SetupLarge swaps to the large portrait for premium currency rewards when one is assigned, and
 * otherwise uses the normal portrait. ShowGachaDetails reads the item stored by Setup and fires a
 * details event only when its reward is a chest.
 */
using UnityEngine;
using TorviNex.Lang;

using com.torvinex.wolf.config;
using com.torvinex.wolf.newsconfig;

using System.Collections.Generic;

public class BundleItem : MonoBehaviour
{
    // Global Properties
    [SerializeField] PortraitPanelSymbol Portrait;
    [SerializeField] UILabel XQuantity;
    [SerializeField] PortraitPanelSymbol LargePortrait;
    [SerializeField] GameObject tooltipButton;
    /// <summary>
    /// Set only by Setup, so ShowGachaDetails needs Setup to have run first.
    /// </summary>
    InAppPurchaseBundleItem shopItem;

    bool ShowTooltipButton {
        get { return tooltipButton.activeInHierarchy; }
        set { tooltipButton.SetActive( value ); }
    }

	public void Setup( InAppPurchaseBundleItem item, int quantity )
    {
        if (Portrait != null) {
            Portrait.SetTemplate( item.reward, quantity );
            PopulateQuantity( item.reward, quantity );
        }
        // Runs even when no portrait is assigned, so the tooltip state is still updated.
        ShowTooltipButton = ( item.reward as ChestReward ) != null;
        shopItem = item;
	}

    public void ShowGachaDetails() {
        ChestReward reward = shopItem.reward as ChestReward;
        bool canShowReward = reward != null;
        if( canShowReward )
        {
            Session.Instance.UiEvents.Fire( new OnShowGachaDetails( reward ) );
        }
    }

    // Use this when you want to show an item with a custom backdrop.
    public void SetupLarge( InAppPurchaseBundleItem item, int quantity )
    {
        // Uses the large view only for premium currency rewards and only when a large portrait
        // exists; otherwise the normal portrait branch runs.
        if( item.reward is CurrencyReward && ( (CurrencyReward)item.reward ).resource.type == ResourceType.Premium && LargePortrait != null )
        {
                GameObjectUtils.SetActiveIfExists( LargePortrait, true );
                GameObjectUtils.SetActiveIfExists( Portrait, false );
                LargePortrait.SetTemplate( item.reward, quantity );
                PopulateQuantity( item.reward, quantity );
        }
        else if( Portrait != null )
        {
            GameObjectUtils.SetActiveIfExists( LargePortrait, false );
            GameObjectUtils.SetActiveIfExists( Portrait, true );
            Portrait.SetTemplate( item.reward, quantity );
            PopulateQuantity( item.reward, quantity );
        }
    }

    private void PopulateQuantity( BaseReward reward, int quantity )
    {
        // Multiplies the bundle quantity by the reward's own quantity for the reward types that
        // carry one. For example, quantity 3 with a chest reward whose quantity is 5 gives 15.
        // Other reward types keep the passed quantity.
        if( reward is ChestReward ) {
            quantity *= ( (ChestReward)reward ).quantity;
        } else if( reward is CraftingResourceReward ) {
            quantity *= ( (CraftingResourceReward)reward ).quantity;
        } else if( reward is MaterialReward ) {
            quantity *= ( (MaterialReward)reward ).quantity;
        } else if( reward is EvolutionMaterialReward ) {
            quantity *= ( (EvolutionMaterialReward)reward ).quantity;
        } else if( reward is BattleBoosterReward ) {
            quantity *= ( (BattleBoosterReward)reward ).quantity;
        }

        // A total of exactly one passes null to the label. Otherwise the count, formatted by
        // StringUtils.AddCommasToNumber, fills the quantity placeholder of the translation, with
        // "[quantity]x" as the fallback text.
        PopulateUtil.Activate( XQuantity, quantity == 1 ? null : Lang.Tran("multiple-items", new Dictionary<string, string> {{"quantity", StringUtils.AddCommasToNumber(quantity)}}, "[quantity]x") );
    }
}
