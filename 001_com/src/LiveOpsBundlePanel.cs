/*
 * Renders a bundle tile in the shop with its portrait, an extra-percent badge and a countdown.
 * Clicking the portrait opens LiveOpsBundleDialog with traffic source "shop" and the given top
 * dialog as its source. Each frame the tile compares server time with the bundle's end time to
 * show or hide the expired overlay.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

public class LiveOpsBundlePanel : MonoBehaviour
{
    [SerializeField]
    private PortraitPanelSymbol Portrait;

    [SerializeField]
    private GameObject SpecialPriceRoot;
    
    [SerializeField]
    private UILabel SpecialPriceLabel;

    [SerializeField]
    private Countdown Countdown;

    [SerializeField]
    private GameObject ExpiredOverlay;

    [SerializeField]
    private GameObject DebugString;

    private LiveTimeLimitedBundle liveOpsBundle;
    
    public void Setup(BaseDialog topDialog, LiveTimeLimitedBundle bundle, string debugStateString)
    {
        liveOpsBundle = bundle;
        if (liveOpsBundle != null)
        {
            if (Portrait != null)
            {
                Portrait.SetTemplate(liveOpsBundle);
                if (Portrait.Button != null)
                {
                    // The handler captures the bundle and topDialog. Closing the opened dialog
                    // then refreshes topDialog if it is a ShopCategoryDialog.
                    Portrait.Button.ResetOnClick((a) =>
                    {
                        LiveOpsBundleDialog.ShowPurchase(liveOpsBundle, "shop", topDialog);
                    });
                }              
            }
            
            if(liveOpsBundle.diamondPercentExtra > 0)
            {
                GameObjectUtils.SetActiveIfExists(SpecialPriceRoot, true);
                
                if(SpecialPriceLabel != null)
                {
                    SpecialPriceLabel.text = Lang.Tran("extra-percent", new Dictionary<string, string>() { {"percent", liveOpsBundle.diamondPercentExtra.ToString()} }, "+[percent]%");
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(SpecialPriceRoot, false);
            }
            
            if( Countdown != null)
            {
                Countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)liveOpsBundle.endTime));
            }

            UpdateExpiredOverlay();
        }
    }

    /// <summary>
    /// Checking every frame makes the overlay appear once the end time passes, without calling
    /// Setup again. Before Setup the check does nothing.
    /// </summary>
    void Update()
    {
        UpdateExpiredOverlay();
    }

    private void UpdateExpiredOverlay()
    {
        if (liveOpsBundle != null)
        {
            long currentTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            // The server time is read in milliseconds and cast to ulong to compare with endTime.
            // Reaching the end time counts as expired.
            bool isExpired = (ulong)currentTime >= liveOpsBundle.endTime;
            GameObjectUtils.SetActiveIfExists(ExpiredOverlay, isExpired);
        }
    }
}
