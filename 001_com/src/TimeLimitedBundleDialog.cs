/*
 * Shows the purchase dialog for one time-limited bundle. ShowPurchase loads the configured prefab,
 * adds it through RootUI, stores the traffic source and the opening dialog, and then calls Setup.
 * Setup fills in item tiles, title, description, art, price, the extra-percent badge and the
 * countdown. The buy button starts a purchase coroutine on the Session instance. From Awake until
 * OnDestroy the dialog listens to WolfIAP.PurchaseConsumed, counts the purchase, and closes when
 * the SKU matches; closing asks an opening ShopCategoryDialog to refresh.
 */
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class TimeLimitedBundleDialog : BaseDialog
{
  public static void ShowPurchase(TimeLimitedBundle timeLimitedBundle, string trafficSource, BaseDialog sourceDialog)
  {
    GameObject p = ResourceLoader.Instance.Load(Config.Shared.uiConfig.liveOpsBundleDialog) as GameObject;
    if (p != null)
    {
      TimeLimitedBundleDialog dialog = RootUI.AddDialogPrefab<TimeLimitedBundleDialog>(p);
      // These fields are set before Setup; the buy button and AddTrackingParameters read
      // trafficSource later from the field.
      dialog.trafficSource = trafficSource;
      dialog.sourceDialog = sourceDialog;
      dialog.Setup(timeLimitedBundle);
    }
    else
    {
      Logger.Info("Config.Shared.uiConfig.timeLimitedBundleDialog is not available");
    }
  }

  private string trafficSource;

  [SerializeField]
  private float ItemSpacing = 16;

  [SerializeField]
  private GameObject itemPrefab = null;

  [SerializeField]
  private Countdown countdown = null;

  [SerializeField]
  private UILabel titleLabel = null;

  [SerializeField]
  private UILabel descriptionLabel = null;

  [SerializeField]
  private ButtonSymbol BuyButton = null;

  [SerializeField]
  private GameObject SpecialPriceRoot = null;

  [SerializeField]
  private UILabel SpecialPriceLabel = null;

  [SerializeField]
  private UIWidget ItemWidget = null;

  [SerializeField]
  private UIScalingSprite ScalingSprite = null;

  private TimeLimitedBundle timeLimitedBundle;
  private BaseDialog sourceDialog;

  void Awake()
  {
    // Subscribed for the dialog's whole lifetime and removed in OnDestroy, so a destroyed dialog
    // receives no more purchase events.
    WolfIAP.PurchaseConsumed += HandlePurchaseConsumed;
  }

  void OnDestroy()
  {
    WolfIAP.PurchaseConsumed -= HandlePurchaseConsumed;
  }

  void HandlePurchaseConsumed(string skuId)
  {
    if (timeLimitedBundle != null && timeLimitedBundle.bundle != null)
    {
      // The stat is incremented for every consumed purchase while the dialog is open, before the
      // SKU check; a bundle with id "spring" increments "buy-timed-bundle-spring".
      string stat = "buy-timed-bundle-" + timeLimitedBundle.id; // as LiveConfigHandle.GetLiveOpsBundleStatName names it
   
      Session.Instance.Profile.Stats.AddStat(stat, 1);
      InAppPurchaseBundle bundle = Config.Shared.GetInAppPurchaseBundleById(timeLimitedBundle.bundle);
      //Should be true, but to be sure about sku for this bundle, check here
      if (bundle.sku_id == skuId)
      {
        // The dialog closes only when the consumed SKU belongs to this bundle.
        Close();
      }
    }

  }

  public override void Close()
  {
    // The opening shop dialog is told to refresh so its tiles reflect the purchase.
    if (sourceDialog != null && (sourceDialog is ShopCategoryDialog))
    {
      (sourceDialog as ShopCategoryDialog).NeedRefresh();
    }

    base.Close();
  }

  private void UpdateBundleItemPositions()
  {
    if (ItemWidget != null)
    {
      // Items are centred in a row. Example: widths 100, 120 and 80 with spacing 16 give a total
      // of 332 and a start of -166. The centres land at -116, 10 and 126, so the row ends at 166.
      float totalItemWidth = 0;
      int itemCount = ItemWidget.transform.childCount;
      foreach (Transform child in ItemWidget.transform)
      {
        //top layer children guaranteed to be BundleItems, other layers may not be depending on ShopConfigV2.BundleItem usage
        totalItemWidth += NGUIMath.CalculateRelativeWidgetBounds(child).size.x;
      }
      float totalWidthIncludingSpacing = totalItemWidth + (itemCount - 1) * ItemSpacing;
      float currentPosition = -totalWidthIncludingSpacing * 0.5f;

      foreach (Transform child in ItemWidget.transform)
      {
        Bounds worldBounds = NGUIMath.CalculateRelativeWidgetBounds(child);
        // Each child is placed at its left edge plus half its width, and the cursor then advances
        // by the width plus spacing.
        child.localPosition = new Vector3(currentPosition + worldBounds.size.x * 0.5f, 0, 0);
        currentPosition += worldBounds.size.x + ItemSpacing;
      }
    }
  }


  protected override void AddTrackingParameters(Dictionary<string, string> parameters)
  {
    base.AddTrackingParameters(parameters);
    if (timeLimitedBundle != null)
    {
      // These keys are added after the base parameters, so they overwrite any base value under the
      // same key.
      parameters["iap_bundle"] = timeLimitedBundle.bundle;
      parameters["iap_time_limited_bundle"] = timeLimitedBundle.id;
    }
    if (!string.IsNullOrEmpty(trafficSource))
    {
      parameters["ig_traffic_source"] = trafficSource;
    }
  }

  private void Setup(TimeLimitedBundle limitedBundle)
	{
    timeLimitedBundle = limitedBundle;


    if (timeLimitedBundle != null)
    {
      InAppPurchaseBundle bundle = Config.Shared.GetInAppPurchaseBundleById(timeLimitedBundle.bundle);
      if (bundle != null)
      {
        // One tile is made for each entry that MakeDistinctItems returns from the bundle's items.
        List<FullscreenBundleDialog.ItemCounts> itemsToShow = FullscreenBundleDialog.MakeDistinctItems(bundle.items);

        if (ItemWidget != null)
        {
          // The BundleItem on itemPrefab serves as the template, and each NGUITools.AddChild
          // instantiates it under ItemWidget.
          BundleItem bundleItemBlueprint = itemPrefab.gameObject.GetComponent<BundleItem>();
          for (int itemIdx = 0; itemIdx < itemsToShow.Count; itemIdx++)
          {
            GameObject bundleItem = NGUITools.AddChild(ItemWidget.gameObject, bundleItemBlueprint.gameObject);

            BundleItem bi = bundleItem.GetComponent<BundleItem>();
            if (bi != null)
            {
              bi.Setup(itemsToShow[itemIdx].item, itemsToShow[itemIdx].quantity);
            }
          }

          // Layout runs once, after every tile exists, because positions depend on the combined
          // width.
          UpdateBundleItemPositions();
        }
      }


      string title = null;
      // Title priority: the timed bundle's override, then a translatable description, then a
      // translatable bundle name, then the SKU name.
      if (timeLimitedBundle != null && !string.IsNullOrEmpty(timeLimitedBundle.descriptionOverride))
      {
        title = timeLimitedBundle.descriptionOverride;
      }
      else if (bundle != null && !string.IsNullOrEmpty(bundle.description) && Lang.HasTran(bundle.description))
      {
        title = bundle.description;
      }
      else if (bundle != null && !string.IsNullOrEmpty(bundle.bundleName) && Lang.HasTran(bundle.bundleName))
      {
        title = bundle.bundleName;
      }
      else if (bundle != null && bundle.sku != null)
      {
        title = bundle.sku.name;
      }

      string description = null;
      if (timeLimitedBundle != null && !string.IsNullOrEmpty(timeLimitedBundle.infoDescriptionOverride))
      {
        description = timeLimitedBundle.infoDescriptionOverride;
      }
      else if (bundle != null && bundle.infoDescription != null)
      {
        description = bundle.infoDescription;
      }

      if (ScalingSprite != null)
      {
        bool imageLoaded = false;
        // The timed bundle's full-screen sprite is used when its id resolves; otherwise the
        // configured default large sprite is used.
        if (!string.IsNullOrEmpty(limitedBundle.fullScreenImage))
        {
          ScalingSprite fullScreenScalingSprite = Config.Shared.GetScalingSpriteById(limitedBundle.fullScreenImage);
          if (fullScreenScalingSprite != null)
          {
            ResourceLoader.Instance.LoadInto(ScalingSprite, fullScreenScalingSprite);
            imageLoaded = true;
          }
        }
        if (!imageLoaded && Config.UIConfig.timeLimitedLargeSpriteDefault != null)
        {
          ResourceLoader.Instance.LoadInto(ScalingSprite, Config.UIConfig.timeLimitedLargeSpriteDefault);
        }

      }

      // The price is left empty when there is no bundle or SKU.
      string PriceStr = (bundle != null && bundle.sku != null) ? WolfIAP.GetPriceStr(bundle.sku) : string.Empty;


      if (titleLabel != null)
      {
        titleLabel.text = Lang.Tran(title).ToUpper(); // look nicer like this quickly before art complete
      }

      if (descriptionLabel != null)
      {
        descriptionLabel.text = Lang.Tran(description);
      }

      if (BuyButton != null)
      {
        BuyButton.SetText(PriceStr, 0);
        BuyButton.ResetOnClick((ButtonSymbol a) =>
        {
          // The purchase bundle is looked up again by id at click time, with the stored traffic
          // source passed to the purchase task.
          Session.Instance.StartCoroutine(WolfIAP.StartPurchaseTask(WolfIAP.ePurchaseSourceType.InAppPurchaseBundle, PurchaseContext.Self(), null, Config.Shared.GetInAppPurchaseBundleById(timeLimitedBundle.bundle), null, trafficSource));
        });
      }


      // The badge appears only for a positive extra percentage, e.g. 20 is shown through the
      // "extra-percent" translation, with "+20%" as the fallback.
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

      if (countdown != null)
      {
        countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)(timeLimitedBundle.endTime)));
      }
    }
  }
}
