/*
 * Shows a time-limited bundle offer in a purchase dialog. ShowPurchase loads a prefab, picking the
 * alliance-gift variant when the bundle's gift goes to an alliance, and adds it to the UI root. It
 * stores the traffic source and the opening dialog, then calls Setup. Setup merges repeated
 * rewards into counted entries, spawns one item per entry under the reward and gift widgets, and
 * centres each row. It then fills the title, description, art, price, extra-percent badge and
 * countdown. The buy button starts a purchase coroutine on the session, and a consumed purchase
 * with the bundle's SKU closes the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using TorviNex.Logger;
using Wolf;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class LiveOpsBundleDialog : BaseDialog
{
    [SerializeField]
    private GameObject itemPrefab;

    [SerializeField]
    private Countdown countdown;

    [SerializeField]
    private UILabel titleLabel;

    [SerializeField]
    private UILabel descriptionLabel;

    [SerializeField]
    private ButtonSymbol BuyButton;
    
    [SerializeField]
    private GameObject SpecialPriceRoot;
    
    [SerializeField]
    private UILabel SpecialPriceLabel;

    [SerializeField]
    UIWidget ItemWidget;

    [SerializeField]
    UIWidget GiftItemWidget;

    [SerializeField]
    UIScalingSprite ScalingSprite;

    [SerializeField]
    float ItemSpacing = 16.0f;

    /// <summary>
    /// Assigned by ShowPurchase. It is passed to the purchase task when the buy button is clicked,
    /// and added to tracking parameters only when non-empty.
    /// </summary>
    private string trafficSource;
    private LiveTimeLimitedBundle liveOpsBundle;
    /// <summary>
    /// The dialog that opened this one, possibly null. It is read only in Close, to ask a
    /// ShopCategoryDialog to refresh.
    /// </summary>
    private BaseDialog sourceDialog;

    /// <summary>
    /// The traffic source and source dialog are set before Setup, so they are in place before the
    /// buy handler or Close can read them. If the prefab fails to load, only a log line is written
    /// and no dialog appears.
    /// </summary>
    public static void ShowPurchase(LiveTimeLimitedBundle liveOpsBundle, string trafficSource, BaseDialog sourceDialog = null)
    {
        UnityEngine.GameObject prefab = ResourceLoader.Instance.Load(GetPrefabForBundle(liveOpsBundle)) as GameObject;
        if (prefab != null)
        {
            LiveOpsBundleDialog dialog = RootUI.AddDialogPrefab<LiveOpsBundleDialog>(prefab);
            dialog.trafficSource = trafficSource;
            dialog.sourceDialog = sourceDialog;
            dialog.Setup(liveOpsBundle);
        }
        else
        {
            Logger.Info("Config.Shared.uiConfig.liveOpsBundleDialog is not available" );
        }
    }

    /// <summary>
    /// A null bundle counts as having no alliance gift, so it gets the standard prefab and a self
    /// purchase.
    /// </summary>
    private static bool HasAllianceGift(LiveTimeLimitedBundle liveOpsBundle)
    {
        if (liveOpsBundle == null)
        {
            return false;
        }

        return liveOpsBundle.giftRecipientType == RecipientType.RecipientAlliance;
    }

    /// <summary>
    /// Gift context is used only when the bundle gifts to an alliance and the current user belongs
    /// to one. An alliance-gift bundle bought by a user with no alliance falls back to a self
    /// purchase.
    /// </summary>
    private static PurchaseContext GetPurchaseContext(LiveTimeLimitedBundle liveOpsBundle)
    {
        if (HasAllianceGift(liveOpsBundle) && UserProfile.Current.Alliance != null )
        {
            return PurchaseContext.Gift( UserProfile.Current.Alliance.PopulateToTO() );
        }

        return PurchaseContext.Self();
    }

    private static UnityAsset GetPrefabForBundle(LiveTimeLimitedBundle liveOpsBundle)
    {
        if (HasAllianceGift(liveOpsBundle))
        {
            return Config.Shared.uiConfig.liveOpsAllianceBundleDialog;
        }

        return Config.Shared.uiConfig.liveOpsBundleDialog;
    }

    /// <summary>
    /// PurchaseConsumed is a static event. Subscribing here and unsubscribing in OnDestroy ties the
    /// handler to this object's lifetime. Without the removal, the event would keep calling into a
    /// destroyed dialog.
    /// </summary>
    private void Awake()
    {
        WolfIAP.PurchaseConsumed += HandlePurchaseConsumed;
    }

    private void OnDestroy()
    {
        WolfIAP.PurchaseConsumed -= HandlePurchaseConsumed;
    }
    
    /// <summary>
    /// While a bundle is set, every reported consumed purchase adds one to the bundle's stat. Only
    /// a purchase whose SKU equals the bundle's SKU closes the dialog.
    /// </summary>
    void HandlePurchaseConsumed(string skuId)
    {
        if (liveOpsBundle != null)
        {
            string statName = LiveConfigHandle.GetLiveOpsBundleStatName(liveOpsBundle);
            Session.Instance.Profile.Stats.AddStat(statName, 1);

            if (liveOpsBundle.sku == skuId)
            {
                Close();
            }
        }
    }

    /// <summary>
    /// Refreshes the opening shop category dialog before closing, so it can update its listing
    /// after a possible purchase.
    /// </summary>
    public override void Close()
    {
        if (sourceDialog != null && sourceDialog is ShopCategoryDialog)
        {
            ((ShopCategoryDialog)sourceDialog).NeedRefresh();
        }

        base.Close();
    }

    /// <summary>
    /// Lays the widget's children out in one horizontal row centred on x = 0, with ItemSpacing
    /// between neighbours. Each child is centred on its own bounds, and its y and z are reset to 0.
    /// Example with widths 100 and 60 and spacing 16: total is 176 and the start is -88. The first
    /// child's centre is -88 + 50 = -38, then x advances to 28. The second child's centre is 28 +
    /// 30 = 58, so its right edge lands at 88.
    /// </summary>
    void UpdateBundleItemPositions( UIWidget widget )
    {
        if (widget != null)
        {
            float totalWidth = 0.0f;
            int numChildrenInWidget = widget.transform.childCount;

            // Get total width
            foreach (Transform child in widget.transform)
            {
                totalWidth += NGUIMath.CalculateRelativeWidgetBounds(child).size.x;
            }

            // Only the gaps between children add spacing, which is n - 1 of them. With no children
            // the total becomes negative, but the layout loop below does nothing.
            totalWidth +=  (numChildrenInWidget - 1) * ItemSpacing;

            // Start from left side of widget
            float xPos = -totalWidth * 0.5f;

            foreach (Transform child in widget.transform)
            {
                Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(child);
                child.localPosition = new Vector3(xPos + (bounds.size.x * 0.5f), 0.0f, 0.0f);
                xPos += bounds.size.x + ItemSpacing;
            }
        }
    }

    protected override void AddTrackingParameters(Dictionary<string, string> parameters)
    {
        base.AddTrackingParameters(parameters);

        if (liveOpsBundle != null)
        {
            parameters["iap_time_limited_bundle"] = liveOpsBundle.id;
        }

        if (!string.IsNullOrEmpty(trafficSource))
        {
            parameters["ig_traffic_source"] = trafficSource;
        }
    }

    /// <summary>
    /// Pairs a reward with the count shown next to its portrait. The default of 1 is always
    /// overwritten by the constructor.
    /// </summary>
    public class ItemCounts
    {
        internal BaseReward reward;
        internal int quantity = 1;

        public ItemCounts(BaseReward _reward, int _quantity)
        {
            reward = _reward;
            quantity = _quantity;
        }
    }

    /// <summary>
    /// Groups rewards so identical ones appear once with a combined count. A null array gives an
    /// empty list. Each reward goes to the first branch whose cast succeeds, so the order of the
    /// checks decides which merge rule applies. Some merge rules count occurrences: two 500-gold
    /// currency rewards become one entry with quantity 2. Others add up each reward's own quantity:
    /// boosters with the same id and quantities 3 and 2 become one entry with quantity 5.
    /// Unrecognised types, including null elements, are never merged and take their quantity from
    /// LiveOpsBundleItem.GetQuantityFromBaseReward.
    /// </summary>
    List<ItemCounts> MakeDistinctRewards(BaseReward[] rewards)
    {
        List<ItemCounts> rewardsToReturn = new List<ItemCounts>();
        if ( rewards == null )
        {
            return rewardsToReturn;
        }

        for (int i = 0; i < rewards.Length; ++i)
        {
            CurrencyReward currencyReward = rewards[i] as CurrencyReward;
            TimeLimitedPerkReward perkReward = rewards[i] as TimeLimitedPerkReward;
            TimeLimitedEvolutionMaterialReward timeLimitedEvoReward = rewards[i] as TimeLimitedEvolutionMaterialReward;
            MaterialReward primusReward = rewards[i] as MaterialReward;
            CraftingResourceReward craftingResourceReward = rewards[i] as CraftingResourceReward;
            EvolutionMaterialReward evoMaterialReward = rewards[i] as EvolutionMaterialReward;
            BattleBoosterReward boosterReward = rewards[i] as BattleBoosterReward;
            StatueReward statueReward = rewards[i] as StatueReward;
            TitanGearReward titanGearReward = rewards[i] as TitanGearReward;

            if (currencyReward != null)
            {
                MakeDistinctCurrencyReward(currencyReward, rewardsToReturn);
            }
            else if (perkReward != null)
            {
                MakeDistinctTimeLimitedReward(perkReward, rewardsToReturn);
            }
            else if (timeLimitedEvoReward != null)
            {
                MakeDistinctTimeLimitedEvoReward(timeLimitedEvoReward, rewardsToReturn);
            }
            else if (primusReward != null)
            {
                MakeDistinctPrimusReward(primusReward, rewardsToReturn);
            }
            else if (craftingResourceReward != null)
            {
                MakeDistinctCraftingResourceReward(craftingResourceReward, rewardsToReturn);
            }
            else if (evoMaterialReward != null)
            {
                MakeDistinctEvoMaterialReward(evoMaterialReward, rewardsToReturn);
            }
            else if (boosterReward != null)
            {
                MakeDistinctBattleBoosterReward(boosterReward, rewardsToReturn);
            }
            else if (statueReward != null)
            {
                MakeDistinctStatueReward(statueReward, rewardsToReturn);
            }
            else if (titanGearReward != null)
            {
                MakeDistinctTitanGearReward(titanGearReward, rewardsToReturn);
            }
            else
            {
                int quantity = LiveOpsBundleItem.GetQuantityFromBaseReward(rewards[i]);
                rewardsToReturn.Add(new ItemCounts(rewards[i], quantity));
            }
        }

        return rewardsToReturn;
    }

    /// <summary>
    /// Gear rewards with the same gear_id are merged by counting occurrences, so each one adds 1
    /// and its own quantity is not read.
    /// </summary>
    private void MakeDistinctTitanGearReward(TitanGearReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            TitanGearReward rewardToCompare = rewardsToReturn[i].reward as TitanGearReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.gear_id == reward.gear_id)
                {
                    rewardsToReturn[i].quantity++;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, 1));
        }
    }

    /// <summary>
    /// Statue rewards with the same statue_id are merged by counting occurrences.
    /// </summary>
    private void MakeDistinctStatueReward(StatueReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            StatueReward rewardToCompare = rewardsToReturn[i].reward as StatueReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.statue_id == reward.statue_id)
                {
                    rewardsToReturn[i].quantity++;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, 1));
        }
    }

    /// <summary>
    /// Booster rewards with the same boost_id are merged by adding each reward's quantity. A new
    /// entry starts at that quantity rather than at 1.
    /// </summary>
    private void MakeDistinctBattleBoosterReward(BattleBoosterReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            BattleBoosterReward rewardToCompare = rewardsToReturn[i].reward as BattleBoosterReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.boost_id == reward.boost_id)
                {
                    rewardsToReturn[i].quantity += reward.quantity;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, reward.quantity));
        }
    }

    /// <summary>
    /// Evolution material rewards with the same id are merged by summing their quantities.
    /// </summary>
    private void MakeDistinctEvoMaterialReward(EvolutionMaterialReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            EvolutionMaterialReward rewardToCompare = rewardsToReturn[i].reward as EvolutionMaterialReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.evolutionMaterial_id == reward.evolutionMaterial_id )
                {
                    rewardsToReturn[i].quantity += reward.quantity;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, reward.quantity));
        }
    }

    /// <summary>
    /// Crafting resource rewards with the same id are merged by summing their quantities.
    /// </summary>
    private void MakeDistinctCraftingResourceReward(CraftingResourceReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            CraftingResourceReward rewardToCompare = rewardsToReturn[i].reward as CraftingResourceReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.craftingResource_id == reward.craftingResource_id)
                {
                    rewardsToReturn[i].quantity += reward.quantity;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, reward.quantity));
        }
    }

    /// <summary>
    /// A match needs the same material id and also the same experience given and element on the
    /// material. Rewards that differ in either stay as separate entries. Matching rewards have
    /// their quantities summed.
    /// </summary>
    private void MakeDistinctPrimusReward(MaterialReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            MaterialReward rewardToCompare = rewardsToReturn[i].reward as MaterialReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.material_id == reward.material_id &&
                    rewardToCompare.material.experienceGiven == reward.material.experienceGiven &&
                    rewardToCompare.material.materialElement == reward.material.materialElement)
                {
                    rewardsToReturn[i].quantity += reward.quantity;
                    found = true;
                }
            }
        }
        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, reward.quantity));
        }
    }

    /// <summary>
    /// A match needs the same material id, duration and max inventory seconds. For example, two
    /// 1-hour boosts of one material merge, but a 1-hour and a 2-hour boost do not. Matches are
    /// counted by occurrence.
    /// </summary>
    private void MakeDistinctTimeLimitedEvoReward(TimeLimitedEvolutionMaterialReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            TimeLimitedEvolutionMaterialReward rewardToCompare = rewardsToReturn[i].reward as TimeLimitedEvolutionMaterialReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.evolutionMaterial_id == reward.evolutionMaterial_id &&
                    rewardToCompare.durationSeconds == reward.durationSeconds && 
                    rewardToCompare.maxInventorySeconds == reward.maxInventorySeconds)
                {
                    rewardsToReturn[i].quantity++;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, 1));
        }
    }

    /// <summary>
    /// Each call below passes the perk cast to one subtype. A failed cast passes null, which
    /// MakeDistinctTimeLimitedPerk rejects, so only the comparer for a matching subtype can find a
    /// duplicate. A null perk, a subtype not listed, or no match adds a new entry with count 1.
    /// </summary>
    private void MakeDistinctTimeLimitedReward(TimeLimitedPerkReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        PerkTemplate perkTemplate = reward.perk;

        if (perkTemplate != null)
        {
            found |= MakeDistinctTimeLimitedPerk(reward, perkTemplate as CanvasModifierPerk, rewardsToReturn, MakeDistinctCanvasPerk);
            found |= MakeDistinctTimeLimitedPerk(reward, perkTemplate as TitanValueModifierPerk, rewardsToReturn, MakeDistinctTitanPerk);
            found |= MakeDistinctTimeLimitedPerk(reward, perkTemplate as TroopModifierPerk, rewardsToReturn, MakeDistinctTroopPerk);
            found |= MakeDistinctTimeLimitedPerk(reward, perkTemplate as ValueModifierPerk, rewardsToReturn, MakeDistinctValuePerk);
        }
        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, 1));
        }
    }

    delegate bool ArePerksEqual( PerkTemplate perk, PerkTemplate perkToCompare );

    /// <summary>
    /// The type test is false for a null perk. The search stops at the first existing entry whose
    /// perk is the same subtype and that the comparer accepts. It adds 1 to that entry and returns
    /// true; otherwise it returns false and leaves the list unchanged.
    /// </summary>
    bool MakeDistinctTimeLimitedPerk<PerkType>(TimeLimitedPerkReward reward, PerkType perk, List<ItemCounts> rewardsToReturn, ArePerksEqual comparer) where PerkType : PerkTemplate
    {
        if (perk is PerkType)
        {
            for (int i = 0; i < rewardsToReturn.Count; ++i)
            {
                TimeLimitedPerkReward rewardToCompare = rewardsToReturn[i].reward as TimeLimitedPerkReward;
                if ( rewardToCompare != null )
                {
                    PerkType perkToCompare = rewardToCompare.perk as PerkType;
                    if (perkToCompare != null)
                    {
                        if (comparer(perk, perkToCompare))
                        {
                            rewardsToReturn[i].quantity++;
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The comparers are only called with two perks already cast to the same subtype, so the casts
    /// inside them succeed. Canvas perks are equal when they target the same canvas.
    /// </summary>
    bool MakeDistinctCanvasPerk(PerkTemplate perk, PerkTemplate perkToCompare)
    {
        CanvasModifierPerk canvasModifierPerk = perk as CanvasModifierPerk;
        CanvasModifierPerk canvasModifierPerkToCompare = perkToCompare as CanvasModifierPerk;
        
        return canvasModifierPerkToCompare.canvas == canvasModifierPerk.canvas;
    }

    /// <summary>
    /// Titan value perks are equal when both perk type and value match.
    /// </summary>
    bool MakeDistinctTitanPerk(PerkTemplate perk, PerkTemplate perkToCompare)
    {
        TitanValueModifierPerk canvasModifierPerk = perk as TitanValueModifierPerk;
        TitanValueModifierPerk canvasModifierPerkToCompare = perkToCompare as TitanValueModifierPerk;

        return canvasModifierPerkToCompare.perkType == canvasModifierPerk.perkType &&
            canvasModifierPerkToCompare.value == canvasModifierPerk.value;
    }

    /// <summary>
    /// Troop perks must match on perk type, troop type and value.
    /// </summary>
    bool MakeDistinctTroopPerk(PerkTemplate perk, PerkTemplate perkToCompare)
    {
        TroopModifierPerk canvasModifierPerk = perk as TroopModifierPerk;
        TroopModifierPerk canvasModifierPerkToCompare = perkToCompare as TroopModifierPerk;

        return canvasModifierPerkToCompare.perkType == canvasModifierPerk.perkType && 
            canvasModifierPerkToCompare.troopType == canvasModifierPerk.troopType &&
            canvasModifierPerkToCompare.value == canvasModifierPerk.value;
    }

    /// <summary>
    /// Value perks are equal when both perk type and value match.
    /// </summary>
    bool MakeDistinctValuePerk(PerkTemplate perk, PerkTemplate perkToCompare)
    {
        ValueModifierPerk canvasModifierPerk = perk as ValueModifierPerk;
        ValueModifierPerk canvasModifierPerkToCompare = perkToCompare as ValueModifierPerk;

        return canvasModifierPerkToCompare.perkType == canvasModifierPerk.perkType &&
            canvasModifierPerkToCompare.value == canvasModifierPerk.value;
    }

    /// <summary>
    /// Currency matches on both type and amount, so three 100-gold rewards become one entry with
    /// count 3, while 100 gold and 200 gold stay separate.
    /// </summary>
    private void MakeDistinctCurrencyReward(CurrencyReward reward, List<ItemCounts> rewardsToReturn)
    {
        bool found = false;
        for (int i = 0; i < rewardsToReturn.Count; ++i)
        {
            CurrencyReward rewardToCompare = rewardsToReturn[i].reward as CurrencyReward;
            if (rewardToCompare != null)
            {
                if (rewardToCompare.resource.type == reward.resource.type &&
                    rewardToCompare.resource.amount == reward.resource.amount )
                {
                    rewardsToReturn[i].quantity++;
                    found = true;
                }
            }
        }

        if (!found)
        {
            rewardsToReturn.Add(new ItemCounts(reward, 1));
        }
    }

    /// <summary>
    /// Does nothing if the widget or the rewards are null. Items are added as children of the
    /// widget, and the layout pass then positions every child of the widget, including any already
    /// there. Calling this again on the same widget adds a further set of items.
    /// </summary>
    void SetupBundleItems(UIWidget widget, BaseReward[] rewards)
    {
        if (widget != null && rewards != null)
        {
            LiveOpsBundleItem itemToCopy = itemPrefab.gameObject.GetComponent<LiveOpsBundleItem>();

            List<ItemCounts> itemCounts = MakeDistinctRewards(rewards);

            for (int i = 0; i < itemCounts.Count; i++)
            {
                GameObject itemObj = NGUITools.AddChild(widget.gameObject, itemToCopy.gameObject);

                LiveOpsBundleItem item = itemObj.GetComponent<LiveOpsBundleItem>();
                if (item != null)
                {
                    item.Setup(itemCounts[i].reward, itemCounts[i].quantity);
                }
            }

            UpdateBundleItemPositions(widget);
        }
    }

    /// <summary>
    /// A null bundle leaves every label, image and button as it is in the prefab. Rewards and
    /// gifted rewards are built into their own widgets independently.
    /// </summary>
    void Setup(LiveTimeLimitedBundle _liveOpsBundle)
    {
        liveOpsBundle = _liveOpsBundle;
        if (liveOpsBundle != null)
        {
            SetupBundleItems(ItemWidget, liveOpsBundle.rewards);
            SetupBundleItems(GiftItemWidget, liveOpsBundle.giftedRewards);

            string bundleName = liveOpsBundle.name;
            string bundleDescription = liveOpsBundle.longDescription;

            if (ScalingSprite != null)
            {
                bool foundImage = false;

                // Uses the bundle's own full-screen image when its id resolves to a sprite.
                // Otherwise it uses the configured default, and leaves the sprite unchanged if
                // neither exists.
                if (!string.IsNullOrEmpty(liveOpsBundle.fullScreenImage))
                {
                    ScalingSprite scalingSprite = ResourceLoader.Instance.GetScalingSpriteByID(liveOpsBundle.fullScreenImage);
                    if (scalingSprite != null)
                    {
                        ResourceLoader.Instance.LoadInto(ScalingSprite, scalingSprite);
                        foundImage = true;
                    }
                }

                if (!foundImage && Config.UIConfig.timeLimitedLargeSpriteDefault != null)
                {
                    ResourceLoader.Instance.LoadInto(ScalingSprite, Config.UIConfig.timeLimitedLargeSpriteDefault);
                }
            }

            InAppPurchaseSku sku = Config.Shared.GetInAppPurchaseSkuById(liveOpsBundle.sku);
            // The button text is empty when the SKU is not found in the shared config.
            string skuName = (sku != null) ? WolfIAP.GetPriceStr(sku) : string.Empty;

            if (titleLabel != null)
            {
                titleLabel.text = Lang.Tran(bundleName).ToUpper();
            }

            if (descriptionLabel != null)
            {
                descriptionLabel.text = Lang.Tran(bundleDescription);
            }

            if (BuyButton != null)
            {
                BuyButton.SetText(skuName);
                // GetPurchaseContext runs when the button is clicked, so alliance membership is
                // checked at purchase time rather than at setup. The coroutine runs on the session
                // object, so it is not tied to this dialog's lifetime.
                BuyButton.ResetOnClick((b) =>
                {
                    Session.Instance.StartCoroutine(WolfIAP.StartPurchaseTask(WolfIAP.ePurchaseSourceType.LiveOpsBundle, GetPurchaseContext(liveOpsBundle), liveOpsBundle, null, null, trafficSource));
                });
            }
            
            // Shows the extra-percent badge only for a positive bonus and hides it otherwise. For
            // example, 25 gives the fallback text "+25%".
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
            
            if (countdown != null)
            {
                // The bundle's end time is read as a Unix timestamp.
                countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)liveOpsBundle.endTime));
            }
        }
    }
}
