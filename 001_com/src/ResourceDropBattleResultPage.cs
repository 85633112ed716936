/*
 * Fills a battle result page for a points event drop with the upper-cased localized event bonus
 * title and the amount. The amount uses the event's custom resource visual when one is configured
 * and found in config; otherwise it is shown as formatted resource text and the currency sprite is
 * hidden.
 */
using UnityEngine;

public class ResourceDropBattleResultPage : BattleResultInfo
{
    [SerializeField] private UILabel eventNameLabel = null;
    [SerializeField] private UISprite currencySprite = null;
    [SerializeField] private UILabel amountLabel = null;

    public void Setup(com.torvinex.wolf.liveconfig.PointsEvent dropEvent, int amount)
    {
        eventNameLabel.text = Lang.Tran("event-bonus", "event", Lang.Tran(dropEvent.eventName)).ToUpper();

        com.torvinex.wolf.config.ResourceVisual resourceVisual = null;
        if (!string.IsNullOrEmpty(dropEvent.customResourceVisual)) {
			resourceVisual = Config.Shared.GetResourceVisualById(dropEvent.customResourceVisual);
		}
        
        if (resourceVisual != null)
        {
            ResourceLoader.Instance.LoadInto(currencySprite, resourceVisual.image);
            amountLabel.text = StringUtils.AddCommasToNumber(amount) + " " + Lang.Tran(resourceVisual.name);
        }
        else
        {
            currencySprite.gameObject.SetActive(false);
            amountLabel.text = WolfLang.String(dropEvent.resourceType, amount);
        }
    }
}
