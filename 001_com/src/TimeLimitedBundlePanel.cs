/*
 * Fills in one shop tile for a time-limited bundle: the portrait, the extra-percent badge and the
 * countdown. Clicking the portrait opens TimeLimitedBundleDialog with "shop" as traffic source and
 * the given dialog as its source. Update checks every frame whether server time has reached the
 * bundle's endTime and toggles ExpiredOverlay.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class TimeLimitedBundlePanel : MonoBehaviour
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

  private TimeLimitedBundle timeLimitedBundle;

  public void Setup(BaseDialog topDialog, TimeLimitedBundle limitedBundle)
  {
    timeLimitedBundle = limitedBundle;

    if (limitedBundle != null)
    {
      if (Portrait != null)
      {
        Portrait.SetTemplate(timeLimitedBundle);

        if (Portrait.Button != null)
        {
          Portrait.Button.ResetOnClick((ButtonSymbol a) =>
                                       {
                                         TimeLimitedBundleDialog.ShowPurchase(timeLimitedBundle, "shop", topDialog);
                                       });

        }
      }

      // The badge shows only for a positive extra percentage and is hidden otherwise.
      if (timeLimitedBundle.diamondPercentExtra > 0)
      {
        GameObjectUtils.SetActiveIfExists(SpecialPriceRoot, true);

        if (SpecialPriceLabel != null)
        {
          SpecialPriceLabel.text = Lang.Tran("extra-percent", new Dictionary<string, string>() {
            {"percent", timeLimitedBundle.diamondPercentExtra.ToString() }
          }, "+[percent]%");
        }
      }
      else
      {
        GameObjectUtils.SetActiveIfExists(SpecialPriceRoot, false);
      }



      if (this.Countdown != null)
      {
        this.Countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)(timeLimitedBundle.endTime)));
      }
      // Called once here so the overlay is correct before the first Update.
      UpdateExpiredOverlay();
    }
  }

  void Update()
  {
    UpdateExpiredOverlay();
  }

  private void UpdateExpiredOverlay()
  {
    // Until Setup assigns a bundle, the overlay is left as it is.
    if (timeLimitedBundle != null)
    {
      ulong now = (ulong)ServerTime.Instance.GetCurrentTimeLong();
      // Server time is compared directly with endTime, and equality counts as expired, so the
      // overlay appears at the exact end time.
      bool expired = (now >= timeLimitedBundle.endTime);

      GameObjectUtils.SetActiveIfExists(ExpiredOverlay, expired);
    }
  }
}
