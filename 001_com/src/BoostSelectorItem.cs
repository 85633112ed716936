/*
 * Fills one grid cell of the boost selector with a portrait, the owned count and a click handler,
 * and marks boosts that earn event currency. The grid calls Setup for each owned stack.
 * ShowSummonTroopDialog uses the boost Setup stored to open the detail view of the troop that
 * boost adds.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class BoostSelectorItem : MonoBehaviour
{
    [SerializeField] private ButtonSymbol Button;
    [SerializeField] private UILabel countLbl;
    [SerializeField] private PortraitPanelSymbol Portrait;
    [SerializeField] private UISprite Background;
    [SerializeField] private string[] RaritySpriteNames;

    public GameObject BonusEventMarker;
    public UISprite BonusEventSprite;
    public UILabel BonusEventLabel;

    private BaseBoost boost;

    public void Setup(OwnedBoost item, System.Action<BaseBoost> onBoostSelected)
    {
        if (Portrait)
        {
            Portrait.SetTemplate(item.boost, 1);
            // Stored only when a portrait exists; the event-marker lookup below and
            // ShowSummonTroopDialog both read this field.
            boost = item.boost;
        }

        countLbl.Populate("x" + StringUtils.AddCommasToNumber(item.Count));

        if (Button)
        {
            // Reports item.boost, the boost template, not the owned stack with its count.
            Button.ResetOnClick((sym) => onBoostSelected(item.boost));
        }

        if (BonusEventMarker != null)
        {
            // The out values give the event currency definition, whose custom visual supplies the
            // marker icon, and the bonus amount shown in the label.
            if (ResourceDropEventUtils.GetBattleBoostEventResourceBoost(TileWorld.Primary, boost, out var eventPointDefinition, out var onBoostBonusValue))
            {
                BonusEventMarker.gameObject.SetActive(true);
                
                if (BonusEventSprite != null)
                {
                    var resourceVisual = Config.Shared.GetResourceVisualById(eventPointDefinition.customResourceVisual);
                    if (resourceVisual != null)
                    {
                        ResourceLoader.Instance.LoadInto(BonusEventSprite, resourceVisual.icon, true);
                        BonusEventSprite.gameObject.SetActive(true);
                    }
                    else
                    {
                        BonusEventSprite.gameObject.SetActive(false);
                    }
                }
                
                BonusEventLabel.Populate(Lang.Tran("event-currency-bonus-amount", "amount", onBoostBonusValue.ToString()));
            }
            else
            {
                BonusEventMarker.gameObject.SetActive(false);
            }
        }
    }

    public void ShowSummonTroopDialog()
    {
        if (boost == null)
        {
            return;
        }
        
        // A direct cast, so a stored boost of any other type throws InvalidCastException here.
        var troop = Config.Shared.GetTroopById(((BattleSetupBoost)boost).extraSquad_id);
        // An unknown troop id opens no dialog.
        if (troop != null)
        {
            var dialog = TroopDetailDialog.Show();
            dialog.SetTemplate(troop, true); 
        }
    }
}
