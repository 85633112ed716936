/*
 * Builds the list of purchasable entries for one shop category and fills a pooled UI table with
 * them. Refresh runs on Setup, on every timeline update, when the dialog returns to the top, when
 * preview is toggled, and on transition-in after NeedRefresh flags it. Each Refresh sends an
 * analytics view event, sets the title, fills the grid and pushes a shop context. When the
 * live-chest flag and the category allow it, live-configured chests replace the category items,
 * and a per-frame coroutine watches the live config revision to trigger further refreshes.
 * Otherwise category items are filtered and reordered, optional live-ops bundles are placed ahead
 * of them, and each cell picks its own prefab.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;

using Wolf;

/// <summary>
/// Describes who a purchase is for. The setters are private, so the three static factories are the
/// only way to pair a recipient type with its matching recipient field.
/// </summary>
public class PurchaseContext {



    public PurchaseContext() {}

    public PlayerTO recipientPlayer { get; private set; }
    public AllianceTO recipientAlliance { get; private set; }
    public string giftMessage { get; set; }
    public RecipientType giftingRecipientType { get; private set; }

    /// <summary>
    /// A non-gift context; recipients() returns an empty array for it.
    /// </summary>
    public static PurchaseContext Self() {

        return new PurchaseContext() { giftingRecipientType = RecipientType.NoGifts };
    }

    public static PurchaseContext Gift(PlayerTO recipient) {

        return new PurchaseContext() { giftingRecipientType = RecipientType.RecipientOtherPlayer, recipientPlayer = recipient };
    }

    public static PurchaseContext Gift(AllianceTO alliance) {

        return new PurchaseContext() { giftingRecipientType = RecipientType.RecipientAlliance, recipientAlliance = alliance };
    }

    /// <summary>
    /// Turns the context into purchase recipient records: one entry for a player or alliance gift,
    /// and an empty array for any other recipient type.
    /// </summary>
    public PurchaseRecipientTO[] recipients() {

        if (giftingRecipientType == RecipientType.RecipientOtherPlayer) {

            return new PurchaseRecipientTO[] { new PurchaseRecipientTO() {

                    recipientType = RecipientType.RecipientOtherPlayer,
                    id = recipientPlayer.profile.clide,
                    name = recipientPlayer.profile.name,
                    playerFlag = recipientPlayer.profile.flag
                }
            };

        } else if (giftingRecipientType == RecipientType.RecipientAlliance) {

            return new PurchaseRecipientTO[] { new PurchaseRecipientTO(){

                    recipientType = RecipientType.RecipientAlliance,
                    id = recipientAlliance.id,
                    name = recipientAlliance.name,
                    playerFlag = null
                }
            };

        } else {

            return new PurchaseRecipientTO[] { };
        }
    }
}

public class ShopCategoryDialog : BaseDialog {

	public ShopCategoryDialogItem ItemPrefab;
	public SAPooledUITable Grid;
    public ButtonSymbol debugButton;

	/// <summary>
	/// Set only by Setup; Refresh and the populate methods read it without a null check, so Setup
	/// must run before any refresh.
	/// </summary>
	private ShopCategory category;
	private BaseDialog topDialog;
	private UserTimelines timelines;
    /// <summary>
    /// Flipped by TogglePreview and passed to every live chest cell; in PopulateDefault it also
    /// gates the debug bundle list together with DebugShop.
    /// </summary>
    private bool showPreview;
    /// <summary>
    /// Handle kept so each live-chest populate can stop the previous watcher before starting a new
    /// one.
    /// </summary>
    private Coroutine liveUpdateCoroutine;
    /// <summary>
    /// Set by NeedRefresh and consumed in TransitionDialogIn, so the repopulate happens when the
    /// dialog next animates in rather than immediately.
    /// </summary>
    private bool needsRefresh;

    /// <summary>
    /// Lets regular category items and live-ops bundles share one grid list. OverrideType tells the
    /// cell factory which fields are filled: ShopCategoryItem for None, LiveOpsBundle and
    /// LiveOpsState for LiveOpsBundle.
    /// </summary>
    private class OverridableShopCategoryItem
    {
        public enum eOverrideType
        {
            None,
            LiveOpsBundle
        };

        private ShopCategoryItem shopCategoryItem;
        private eOverrideType overrideType;
        public ShopCategoryItem ShopCategoryItem { get { return shopCategoryItem; } }
        public eOverrideType OverrideType { get { return overrideType; } }

        // Special-purpose new live-ops bundle attributes
        private LiveTimeLimitedBundle liveOpsBundle;
        private string liveOpsState;
        public LiveTimeLimitedBundle LiveOpsBundle { get { return liveOpsBundle; } }
        public string LiveOpsState { get { return liveOpsState; } }
       
        public OverridableShopCategoryItem() {}

        public static OverridableShopCategoryItem CreateForNonOverridenItem(ShopCategoryItem _shopCategoryItem)
        {
            OverridableShopCategoryItem oci = new OverridableShopCategoryItem();
            oci.shopCategoryItem = _shopCategoryItem; 
            oci.overrideType = eOverrideType.None;
            return oci;
        }

        public static OverridableShopCategoryItem CreateForLiveOpsBundleItem(LiveTimeLimitedBundle bundle, string state)
        {
            return new OverridableShopCategoryItem() { liveOpsBundle = bundle, overrideType = eOverrideType.LiveOpsBundle, liveOpsState = state};
        }
    }

	/// <summary>
	/// Subscribes Refresh to timeline updates; OnDestroy removes the handler. The first Refresh
	/// runs here, after category and topDialog are set.
	/// </summary>
	public void Setup(BaseDialog topDialog, ShopCategory category) {

		this.topDialog = topDialog;
		this.category = category;

		timelines = Session.Instance.Profile.Timelines;
		timelines.Updated += Refresh;
        needsRefresh = false;

		Refresh();
	}

	void OnDestroy() {

		if (timelines != null) {

			timelines.Updated -= Refresh;
		}
	}

	public override void MovedDialogToTop() {

		base.MovedDialogToTop();

		Refresh();
	}

    public void NeedRefresh()
    {
        needsRefresh = true;
    }

    protected override void TransitionDialogIn()
    {
        if (needsRefresh)
        {
            Refresh();
            needsRefresh = false;
        }
        base.TransitionDialogIn();
    }

    private void Refresh() {

        // UnityEngine.Object's bool conversion is false once the component is destroyed, so a late
        // timeline event or coroutine call returns without touching UI.
        if (!this) {

			return;
		}

        string eventName = "app.view";
        Dictionary<string, string> eventData = new Dictionary<string, string>
        {
            {"app_funnel_page", "shop_category_" + category.id}
        };
        Analytics.TrackEvent(eventName, eventData);

        if (Dialog) {

        	// Falls back to the raw category id when the category has no name to translate.
        	Dialog.Title = category.name != null ? Lang.Tran(category.name) : category.id;
		}

        // The live-chest path replaces the category's own items entirely; default population runs
        // only when no override was applied.
        if (!PopulateOverride())
        {
            PopulateDefault();
        }

        // Runs on every Refresh, so each call pushes another InShopContext and registers another
        // Closed handler that removes that same context.
        ApplyContext(category);
	}

    bool PopulateOverride()
    {
        bool processed = false;

        // The flag defaults to false when it is absent from the feature flags.
        if ((FeatureFlags.CheckFlag("liveConfigChestsEnabled", false)) && (category.liveChestOverride))
        {
            ShopChestConfig[] chests = Config.LiveConfig.shopChests;

            // Server time in milliseconds, compared unconverted with each chest's startTime and
            // endTime.
            ulong currentTime = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

            IList<ShopChestConfig> chestsToShow = Array.FindAll<ShopChestConfig>(
                chests,
                (ShopChestConfig item) =>
                {
                    // Is the chest configured to be shown?
                    ClientChestTemplate chestTemplate = Config.Shared.GetClientChestById(item.chestId);
                    // A chest with no template or no display requirement passes this check; only a
                    // present requirement that evaluates false hides it.
                    if ((chestTemplate != null) && (chestTemplate.displayRequirement != null) && (!Requirements.Eval(chestTemplate.displayRequirement)))
                    {
                        return false;
                    }

                    // Is this configuration within the valid timeframe?
                    if (!item.permanent)
                    {
                        // Both bounds are inclusive: with startTime 1000 and endTime 2000 the
                        // chest shows at 1000 and at 2000, but not at 2001. Permanent chests skip
                        // the window check.
                        if (currentTime < item.startTime || currentTime > item.endTime)
                        {
                            return false;
                        }
                    }

                    // And is the content activated?
                    if (item.liveStatus == LiveStatus.Live)
                    {
                        return true;
                    }
                    return false;
                });

            Grid.Populate<ShopChestConfig>(
                (SAPooledUITable table, ShopChestConfig item, int cellIndex) =>
                {
                    ShopCategoryDialogItem prefab = ItemPrefab;
                    ShopCategoryDialogItem dialogItem = table.GetPooledInstance<ShopCategoryDialogItem>(prefab);
                    dialogItem.SetupLiveChest(topDialog, item, showPreview);
                    return dialogItem.gameObject;

                },
                chestsToShow);

            // Live update handling
            if (liveUpdateCoroutine != null)
            {
                // Stops the previous watcher so only one per-frame loop runs; otherwise every
                // Refresh would stack another one.
                StopCoroutine(liveUpdateCoroutine);
            }

            liveUpdateCoroutine = StartCoroutine(ProcessLiveUpdate());
            
            processed = true;
        }

        return processed;
    }

    // '&& true' to avoid Unity warning
    public static bool DebugShop()
    {
        return false && true;
    }

    public static bool DebugLiveOpsBundles()
    {
        return false && true;
    }

    void PopulateDefault()
    {
        // A failing requirement hides any item. Otherwise the first non-empty id among building,
        // bundle and timeline decides visibility, and an item with none of them is shown.
        List<ShopCategoryItem> list = new List<ShopCategoryItem>(Array.FindAll<ShopCategoryItem>(category.items, delegate(ShopCategoryItem item)
        {
            bool show = true;

            if ((item.requirement != null) && !Requirements.Eval(item.requirement))
            {
                show = false;

            }
            else if (!string.IsNullOrEmpty(item.building_id))
            {
                // Buildings tagged "hidden" never appear, and neither does a building id that
                // resolves to no building.
                show = (item.building != null) && !item.building.tags.Contains("hidden");

            }
            else if (!string.IsNullOrEmpty(item.inAppPurchaseBundle_id))
            {
                // A bundle is shown only if its Google Play SKU resolves to a non-empty string.
                show = (item.inAppPurchaseBundle != null) && (item.inAppPurchaseBundle.sku != null) && (!string.IsNullOrEmpty(ConfigUtils.Resolve(item.inAppPurchaseBundle.sku.googlePlaySku)));

            }
            else if (!string.IsNullOrEmpty(item.inAppPurchaseTimeline_id))
            {
                UserTimeline timeline = Session.Instance.Profile.Timelines.GetTimelineById(item.inAppPurchaseTimeline_id);
                // Timeline items are shown only while their step is InProgress and a bundle is
                // attached.
                show = (timeline != null) && (timeline.Bundle != null) && (timeline.StepStatus == TimelineStatusTO.Status.InProgress);
            }

            return show;
        }));

        if (DebugShop() && showPreview)
        {
            if (list.Any((ShopCategoryItem item) => item.inAppPurchaseBundle != null))
            {
                // Add all in app purchases bundles for testing purposes
                list.AddRange(Config.Shared.inAppPurchaseBundles.Select((InAppPurchaseBundle b) => new ShopCategoryItem(Config.GameHandle.Root) { inAppPurchaseBundle_id = b.id, debug = true }));
            }
        }

        UserProfile profile = Session.Instance.Profile;
        // One context is reused for every building; only Target changes per item.
        RequirementContext context = new RequirementContext(profile, null, null, null);
        int depressedCount = 0;
        // Walking backwards, each building that fails for a reason other than cost moves to just
        // before the earlier-moved items at the tail, so demoted items keep their order. For
        // [A,B,C] with A and C failing: C is removed and reinserted at 2, giving [A,B,C]; then A
        // is removed and inserted at 2-1=1, giving [B,A,C]. Cost-only failures stay in place.
        for (int i = (list.Count - 1); i >= 0; i--)
        {
            ShopCategoryItem shopCategoryItem = list[i];
            if (shopCategoryItem.building != null)
            {
                context.Target = shopCategoryItem.building;
                Requirements.EvalResult result = Requirements.EvalBuilding(context);
                if (!result.Passed && !result.IsCostRelatedRequirementOnly())
                {
                    list.RemoveAt(i);
                    list.Insert(list.Count - depressedCount, shopCategoryItem);
                    depressedCount++;
                }
            }
        }

        List<OverridableShopCategoryItem> shopItems = new List<OverridableShopCategoryItem>();

        // Special-purpose live ops bundle items
        if ((category.appendTimeLimitedBundles) && (LiveOpsBundleButton.LiveOpsBundlesEnabled))
        {
            // Do we want to force the bundles to show for debugging?
            bool debugLiveOpsBundles = DebugLiveOpsBundles();

            // Supplied to retrieve the state and then give it to the UI
            List<string> liveOpsBundlesStates = null;
            // A states list is created only when debugging; otherwise null is passed and every
            // bundle gets a null state.
            if (debugLiveOpsBundles)
            {
                liveOpsBundlesStates = new List<string>();
            }

            List<LiveTimeLimitedBundle> liveOpsBundles = Config.LiveHandle.GetLiveOpsBundlesToShow(Config.Shared, liveOpsBundlesStates, debugLiveOpsBundles);
            // No bundles are added without a configured panel prefab, since the cell factory needs
            // it to build them.
            if ((liveOpsBundles != null) && (Config.Shared.uiConfig.liveOpsBundleShopItem != null))
            {
                for (int i = 0; i < liveOpsBundles.Count(); i++)
                {
                    LiveTimeLimitedBundle item = liveOpsBundles[i];
                    // Assumes the states list is filled in the same order and length as the bundle
                    // list.
                    string state = (liveOpsBundlesStates == null) ? null : liveOpsBundlesStates[i];
                    shopItems.Add(OverridableShopCategoryItem.CreateForLiveOpsBundleItem(item, state));
                }
            }
        }
        
        // Regular items come after any live-ops bundles, so bundles appear first in the grid.
        list.ForEach(delegate(ShopCategoryItem item)
        {
            shopItems.Add(OverridableShopCategoryItem.CreateForNonOverridenItem(item));
        });

        Grid.Populate<OverridableShopCategoryItem>(
            (SAPooledUITable table, OverridableShopCategoryItem overridenItem, int cellIndex) =>
            {
                switch (overridenItem.OverrideType)
                {
                    case OverridableShopCategoryItem.eOverrideType.None:
                        ShopCategoryItem item = overridenItem.ShopCategoryItem;
                        ShopCategoryDialogItem prefab = ItemPrefab;

                        // A timeline whose bundle names a shopPrefab overrides ItemPrefab. A debug
                        // item with no timeline uses its bundle's own shopPrefab instead.
                        UserTimeline timeline = Session.Instance.Profile.Timelines.GetTimelineById(item.inAppPurchaseTimeline_id);
                        if ((timeline != null) && (timeline.Bundle != null) && (timeline.Bundle.shopPrefab != null))
                        {
                            GameObject prefabObj = (GameObject)ResourceLoader.Instance.Load(timeline.Bundle.shopPrefab, false);
                            prefab = prefabObj.GetComponent<ShopCategoryDialogItem>();
                        }
                        else if ((timeline == null) && item.debug && (item.inAppPurchaseBundle != null) && (item.inAppPurchaseBundle.shopPrefab != null))
                        {
                            GameObject prefabObj = (GameObject)ResourceLoader.Instance.Load(item.inAppPurchaseBundle.shopPrefab, false);
                            prefab = prefabObj.GetComponent<ShopCategoryDialogItem>();
                        }

                        ShopCategoryDialogItem dialogItem = table.GetPooledInstance<ShopCategoryDialogItem>(prefab);
                        // Regular shop cells always purchase for the player, never as a gift.
                        dialogItem.Setup(topDialog, item, PurchaseContext.Self());
                        return dialogItem.gameObject;

                    case OverridableShopCategoryItem.eOverrideType.LiveOpsBundle:
                        UnityAsset prefabAsset = Config.Shared.uiConfig.liveOpsBundleShopItem;

                        if (prefabAsset != null)
                        {
                            GameObject prefabObj = (GameObject)ResourceLoader.Instance.Load(prefabAsset, false);
                            LiveOpsBundlePanel bundlePrefab = prefabObj.GetComponent<LiveOpsBundlePanel>();

                            LiveOpsBundlePanel bundlePanel = table.GetPooledInstance<LiveOpsBundlePanel>(bundlePrefab);
                            bundlePanel.Setup(topDialog, overridenItem.LiveOpsBundle, overridenItem.LiveOpsState);
                            return bundlePanel.gameObject;
                        }
                        break;
                } // switch (overridenItem.OverrideType)
                // Reached only when a live-ops entry has no panel prefab asset; the table then
                // receives a null cell.
                return null;
            },
            shopItems);
    }

    /// <summary>
    /// Automatic tracking is off because Refresh sends its own app.view event with the same
    /// shop_category_ page name.
    /// </summary>
    protected override bool TrackEventsAutomatically
    {
        get
        {
            return false;
        }
    }

    protected override string GetTrackingAppFunnelPage()
    {
        // Returns "UNDETERMINED" when called before Setup has assigned a category.
        return category != null ? "shop_category_" + category.id : "UNDETERMINED";
    }
    /// <summary>
    /// Each call's Closed handler captures its own context instance, so closing removes every
    /// context the dialog pushed.
    /// </summary>
    private void ApplyContext(ShopCategory category) {

		InShopContext context = new InShopContext(Config.GameHandle.Root) {

			inShopCategory_id = category.id
		};

		Session.Instance.Context.PushContext(context);

		Closed += delegate(SABaseDialog obj) {

            Session.Instance.Context.RemoveContext(context);
		};
	}

    /// <summary>
    /// A jump of more than one revision refreshes at once. A single-revision step waits until one
    /// second before publishTimestamp plus maxSecondsToApplyConfig. For example, publishTimestamp
    /// 50,000 ms and maxSecondsToApplyConfig 10 give refreshTime 60,000, so the refresh happens
    /// once the time passes 59,000. When Refresh takes the live-chest path it starts a replacement
    /// coroutine; the baseline update after Refresh matters when this loop keeps running.
    /// </summary>
    IEnumerator ProcessLiveUpdate()
    {
        // The revision is captured when the coroutine starts and again after each refresh it
        // triggers. Each Refresh on the live-chest
        // path stops this coroutine and starts a new one, which then holds the current revision as
        // its baseline.
        ulong liveRevision = Config.LiveConfig.revision;

        while (true)
        {
            if (Config.LiveConfig.revision > liveRevision)
            {
                if (Config.LiveConfig.revision > (liveRevision + 1))
                {
                    // Jumped more than a revision, force refresh
                    Refresh();
                    liveRevision = Config.LiveConfig.revision;
                }
                else
                {
                    // Check if the time is right to refresh
                    ulong refreshTime = Config.LiveConfig.publishTimestamp + (Config.LiveConfig.maxSecondsToApplyConfig * 1000);
                    ulong currentTime = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

                    if (currentTime > (refreshTime - 1000))
                    {
                        // Quick update
                        Refresh();
                        liveRevision = Config.LiveConfig.revision;
                    }
                }
            }

            // Wait until the next frame
            yield return null;
        }        
    }

    /// <summary>
    /// Non-debug profiles get a ten-second warning toast, but the toggle and refresh still happen.
    /// </summary>
    public void TogglePreview( )
    {
        if( !Session.Instance.Profile.IsDebug )
        {
            AlertToast.AddToRootUI( "Player Non-Debug. Purchasing may fail", 10f );
        }

        showPreview = !showPreview;
        Refresh();
    }

    public ShopCategory GetCategory()
    {
        return category;
    }

    /// <summary>
    /// Reports the dialog as non-blocking to the base dialog system.
    /// </summary>
    public override bool IsBlocking { get { return false; }}
}
