/*
 * Shows a localized promo code error, keyed either by the lowercase result name or by a fixed
 * network-failure key.
 */
using UnityEngine;

public class PromoCodeErrorDialog : BaseDialog
{
    [SerializeField] UILabel reason;

    public void Setup(com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult value)
    {
        reason.text = Lang.Tran("promocode-error-" + value.ToString().ToLower());
    }
    
    public void SetupNetworkFail()
    {
        reason.text = Lang.Tran("promocode-network-error");
    }
}
