/*
 * Fills one shop tile with a single offer and wires its purchase button. Setup takes the first
 * populated field of the ShopCategoryItem in a fixed order (building, resource bundle, chest,
 * in-app bundle, timeline) and uses that order for the portrait, the click handler and the
 * highlight key. SetupLiveChest is a separate entry for live-config chests. The static
 * HandlePurchase overloads log an analytics view, then check requirements through Requirements.Act
 * and act only on success. From Awake to OnDestroy the item listens to WolfIAP.PurchaseConsumed,
 * so the parent dialog closes once its bundle's SKU is consumed.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

using Wolf;

public class ShopCategoryDialogItem : MonoBehaviour
{
    public PortraitPanelSymbol Portrait;
    public UIWidget BottomBar;
    public Color BottomBarAvailable;
    public Color BottomBarUnavailable;
    public ResourceAmountSymbol FirstResourceAward;
    public ActionHighlightUi Highlight;
    public GameObject CooldownOverlay;
    public GameObject CountdownOverlay;
    public GameObject CalloutContainer;
    public UILabel CalloutLabel;
    public RoosterSymbol Rooster;
    
    [SerializeField]
    private GameObject tooltipButton;

    /// <summary>
    /// Reading reports activeInHierarchy, so it returns false while any parent is inactive, even
    /// right after being set to true.
    /// </summary>
    private bool ShowTooltipButton
    {
        get { return tooltipButton.activeInHierarchy; }
        set { tooltipButton.SetActive(value); }
    }
    
    [SerializeField]
    private GameObject countdownContainer;
    
    [SerializeField]
    private UISprite background;

    [SerializeField]
    private Countdown countdownClock;

    /// <summary>
    /// Captured on the first Setup that has a background. Each later Setup assigns it back, so a
    /// reused item returns to its initial atlas.
    /// </summary>
    private UIAtlas originalBackgroundAtlas;
    private ShopChestConfig liveChest;
    /// <summary>
    /// True only after SetupLiveChest is called with showForPreview. Every other setup path resets
    /// it to false. RefreshCountdown reads it to decide between counting down to a chest's start
    /// and disabling the button.
    /// </summary>
    private bool mShowingForPreview = false;
    
    /// <summary>
    /// Zero or less leaves building portraits at their scaled height. A positive value overrides
    /// the sprite height in SetupBuilding.
    /// </summary>
    [SerializeField]
    private int BuildingImgHeight;

    /// <summary>
    /// Id that ShowGachaDetails resolves, first as a client chest and then as a shop chest.
    /// </summary>
    private string shopChestId;
    
    /// <summary>
    /// Assigned only in Setup's in-app bundle branch and matched against consumed SKUs in
    /// HandlePurchaseConsumed. Other setup paths leave it unchanged.
    /// </summary>
    private InAppPurchaseBundle bundle;

    /// <summary>
    /// Dialog closed by HandlePurchaseConsumed. It is replaced on each Setup.
    /// </summary>
    private BaseDialog parentDialog;

    /// <summary>
    /// Falls back to a child ActionHighlightUi when none is assigned in the inspector. The
    /// PurchaseConsumed subscription made here is removed in OnDestroy, so the event stops calling
    /// into a destroyed item.
    /// </summary>
    private void Awake()
    {
        if( Highlight == null )
        {
            Highlight = GetComponentInChildren<ActionHighlightUi>();
        }
        WolfIAP.PurchaseConsumed += HandlePurchaseConsumed;
    }

    /// <summary>
    /// The client chest config wins over the shop chest config for the same id. If neither exists,
    /// no event fires.
    /// </summary>
    public void ShowGachaDetails()
    {
        var chest = Config.Shared.GetClientChestById(shopChestId);
        if (chest != null)
        {
            Session.Instance.UiEvents.Fire( new OnShowGachaDetails(chest) );
        }
        else
        {
            var shopChest = Config.Shared.GetShopChestById(shopChestId);
            if (shopChest != null)
            {
                Session.Instance.UiEvents.Fire( new OnShowGachaDetails(shopChest) );
            }
        }
    }

    /// <summary>
    /// A null or empty id hides the tooltip button. Any other id shows it and makes that id the
    /// target of ShowGachaDetails.
    /// </summary>
    private void SetupDetailsDialog(string shopChestId)
    {
        this.shopChestId = shopChestId;
        ShowTooltipButton  = !string.IsNullOrEmpty(shopChestId);
    }
    
    /// <summary>
    /// Hides the tooltip, then points it at the first bundle item whose reward is a ChestReward,
    /// using that item's id as shopChestId. A null bundle, or one without chest rewards, leaves the
    /// tooltip hidden.
    /// </summary>
    private void SetupDetailsDialog(InAppPurchaseBundle bundle)
    {
        ShowTooltipButton = false;
        if (bundle == null) return;

        foreach (var item in bundle.items)
        {
            var chestReward = item.reward as ChestReward;
            if (chestReward == null) continue;
            
            SetupDetailsDialog(item.id);
            // Forces the button on even when that item's id is empty, which the string overload
            // alone would hide.
            ShowTooltipButton = true;
            break;
        }
    }

    void OnDestroy()
    {
        WolfIAP.PurchaseConsumed -= HandlePurchaseConsumed;
    }

    /// <summary>
    /// Each call clears the grayscale and atlas left by an earlier population of this item, so the
    /// same tile can be set up again with a different offer. The visual setup and click handler
    /// need Portrait, while the highlight and BooleanSwitcher steps run regardless.
    /// </summary>
    public void Setup(
        BaseDialog topDialog, 
        ShopCategoryItem item,
        PurchaseContext purchaseContext = null)
    {
        parentDialog = topDialog;
        // Runs before the per-type helpers, which may set the tooltip target again; the resource
        // bundle path clears it.
        SetupDetailsDialog(item.chest_id);

        if( originalBackgroundAtlas == null && background != null )
        {
            originalBackgroundAtlas = background.atlas;
        }
        mShowingForPreview = false;

        // A null Portrait skips every visual step and the click handler, but the highlight key
        // below is still set.
        if( Portrait != null )
        {
            // Rooster starts hidden, and within Setup only the building path turns it back on.
            GameObjectUtils.SetActiveIfExists(Rooster, false);
            
            if(Portrait.ScalingSprite)
            {
                // Undoes grayscale that SetAvailable may have applied during a previous Setup of
                // this same item.
                UIUtils.UnsetGrayscale(Portrait.ScalingSprite);
                UIUtils.CleanGrayscale(Portrait.ScalingSprite);
            }
            if (background)
            {
                UIUtils.UnsetGrayscale(background);
                UIUtils.CleanGrayscale(background);
                background.atlas = originalBackgroundAtlas;
            }
            // scaleToFit sizes the image to the tile width; otherwise the sprite keeps its
            // original size.
            Portrait.SetScalingSpriteMode(item.
                scaleToFit ? UIScalingSprite.ScalingMode.FixedToWidth : UIScalingSprite.ScalingMode.OriginalSize);
            
            // The first non-null field decides the item type. The same order is repeated in the
            // click handler and the highlight block, so a new offer type has to be added in all
            // three places in the same position.
            if( item.building != null )
            {
                Portrait.SetTemplate(item.building );
                SetupBuilding( item );
            }
            else if( item.resourceBundle != null )
            {
                Portrait.SetTemplate(item.resourceBundle );
                SetupBundle( item.resourceBundle );
            }
            else if( item.chest != null )
            {
                // Chests get their portrait template inside SetupBundle(ShopChestItem) rather than
                // here.
                SetupBundle(item.chest);
            }
            else if( item.inAppPurchaseBundle != null )
            {
                // Kept so HandlePurchaseConsumed can close the parent dialog when this bundle's
                // SKU is consumed.
                bundle = item.inAppPurchaseBundle;
                SetupInAppPurchaseBundle( item.inAppPurchaseBundle );
            }
            else if( item.inAppPurchaseTimeline != null )
            {
                // The display follows the player's live timeline from the profile, looked up by
                // the configured timeline id.
                UserTimeline timeline = Session.Instance.Profile.Timelines.GetTimelineById( item.inAppPurchaseTimeline.id );
                SetupTimeline( timeline );
            }
            else
            {
                Logger.ErrorCh("config", "Unknown shop item");
            }

            if ( Portrait.Button != null )
            {
                // The handler captures item, topDialog and purchaseContext, and it re-checks the
                // item fields in the same order when clicked.
                Portrait.Button.ResetOnClick( (symbol) => 
                {
                    if( item.building != null )
                    {
                        HandlePurchase( topDialog, item.building );
                    }
                    else if( item.resourceBundle != null )
                    {
                        HandlePurchase( topDialog, item.resourceBundle );
                    }
                    else if( item.chest != null )
                    {
                        HandlePurchase( topDialog, item.chest, purchaseContext);
                    }
                    else if( item.inAppPurchaseBundle != null )
                    {
                        // Bundles that gift items to the alliance open the gift dialog instead of
                        // starting a purchase directly.
                        if (item.inAppPurchaseBundle.giftedItems.Length > 0 && item.inAppPurchaseBundle.giftRecipientType == RecipientType.RecipientAlliance)
                        {
                            GiftAllianceBundleDialog.ShowGiftBundle(item.inAppPurchaseBundle, purchaseContext);
                        }
                        else
                        {
                            // Buys Portrait.InAppPurchaseBundle rather than the item's own bundle
                            // field.
                            HandlePurchase(topDialog, Portrait.InAppPurchaseBundle, purchaseContext);
                        }
                    }
                    else if( item.inAppPurchaseTimeline != null )
                    {
                        UserTimeline timeline = Session.Instance.Profile.Timelines.GetTimelineById( item.inAppPurchaseTimeline.id );

                        // Only a step that is in progress and has a bundle opens the fullscreen
                        // bundle dialog. In any other timeline state the click does nothing.
                        if( timeline != null && timeline.StepStatus == TimelineStatusTO.Status.InProgress )
                        {
                            if( timeline.Bundle != null )
                            {
                                InAppPurchaseTimelineStepBundle bundleConfig = timeline.StepTemplate as InAppPurchaseTimelineStepBundle;
                                FullscreenBundleDialog.ShowInProgress( timeline, bundleConfig, timeline.Template.id, "shop" );
                            }
                        }
                    }
                    else
                    {
                        Logger.ErrorCh("config", "Unknown shop item");
                    }
	
                });
            }
        }

        if( Highlight != null )
        {
            if( item.building != null )
            {
                Highlight.SetHighlightKey( item.building.id );
            }
            else if( item.resourceBundle != null )
            {
                Highlight.SetHighlightKey( item.resourceBundle.id );
            }
            else if( item.chest != null )
            {
                Highlight.SetHighlightKey( item.chest.id );
            }
            else if( item.inAppPurchaseBundle != null )
            {
                // Uses the item's bundle id field rather than the bundle object's id.
                Highlight.SetHighlightKey( item.inAppPurchaseBundle_id );
            }
            else if( item.inAppPurchaseTimeline != null )
            {
                UserTimeline timeline = Session.Instance.Profile.Timelines.GetTimelineById( item.inAppPurchaseTimeline.id );

                // The key prefers the current step bundle's id and falls back to the timeline
                // template id. A missing timeline sets no key.
                if( timeline != null )
                {
                    if( timeline.Bundle != null )
                    {
                        Highlight.SetHighlightKey( timeline.Bundle.id );
                    }
                    else
                    {
                        Highlight.SetHighlightKey( timeline.Template.id );
                    }
                }
            }
            else
            {
                Logger.ErrorCh("config", "Unknown shop item highlight");
            }
        }

        BooleanSwitcher bs = gameObject.GetComponent<BooleanSwitcher>();
        if (bs != null)
        {
            bs.DisableSwitcher();
        }
    }

    private void SetupBuilding(ShopCategoryItem item)
    {
        // Buildings can also carry a chest id, which makes the tooltip point at that chest.
        SetupDetailsDialog(item.chest_id);
        
        GameObjectUtils.SetActiveIfExists(Rooster, true);
        
        UserProfile profile = Session.Instance.Profile;

        RequirementContext context = new RequirementContext(profile, item.building);
        // DeviceSettings.SkipReqs replaces this result with an argument-less Requirements.Eval()
        // just below.
        Requirements.EvalResult result = Requirements.EvalBuilding( context );

        mShowingForPreview = false;
        
        if (DeviceSettings.SkipReqs)
            result = Requirements.Eval();
        
        // A building whose only failing requirements concern cost still counts as available, so
        // the tile stays in color and the bottom bar uses the available color.
        SetAvailable( result.Passed || result.IsCostRelatedRequirementOnly() );

        LabelSymbol label = Portrait.GetComponent<LabelSymbol>();
        if( label )
        {
            // A failing requirement shows its short message. A passing one shows the built count
            // against the cap for the current castle level; for example, 2 built of 3 allowed
            // gives "2/3 currently built" in the fallback text.
            if( result.Passed == false )
            {
                label.SetText3( result.Predicate.GetShortMessage( result.Context ) );
            }
            else
            {
                int numBuilt = TileWorldUtils.CountBuildingsByUpgradePath( profile.World, item.building.upgradePath.id );
                // ElementAtClamped reads the per-castle-level maximum using the player's castle
                // level as the index.
                int maximumPerCastleLevel = item.building.upgradePath.maximumPerCastleLevel.ElementAtClamped(profile.CastleLevel);

                label.SetText3(Lang.Tran("num-of-max-built", new Dictionary<string, string>{{"NumBuilt", numBuilt.ToString()},{"MaxBuildable", maximumPerCastleLevel.ToString()}}, "[NumBuilt]/[MaxBuildable] currently built"));
            }
        }

        // For now, just fix the height of buildings since all buildings are assumed to have the same height image
        if (Portrait.ScalingSprite && BuildingImgHeight > 0)
        {
            Portrait.ScalingSprite.height = BuildingImgHeight;
        }

        if (Rooster != null)
        {
            // Premium-cost buildings always count 0. Others count 1 only when available by the
            // same rule as SetAvailable. The result is captured at setup time, so the count only
            // changes when Setup runs again.
            Rooster.SetRoosterFormula(delegate {
                if (item.building.cost.type == ResourceType.Premium)
                {
                    return 0;
                }
                if (result.Passed || result.IsCostRelatedRequirementOnly())
                {
                    return 1;
                }
                return 0;
            });
        }
    }
    
    /// <summary>
    /// Entry point for live-config chests. showForPreview is kept for RefreshCountdown, and every
    /// purchase from this tile uses PurchaseContext.Self().
    /// </summary>
    public void SetupLiveChest(BaseDialog topDialog, ShopChestConfig chest, bool showForPreview)
    {
        SetupDetailsDialog(chest.chestId);
        
        mShowingForPreview = showForPreview;

        Portrait.SetTemplate(chest );

        LabelSymbol label = Portrait.GetComponent<LabelSymbol>();
        if( label )
        {
        	label.SetText3( string.Empty );
        }
        
        if ( Portrait.Button != null )
        {
            Portrait.Button.ResetOnClick( (symbol) => 
            {
                HandlePurchase( topDialog, chest, PurchaseContext.Self() );
            });
        }

        if( Highlight != null )
        {
            Highlight.SetHighlightKey( chest.id );
        }
        
        // The rooster shows only for chests on sale, with CapValue set to 0 and an immediate
        // refresh.
        if (Rooster)
        {
            Rooster.gameObject.SetActive(chest.sale);
			Rooster.CapValue = 0;
            Rooster.Refresh();
        }
        
        // Live chests never show the countdown container.
        if (countdownContainer != null)
        {
            countdownContainer.SetActive(false);
        }

        GameObjectUtils.SetActiveIfExists(Rooster, chest.sale);
    }

    /// <summary>
    /// Chooses by server time in milliseconds. Inside [startTime, endTime) the clock counts down to
    /// the end. Before the start, in preview mode, it counts down to the start. In every other case
    /// it stops listening and disables the button. For example, with start 1000 and end 2000, time
    /// 1500 shows "available-for" until 2000, while time 500 shows "available-in" only when
    /// previewing.
    /// </summary>
    private void RefreshCountdown()
    {
        ulong serverTime = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
        if (serverTime >= liveChest.startTime && serverTime < liveChest.endTime)
        {
            countdownClock.SetFormatTran("available-for");
            // When SetTargetTime returns true, the handler is detached so OnFinished no longer
            // re-enters here, and the purchase button is disabled.
            if (countdownClock.SetTargetTime(DateUtils.UnixTimeStampToDateTime( (long)liveChest.endTime) ))
            {
                countdownClock.OnFinished -= RefreshCountdown;
                Portrait.Button.Disable();
            }
        }
        else if (mShowingForPreview)
        {
            // Preview mode past endTime still targets endTime, but it unsubscribes first so that
            // finishing does not call back in again.
            if (serverTime < liveChest.startTime)
            {
                countdownClock.SetFormatTran("available-in");
                countdownClock.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)liveChest.startTime));
            }
            else
            {
                // remove the event for the next call
                countdownClock.OnFinished -= RefreshCountdown;
                countdownClock.SetFormatTran("available-for");
                countdownClock.SetTargetTime( DateUtils.UnixTimeStampToDateTime( (long)liveChest.endTime ) );
            }
        }
        else
        {
            // remove the event, otherwise it will be running forever
            countdownClock.OnFinished -= RefreshCountdown;
            Portrait.Button.Disable();
        }
    }

    private void SetupBundle(ResourceBundle resourceBundle)
    {
        // Resource bundles carry no chest, so the tooltip button is hidden.
        SetupDetailsDialog(string.Empty);
        
        mShowingForPreview = false;
        
        LabelSymbol label = Portrait.GetComponent<LabelSymbol>();
        if( label )
        {
            label.SetText3( string.Empty );
            // The label shows the amount only when it is positive, whereas FirstResourceAward is
            // set for any non-zero amount, including a negative one.
            if( resourceBundle.absoluteAmount > 0 )
                label.SetText3( WolfLang.String( resourceBundle.type, resourceBundle.absoluteAmount ) );
        }

        if(FirstResourceAward && resourceBundle.absoluteAmount != 0)
        {
            FirstResourceAward.SetType(resourceBundle.type);
            FirstResourceAward.SetAmount(resourceBundle.absoluteAmount );
        }
    }

    private void SetupBundle(ShopChestItem item)
    {
        SetupDetailsDialog(item.chestId);
        
        mShowingForPreview = false;
        
        Portrait.SetTemplate( item );
        LabelSymbol label = Portrait.GetComponent<LabelSymbol>();
        if( label )
        {
            label.SetText3( string.Empty );
        }

        // Chest tiles show an empty label and hide the callout.
        GameObjectUtils.SetActiveIfExists(CalloutContainer, false);
    }

    private void SetupTimeline( UserTimeline timeline )
    {
        // The timeline's bundle may be null. SetupInAppPurchaseBundle then deactivates the whole
        // item.
        SetupDetailsDialog(timeline.Bundle );
        
        mShowingForPreview = false;

        SetupInAppPurchaseBundle( timeline.Bundle );

        if( countdownContainer )
        {
            DateTime? nextEvent = timeline.NextEvent;

            // The countdown appears only when there is a next event and the step is counting down
            // or in progress. For example, a step in cooldown hides it even when a next event
            // exists.
            bool showCountdown = nextEvent != null &&
                ( timeline.StepStatus == TimelineStatusTO.Status.Countdown ||
                    timeline.StepStatus == TimelineStatusTO.Status.InProgress );

            countdownContainer.SetActive( showCountdown );
            if( countdownClock && showCountdown )
            {
                countdownClock.SetTargetTime( nextEvent.Value );
            }
        }

        if( CooldownOverlay )
        {
            // The overlays flag cooldown and countdown steps. At most one of them is active, since
            // a step has a single status.
            CooldownOverlay.SetActive( timeline.StepStatus == TimelineStatusTO.Status.Cooldown);
        }

        if( CountdownOverlay )
        {
            CountdownOverlay.SetActive( timeline.StepStatus == TimelineStatusTO.Status.Countdown);
        }
    }

    public void SetupInAppPurchaseBundle(InAppPurchaseBundle bundle)
    {
        SetupDetailsDialog(bundle );
        
        mShowingForPreview = false;

        bool hasBundle = bundle != null;

        // A null bundle deactivates the entire tile, so empty timeline steps disappear from the
        // grid.
        gameObject.SetActive( hasBundle );
        
        if( hasBundle )
        {
            Portrait.SetTemplate( bundle );

            var calloutText = Lang.Tran( bundle.calloutText );
            if(CalloutContainer)
            {
                // The callout container is shown only when the translated callout text is
                // non-empty.
                CalloutContainer.SetActive( !string.IsNullOrEmpty(calloutText) );
            }

            if(CalloutLabel)
            {
                PopulateUtil.Populate( CalloutLabel, calloutText );
            }
        }

        if(FirstResourceAward && hasBundle)
        {
            // The award icon shows the resource of the first CurrencyReward in the bundle. Later
            // currency rewards are ignored.
            foreach ( var item in bundle.items )
            {
                var reward = item.reward as CurrencyReward;
                if( reward != null )
                {
                    FirstResourceAward.SetCost(reward.resource);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Grayscale is only ever applied here, never removed, which is why Setup clears it before each
    /// population.
    /// </summary>
    private void SetAvailable(bool available)
    {
        if( Portrait.ScalingSprite && !available )
        {
            UIUtils.Grayscale(Portrait.ScalingSprite);
            if (background)
            {
                UIUtils.Grayscale(background);
            }
            
        }
        if( BottomBar )
        {
            BottomBar.color = (available )? BottomBarAvailable : BottomBarUnavailable;
        }
    }

    private static void HandlePurchase( BaseDialog topDialog, BuildingTemplate building)
    {
        // Requires an active tile world. Otherwise it logs and returns before any tracking or
        // requirement check.
        if(WorldView.Current == null || !WorldView.Current.gameObject.activeInHierarchy )
        {
            Logger.Error("Trying to buy a building " + building.id + " while we are not in tile world." );
            return;
        }

        TileWorld world = WorldView.Current.World;
        
        TrackEvent(building.id);
        
        Requirements.Act( building, result =>
        {            
            if( result.Success )
            {
                // Pick the position closest to the center of the screen
                Vector3 groundPoint = WorldView.Current.GetGroundPointFromScreenCenter();

                // The search starts at the ground point under the screen center. A null result, or
                // a negative x or y, counts as failure and is only logged.
                TilePosition? searchStartOpt = TileWorldUtils.FindFreeSpaceToFit(world, groundPoint, building);

                bool startPlacementSucceeded = false;
                
                if (searchStartOpt != null )
                {
                    TilePosition searchStart = (TilePosition) searchStartOpt;
                    if (searchStart.x >= 0 && searchStart.y >= 0)
                    {
                        WorldEditor editor = world.Editor;

                        editor.StartPlacement(building, searchStart);

                        // Pans the camera to the new placement when the editor created a placing
                        // entity.
                        if ( WorldView.Current && editor.PlacingEntity != null )
                        {
                            Vector3 target = editor.PlacingEntity.CenterPosition;
                            WorldView.Current.Camera.SoftPanToPosition(target.x, target.y);
                        }
                        
                        // The dialog closes only once placement has started, so a failed search
                        // leaves the shop open.
                        if (topDialog != null)
                        {
                            topDialog.Close();
                        }
                        startPlacementSucceeded = true;                        
                    }
                }
                
                if (!startPlacementSucceeded)
                {
                    Logger.ErrorCh("tileworld", $"Unable to find space for {building.id} {building.width}x{building.height}");
                }
            }
        });
    }

    private static void HandlePurchase( BaseDialog topDialog, ResourceBundle bundle )
    {
        // The requirement check is made against the spend cost before any confirmation is shown.
        Resource cost = bundle.GetSpendResource();

        TrackEvent(bundle.id );

        Requirements.Act(cost, result =>
            {
                if (result.Success)
                {
                    Resource purchase = bundle.GetPurchaseResource();

                    string msg = Lang.Tran("buy-resource-for",
                        new Dictionary<string, string>
                        {
                            {"Amount", StringUtils.AddCommasToNumber(purchase.amount) },
                            {"ResourceName", WolfLang.GetName(purchase.type)},
                            {"DiamondCost", StringUtils.AddCommasToNumber(cost.amount) },
                        });

                    Dictionary<string, Action> buttons = new Dictionary<string, Action>();

                    // The buy command is enqueued and the dialog closed only when the player
                    // confirms. "No" just dismisses the prompt.
                    buttons.Add(Lang.Tran("yes"), () =>
                    {
                        comms.BuyResourceCommand.CreateAndEnqueue(purchase, cost);
                        if (topDialog != null)
                        {
                            topDialog.Close();
                        }
                    });

                    buttons.Add(Lang.Tran("no"), () =>
                    {
                        //Do nothing.
                    });

                    BasicDialog.Show(msg, buttons);

                }
            });
    }

    public static void HandlePurchase(BaseDialog topDialog, ShopChestItem chest, PurchaseContext purchaseContext)
    {
        // Closes the dialog before starting the buy coroutine, and only when the chest cost
        // requirement succeeds.
        TrackEvent(chest.id );

        Requirements.Act( chest.cost, delegate(RequirementActionResult result)
            {
                if( result.Success )
                {
                    if( topDialog != null )
                    {
                        topDialog.Close();
                    }

                    comms.BuyChestCommand.StartCoroutine(chest, purchaseContext);
                }
            });
    }

    public static void HandlePurchase(BaseDialog topDialog, ShopChestConfig chest, PurchaseContext purchaseContext)
    {
        TrackEvent(chest.id );
        
        // The live chest's cost comes from ResourceDropEventUtils rather than from the chest
        // config itself.
        var cost = ResourceDropEventUtils.GetLiveChestCost(chest);

        Requirements.Act( cost, delegate(RequirementActionResult result)
        {
            if( result.Success )
            {
                if( topDialog != null )
                {
                    topDialog.Close();
                }

                comms.BuyChestCommand.StartCoroutine(chest, purchaseContext);
            }
        });
    }
    
    /// <summary>
    /// In-app bundles skip Requirements.Act. The store purchase task runs as a coroutine on
    /// Session.Instance with the source tag "shop".
    /// </summary>
    private static void HandlePurchase( BaseDialog topDialog, InAppPurchaseBundle bundle, PurchaseContext purchaseContext)
    {
        TrackEvent(bundle.id );

        Session.Instance.StartCoroutine(
            WolfIAP.StartPurchaseTask(WolfIAP.ePurchaseSourceType.InAppPurchaseBundle, purchaseContext, null, bundle, null, "shop"));
    }

    /// <summary>
    /// Each purchase path logs an app.view event with the page "shop_button_" plus the item id,
    /// before any requirement check.
    /// </summary>
    private static void TrackEvent(string id)
    {
        var eventParameter = new Dictionary<string, string> {
            { "app_funnel_page", "shop_button_" + id }
        };
        Analytics.TrackEvent("app.view", eventParameter);
    }

    /// <summary>
    /// Closes the parent dialog when the consumed SKU matches this tile's bundle. Tiles without a
    /// parent dialog, a bundle or a bundle SKU ignore the event.
    /// </summary>
    private void HandlePurchaseConsumed(string skuId)
    {
        if ( parentDialog != null && bundle != null)
        {
            if (bundle.sku != null && bundle.sku_id == skuId)
            {
                parentDialog.Close();
            }
        }
    }
}
