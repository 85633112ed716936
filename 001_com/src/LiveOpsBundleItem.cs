/*
 * Displays one reward in a bundle: a portrait, a quantity label that is hidden for single items,
 * and a tooltip button shown only for chest rewards. Clicking the tooltip fires an event with the
 * chest's details. GetQuantityFromBaseReward supplies quantities for rewards the dialog does not
 * merge.
 */
using UnityEngine;
using Wolf;
using com.torvinex.wolf.config;

public class LiveOpsBundleItem : MonoBehaviour
{
    [SerializeField]
    private PortraitPanelSymbol Portrait;

    [SerializeField]
    private UILabel XQuantity;

    [SerializeField]
    private GameObject tooltipButton;

    BaseReward baseReward;

    /// <summary>
    /// The getter reads activeInHierarchy, so it reports false while a parent is inactive even
    /// after being set to true.
    /// </summary>
    private bool ShowTooltipButton { get{ return tooltipButton.activeInHierarchy; } set { tooltipButton.SetActive(value); } }

    /// <summary>
    /// The quantity label is only updated when a portrait is assigned. The tooltip button is set
    /// either way.
    /// </summary>
    public void Setup(BaseReward reward, int quantity)
    {
        baseReward = reward;
        if (Portrait != null)
        {
            Portrait.SetTemplate(reward, quantity);
            PopulateQuantity(reward, quantity);
        }

        ChestReward chestReward = reward as ChestReward;
        ShowTooltipButton = (chestReward != null);
    }

    /// <summary>
    /// Does nothing unless the stored reward is a chest.
    /// </summary>
    public void ShowGachaDetails( )
    {
        ChestReward chestReward = baseReward as ChestReward;
        if ( chestReward != null)
        {
            Session.Instance.UiEvents.Fire(new OnShowGachaDetails(chestReward));
        }
    }

    /// <summary>
    /// Returns 0 for null, the reward's own quantity for the five listed types, and 1 for any other
    /// reward.
    /// </summary>
    public static int GetQuantityFromBaseReward(BaseReward reward)
    {
        int quantity = 0;
        if (reward != null)
        {
            quantity = 1;

            if (reward is ChestReward)
            {
                quantity = ((ChestReward)reward).quantity;
            }
            else if (reward is CraftingResourceReward)
            {
                quantity = ((CraftingResourceReward)reward).quantity;
            }
            else if (reward is MaterialReward)
            {
                quantity = ((MaterialReward)reward).quantity;
            }
            else if (reward is EvolutionMaterialReward)
            {
                quantity = ((EvolutionMaterialReward)reward).quantity;
            }
            else if (reward is BattleBoosterReward)
            {
                quantity = ((BattleBoosterReward)reward).quantity;
            }
        }

        return quantity;
    }

    /// <summary>
    /// Shows the portrait for a purchase bundle item and leaves the tooltip button untouched.
    /// </summary>
    public void SetupLarge(InAppPurchaseBundleItem item, int quantity)
    {
        if (Portrait != null)
        {
            GameObjectUtils.SetActiveIfExists(Portrait, true);
            Portrait.SetTemplate(item.reward, quantity);
            PopulateQuantity(item.reward, quantity);
        }
    }

    /// <summary>
    /// A quantity of exactly 1 passes null, which hides the label. Other quantities are formatted
    /// with StringUtils.AddCommasToNumber into the translated text, with "[quantity]x" as the
    /// fallback.
    /// </summary>
    private void PopulateQuantity(BaseReward reward, int quantity)
    {
        string text = Lang.Tran("multiple-items", new System.Collections.Generic.Dictionary<string, string>() {{ "quantity", StringUtils.AddCommasToNumber(quantity)}}, "[quantity]x");
        PopulateUtil.Activate(XQuantity, (quantity == 1) ? null : text);
    }
}
