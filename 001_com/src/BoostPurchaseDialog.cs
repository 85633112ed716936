/*
 * Offers a single boost chest for purchase, showing its portrait, the player's balance of the cost
 * resource and, for time-limited chests, a countdown. The "liveConfigChestsEnabled" feature flag,
 * read afresh in each public method, chooses between a live-config chest and a static shop chest.
 * Show looks the chest up, instantiates the prefab and calls the matching Setup, and OnClick
 * passes the matching field to the shared purchase handler. The static Current field holds the
 * open dialog from Setup until its OnDestroy.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using Wolf;
using com.torvinex.wolf;
using System;
using com.torvinex.wolf.liveconfig;

public class BoostPurchaseDialog : BaseDialog
{
	[SerializeField]
	private ResourceAmountSymbol balanceAmount;
	
	[SerializeField]
	private PortraitPanelSymbol itemPortrait;

	[SerializeField]
	private Countdown countdownClock;

	[SerializeField]
	private ButtonSymbol disableButton;

    private ShopChestItem chestItem;

    private ShopChestConfig chestConfig;

    /// <summary>
    /// Set by either Setup and cleared on destroy; GetAutoOpenClientChestId answers only while it
    /// is set.
    /// </summary>
    public static BoostPurchaseDialog Current;

    /// <summary>
    /// Returns the id from the flag-selected lookup, or null when no dialog is open or no chest is
    /// found; it re-runs the lookup rather than reading the open dialog's chest.
    /// </summary>
    public static string GetAutoOpenClientChestId()
    {
        if (Current != null)
        {
            if (FeatureFlags.CheckFlag("liveConfigChestsEnabled", false))
            {
                ShopChestConfig config = GetBoostPurchaseLiveChest();
                if (config != null)
                {
                    return config.chestId;
                }
            }
            else
            {
                ShopChestItem chest = GetBoostPurchaseChest();
                if (chest != null)
                {
                    return chest.chestId;
                }
            }
        }
        return null;
    }

    public static bool HasPurchasableChest()
    {
        if (FeatureFlags.CheckFlag("liveConfigChestsEnabled", false))
        {
            return GetBoostPurchaseLiveChest() != null;
        }
        else
        {
            return GetBoostPurchaseChest() != null;
        }
    }

    private static ShopChestConfig GetBoostPurchaseLiveChest()
    {
        var chestTemplate = Config.UIConfig.boostClientChest;
        if (chestTemplate != null)
        {
            // The live chest's enabled check is made against the server's current time in
            // milliseconds.
            ulong timeStamp = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            // Picks the first live chest whose id matches the configured template and is enabled
            // now; null when none matches.
            ShopChestConfig config = Array.Find(Config.LiveConfig.shopChests, item =>
            {
                if (item.chestId != chestTemplate.id)
                {
                    return false;
                }

                if (!ResourceDropEventUtils.IsLiveChestEnabled(item, timeStamp, false))
                {
                    return false;
                }

                return true;
            });

            return config;
        }

        return null;
    }

    private static ShopChestItem GetBoostPurchaseChest()
    {
        // Falls back to the "boost-chest-rare" shop chest when the UI config names none.
        ShopChestItem chestItem = Config.UIConfig.boostChest;
        if (chestItem == null)
        {
            chestItem = Config.Shared.GetShopChestById("boost-chest-rare");
        }
        return chestItem;
    }

    /// <summary>
    /// Returns null, creating nothing, when the prefab is missing or no chest is available.
    /// </summary>
    public static BoostPurchaseDialog Show(BoostPurchaseDialog prefab)
    {
        if (FeatureFlags.CheckFlag("liveConfigChestsEnabled", false))
        {
            ShopChestConfig config = GetBoostPurchaseLiveChest();
            if (config != null && prefab != null)
            {
                var dialog = RootUI.AddDialogPrefab<BoostPurchaseDialog>(prefab.gameObject);
                dialog.Setup(config);
                return dialog;
            }
        }
        else
        {
            ShopChestItem chest = GetBoostPurchaseChest();
            if (chest != null && prefab != null)
            {
                var dialog = RootUI.AddDialogPrefab<BoostPurchaseDialog>(prefab.gameObject);
                dialog.Setup(chest);
                return dialog;
            }
        }
        return null;
    }
    
    private void Setup(ShopChestItem item)
    {
        chestItem = item;
        itemPortrait.SetTemplate(item);
        balanceAmount.SetType(item.cost.type);

        var resource = Session.Instance.Profile.Resources.Get(item.cost.type);
        balanceAmount.SetAmount(resource, false);

        Current = this;
    }

    private void Setup(ShopChestConfig config)
    {
        this.chestConfig = config;
        itemPortrait.SetTemplate(this.chestConfig);
        Resource cost = ResourceDropEventUtils.GetLiveChestCost(this.chestConfig);
        balanceAmount.SetType(cost.type);
        var resource = Session.Instance.Profile.Resources.Get(cost.type);
        balanceAmount.SetAmount(resource, false);

        if (countdownClock != null)
        {
            // Only time-limited chests show the clock, and the button is disabled when it runs
            // out.
            if (!config.permanent)
            {
                countdownClock.gameObject.SetActive(true);
                countdownClock.OnFinished += OnCountdownDone;
                DateTime endTime = DateUtils.UnixTimeStampToDateTime((long)config.endTime);
                // A true result means the end time has already passed, so the button is disabled
                // here directly.
                bool finished = countdownClock.SetTargetTime(endTime);
                if (finished)
                {
                    OnCountdownDone();
                }
            }
            else
            {
                countdownClock.gameObject.SetActive(false);
            }
        }

        Current = this;
    }

    private void OnCountdownDone()
    {
        if (disableButton != null)
        {
            disableButton.Disable();
        }
    }

    void OnDestroy()
    {
        // Clears only its own registration, so a newer dialog that replaced Current stays
        // registered.
        if (Current == this)
            Current = null;
    }

    public void OnClick()
    {
        // Takes the same branch as Show, so the field filled by that branch's Setup is the one
        // passed.
        if (FeatureFlags.CheckFlag("liveConfigChestsEnabled", false))
        {
            ShopCategoryDialogItem.HandlePurchase(null, this.chestConfig, PurchaseContext.Self());
        }
        else
        {
            ShopCategoryDialogItem.HandlePurchase(null, chestItem, PurchaseContext.Self());
        }
    }

    public override void CloseFromBackground()
    {
        //stop closing on background tap
    }
}
