/*
 * Checks whether the player can afford one resource amount and, when they can't, builds a
 * RequirementDialogData that shows a way to get it, reporting the outcome through a
 * RequirementActionResult callback. Evaluate only calls CanAfford on the template resource, while
 * Act picks one path: a storage-upgrade prompt when the amount exceeds the storage cap, a shop
 * prompt for premium, a free or paid top-up for Stones, an offer to buy the shortfall with premium
 * (for one or two resources), or a plain message. Each purchase checks the premium balance first,
 * then enqueues a BuyResourceCommand. ActSuccess adds a diamond confirmation step for premium
 * spends.
 */
using comms;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using System;
using System.Collections.Generic;
using System.Linq;

public class ResourcePredicate : BasePredicate
{
    /// <summary>
    /// The requirement being checked; its resource holds the type and amount that Evaluate and Act
    /// use.
    /// </summary>
    public readonly ResourceRequirement template;
    /// <summary>
    /// Set only by AddSecondResourceIfCombinable. When non-null, the short message and the purchase
    /// offer in Act cover both resources in one dialog, but Evaluate still checks only template.
    /// </summary>
    private ResourceRequirement secondResourceRequired;
	/// <summary>
	/// Passed to CanBeTransferedFromPremium and GetCostToBuyResource, and its id to
	/// BuyResourceCommand; null is allowed, and the command then gets a null id.
	/// </summary>
	public PointsEvent pointsEvent;

    public ResourcePredicate(ResourceRequirement resourceRequirement) : base(resourceRequirement)
    {
        template = resourceRequirement;
    }

    public static ResourcePredicate Create(Resource resource)
    {
        // A null resource gives a null predicate rather than an empty requirement.
        return resource == null ? null : Create(resource.type, resource.amount);
    }

    public static ResourcePredicate Create( ResourceType type, int amount)
    {
        ResourceRequirement requirement = new ResourceRequirement(Config.GameHandle.Root);
        // The id is the enum name and the amount joined by a hyphen, for example Stones and 6 give
        // "Stones-6", so equal type and amount give equal ids.
        requirement.id = type + "-" + amount;
        requirement.resource = ConfigUtils.CreateResource(type, amount);
        return new ResourcePredicate(requirement);
    }
    
    /// <summary>
    /// Combines the resources if they both can be purchased with gems and the cap on their resource types are smaller
    /// than the requirement resource values. If the resources are combined it return true.
    /// 
    /// </summary>
    /// <param name="res">The resource</param>
    /// <returns>true if it is combined into a single resource requirement</returns>
    public bool AddSecondResourceIfCombinable(Resource res, PlayerProfile profile)
    {
        // Both resources must pass WouldPurchaseResource. The second one is kept separately and
        // template stays unchanged, so the caller adds no second predicate for it.
        if (WouldPurchaseResource(res.type, res.amount, profile) && WouldPurchaseResource(template.resource.type, template.resource.amount, profile))
        {
            secondResourceRequired = new ResourceRequirement(Config.GameHandle.Root);
            secondResourceRequired.resource = ConfigUtils.CreateResource(res.type, res.amount);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// True only when the type can be bought with premium, is neither Stones nor Premium, the
    /// player is short of it, and storage can hold the full amount. Example: amount 1000, 400 held,
    /// cap 5000 gives a shortfall of 600 and true. A cap of 800, or exactly 1000, gives false,
    /// because the cap must be negative (no cap) or strictly greater than the amount.
    /// </summary>
    private bool WouldPurchaseResource(ResourceType type, int amount, PlayerProfile profile)
    {
        if (ConfigUtils.CanBeTransferedFromPremium(type, pointsEvent) && type != ResourceType.Stones && type != ResourceType.Premium)
        {
            int needed = amount - profile.Resources.Get(type);
            if(needed > 0)
            {
                int cap = profile.Resources.GetCap(type);
                if(cap < 0 || cap > amount)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public override bool Evaluate(RequirementContext context) 
    {
        // With no profile there is nothing to check, so the requirement fails.
        if (context == null || context.Profile == null)
            return false;
        
        return context.Profile.Resources.CanAfford(template.resource);
    }
    
    public override string GetShortMessage(RequirementContext context) {
        if (secondResourceRequired != null)
        {
            return GetShortMessageForTwoResources(context);
        }
        // Shortfall shown to the player, for example amount 1000 with 400 held gives "600" after
        // comma formatting.
        int needed = template.resource.amount - context.Profile.Resources.Get(template.resource.type);
        // Tries a per-type key built from the lower-cased enum name, then falls back to the
        // generic "cant-afford" key when no translation exists.
        string id = "cant-afford-" + template.resource.type.ToString().ToLower();
        if (!Lang.HasTran(id))
        {
            id = "cant-afford";
        }
        return Lang.Tran(id, "amountNeeded", StringUtils.AddCommasToNumber(needed), null);
    }
    
    private string GetShortMessageForTwoResources(RequirementContext context)
    {
        // Both shortfalls are computed the same way as in GetShortMessage and filled into one
        // combined message.
        int needed = template.resource.amount - context.Profile.Resources.Get(template.resource.type);
        int needed2 = secondResourceRequired.resource.amount - context.Profile.Resources.Get(secondResourceRequired.resource.type);
        string id = "cant-afford-multiple";
        if (!Lang.HasTran(id))
        {
            id = "cant-afford";
        }
        return Lang.Tran(id, new Dictionary<string, string>{{"amount1", StringUtils.AddCommasToNumber(needed)},
                {"res1", WolfLang.GetName(template.resource.type)},
                {"amount2", StringUtils.AddCommasToNumber(needed2)},
                {"res2", WolfLang.GetName(secondResourceRequired.resource.type)},
            }, "Need [amount1] [res1] and [amount2] [res2]");
    }

    public override void Act(RequirementContext context, Action<RequirementActionResult> callback)
    {
        Resource res = template.resource;
        // A negative cap means no limit, which is why the storage branch below requires cap >= 0.
        int cap = context.Profile.Resources.GetCap(template.resource.type);
        // The profile's Clide plus the current UTC file time. The same id goes to the analytics
        // event and to any BuyResourceCommand, so the two can be matched.
        string trackingId = Session.Instance.Profile.Clide + "-" + DateTime.UtcNow.ToFileTimeUtc();
        
        RequirementActionResult result = new RequirementActionResult();
        
        RequirementDialogData req = new RequirementDialogData();
        // Default callback, used when a branch doesn't replace it: it forwards result with Success
        // and Cancelled both false.
        req.Callback = delegate(bool actioned) {
            callback(result);
        };
        int needed = res.amount - context.Profile.Resources.Get(res.type);
        // Buying can't help when the amount is above the storage cap, so the player is sent to
        // increase storage instead. Mithril skips this branch and is handled by the later ones.
        if (cap >= 0 && res.amount > cap && res.type != ResourceType.Mithril)
        {
            // Can only afford up to storage cap - find storage and take player there
            req.Title = Lang.Tran("increase-resource-storage", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)} }, "Increase [ResourceName] Storage");
            req.Desc = Lang.Tran("need-to-upgrade-storage", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)} }, "You need to upgrade [ResourceName] storage before you can afford.");
            req.CTA = Lang.Tran("button-ok", "OK");
			TileWorld world = context.Profile.World;
            // Shop buildings with gold storage that the player can build at their current castle
            // level, that is where CanBuildAnotherAtCastleLevel gives a value from 0 up to
            // CastleLevel.
            List<BuildingTemplate> shopBuildings = Config.Shared.shopCategories
                .SelectMany((ShopCategory cat) => cat.items)
                .Where((ShopCategoryItem item) => {
                    if (item == null || item.building == null || item.building.goldStorage <= 0)
                    {
                        return false;
                    }
                    int buildLevel = TileWorldUtils.CanBuildAnotherAtCastleLevel(world, item.building);
                    return buildLevel >= 0 && buildLevel <= context.Profile.CastleLevel;
                })
                .Select((ShopCategoryItem item) => item.building).ToList();
            if (shopBuildings.Count > 0)
            {
                shopBuildings.Sort(delegate(BuildingTemplate a, BuildingTemplate b) {
                    // Sorts by cost, highest first, with a null cost counted as 0. For costs 300
                    // and 1000 the order becomes 1000, 300, so First() below is the most expensive
                    // one.
                    return (b.cost != null ? b.cost.amount : 0) - (a.cost != null ? a.cost.amount : 0);
                });
            }
            TileEntity storage = null;
            world.Entities.ForEachTargetableBuilding(delegate(EntityBuilding b) {
				if (b.Template is BuildingTemplate && b.TemplateAsBuilding.goldStorage > 0 
                    && EntityConfigUtils.GetBuildingType(b.TemplateAsBuilding) == BuildingType.Storage)
                {
                    // Keeps the placed storage building with the smallest goldStorage.
                    if (storage == null || storage.TemplateAsBuilding.goldStorage > b.TemplateAsBuilding.goldStorage)
                    {
                        storage = b.Entity;
                    }
                }

                return true;
            });
            // If no storage building is placed, the dialog keeps the default callback and gets no
            // image or Show Me button.
            if (storage != null)
            {
                req.buildingTemplate = storage.TemplateAsBuilding;
                if (req.buildingTemplate != null)
                {
                    req.Dialog = Config.Shared.uiConfig.imageResourceRequirementDialog;
                }

                // Only show 'Show Me' if we can resolve pointing at a world entity
                if (RequirementDialog.CanPointToWorldEntity())
                {
                    req.CTA = Lang.Tran("showme", "Show Me");
                }
	            req.Callback = delegate(bool actioned) {
	                if (actioned)
	                {
	                    // Confirming opens the store at the top shop building and reports Success
	                    // false. Without a buildable one, it points the camera at the smallest
	                    // storage. Cancelled is set whenever the player dismisses.
	                    if (shopBuildings.Any())
	                    {
	                        // Player can still buy a bigger storage to move up the cap limit so directly take them to the shop
	                        StoreDirectionAction action = new StoreDirectionAction(Config.GameHandle.Root);
	                        action.building_id = shopBuildings.First().id;
	                        Session.Instance.Actions.Run(new BaseAction[] { action });
	                        result.Success = false;
	                    }
	                    else
	                    {
	                        RequirementDialog.PointToWorldEntity(storage);
	                    }
	                }
	                result.Cancelled = !actioned;
	                callback(result);
	            };
            }
        }
        else if (res.type == ResourceType.Premium && needed > 0)
        {
            // The shop prompt's callback never calls the caller, so the caller's callback runs
            // here right away, with Success false, before the dialog is shown.
            SetUpRequirementToBuyPremium(req, needed);
            callback(result);
        }
        // Stones are limited to max 6 and require special treatment - they can only be topped up once and don't have a shop item
        // so we don't want the regular 'Ok get diamonds' flow for them.
        else if (res.type == ResourceType.Stones)
        {
            bool freeTopupAllowed = true;
            // Free top-ups are allowed by default and are limited only when the global requirement
            // is configured.
            if (Config.Globals.freeBattlestoneTopupRequirement != null)
            {
                freeTopupAllowed = Requirements.Eval(Config.Globals.freeBattlestoneTopupRequirement);
            }
			req.Dialog = Config.Shared.uiConfig.battleStoneRequirementDialog;
        	req.Title = Lang.Tran("not-enough-resource", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)} }, "Not Enough [ResourceName]");
			// The purchase tops the player up to the cap. With a cap of 6, 2 held and a per-stone
			// cost of 10, it buys 4 stones for 40 diamonds. The cast truncates any fraction.
			int amountToBuy = (int)Config.Shared.globals.stonesCap - context.Profile.Resources.Get(res.type);
			int diamondCost = (int)(Config.Shared.globals.costToBuyAStone * amountToBuy);
            int numStoneTopups = context.Profile.profileExtraTo.freeBattleStoneTopups;
            // A free top-up is offered when allowed and at least one is left. With exactly one
            // left the "last free" text is shown; otherwise the text shows the count remaining
            // after this one.
            req.FreeTopup = freeTopupAllowed && numStoneTopups > 0;
            if (freeTopupAllowed && numStoneTopups == 1)
            {
                req.Desc = Lang.Tran("battlestonesreqs-status-lastfree", "This is your LAST FREE REFILL, go forth and destroy your enemies!");
            }
            else if (req.FreeTopup)
            {
                req.Desc = Lang.Tran("battlestonesreqs-status-free", "NumRefillsAfterThis", (numStoneTopups - 1).ToString(), "This refill is free, go forth and destroy your enemies! [NumRefillsAfterThis] remaining after this!");
            }
            else
            {
                req.Desc = string.Empty;
            }
   			req.CTA = Lang.Tran("get-more-battlestones", "ResourceAmount", amountToBuy.ToString(), null);
            req.ResourceCost = ConfigUtils.CreateResource(ResourceType.Premium, diamondCost);
            req.Callback = delegate(bool actioned) {
                if (actioned)
                {
                    // A free top-up only enqueues FreeTopupCommand and reports success. A paid one
                    // goes through the premium balance check, which may open the shop prompt and
                    // report false.
                    if (req.FreeTopup)
                    {
                        FreeTopupCommand.CreateAndEnqueue();
                        result.Success = true;
                    }
                    else
                    {
                        Resource buyResource = ConfigUtils.CreateResource(res.type, amountToBuy);
                        result.Success = TryExchangeFromPremium(context, buyResource, diamondCost, trackingId);
                    }
                }
                else
                {
                    result.Cancelled = true;
                }
                callback(result);
            };
        }
        else if (needed > 0 && ConfigUtils.CanBeTransferedFromPremium(res.type, pointsEvent))
        {
            int secondaryNeeded = 0;
            if (secondResourceRequired != null)
            {
                // The second resource is offered only while the player is still short of it;
                // otherwise only the first shortfall is sold.
                secondaryNeeded = secondResourceRequired.resource.amount - context.Profile.Resources.Get(secondResourceRequired.resource.type);
            }
            if (secondaryNeeded > 0)
            {
                ActOnSecondResource(context, callback, req, res, needed, secondaryNeeded, result, trackingId);
            }
            else
            {
                req.Title = Lang.Tran("not-enough-resource", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)} }, "Not Enough [ResourceName]");
                // The price is fixed when the dialog is built, and the callback charges that same
                // amount.
                int diamondCost = ResourceCost.GetCostToBuyResource(res.type, needed, pointsEvent);
                req.ResourceCost = ConfigUtils.CreateResource(ResourceType.Premium, diamondCost);
                req.Desc = Lang.Tran("buy-missing-resource-for", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)}, {"DiamondCost", StringUtils.AddCommasToNumber(diamondCost)} }, "Buy the missing [ResourceName] for [DiamondCost] diamonds?");
                req.CTA = Lang.Tran("button-agree-yes", "Yes");
                req.Callback = delegate(bool actioned) {
                    if (actioned)
                    {
                        Resource buyResource = ConfigUtils.CreateResource(res.type, needed);
                        result.Success = TryExchangeFromPremium(context, buyResource, diamondCost, trackingId);
                    }
                    else
                    {
                        result.Cancelled = true;
                    }
                    callback(result);
                };
            }
        }
        else
        {
            // No way to buy this resource, so the dialog only explains the shortfall. The text
            // comes from GetShortMessage, which gives the two-resource wording when a second
            // resource is set.
            req.Title = Lang.Tran("not-enough-resource", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(res.type)} }, "Not enough [ResourceName]");
            req.Desc = GetShortMessage(context);
            req.CTA = Lang.Tran("button-ok", null);
        }
        
        // The event is sent on every path before the dialog is shown. The quantity is the raw
        // shortfall of the template resource, not the top-up or combined amount.
        const string analyticsError = "ig.insufficient";
        string id = ConfigUtils.GetId(context.Target);
        string itemGroup = Analytics.GetIGGroup(context.Target);
        Analytics.TrackEvent(analyticsError, new Dictionary<string, string>
        {
            {"ig_item", id},
            {"ig_currency_quantity_spend", needed.ToString()},
            {"ig_currency_type_spend", res.type.ToString()},
            {"ig_item_group", itemGroup},
            {"transaction_id", trackingId},
        });

        // Shown for every branch. The caller's callback then runs when the dialog calls
        // req.Callback, except on the premium branch, which already called it.
        RequirementDialog.Show(req);
    }
	
	public override void ActSuccess(RequirementContext context, Action<RequirementActionResult> callback)
	{
		Resource res = template.resource;
		// A premium spend the player can afford may first need confirming. On close, Success and
		// Cancelled follow the dialog's Confirmed flag. If no dialog is returned, it falls back to
		// the base behaviour.
		if (res.type == ResourceType.Premium && DiamondConfirmDialog.ShouldShow(res.amount))
        {
            DiamondConfirmDialog diamondDialog = DiamondConfirmDialog.Show(res.amount);
            if (diamondDialog)
            {
                diamondDialog.Closed += delegate(SABaseDialog dialog) {
                    if (callback != null)
                    {
                        callback(new RequirementActionResult{Success = diamondDialog.Confirmed, Cancelled = !diamondDialog.Confirmed});
                    }
                };
            }
            else
            {
                base.ActSuccess(context, callback);
            }
        }
        else
        {
            base.ActSuccess(context, callback);
        }
	}
    
    private void ActOnSecondResource(RequirementContext context, Action<RequirementActionResult> callback, RequirementDialogData req, Resource res, int needed,int secondaryNeeded, RequirementActionResult result, string trackingId)
    {
        req.Title = Lang.Tran("not-enough-resource-multiple", new Dictionary<string, string>{ {"ResourceName1", WolfLang.GetName(res.type)}, {"ResourceName2", WolfLang.GetName(secondResourceRequired.resource.type)} },
            "Not Enough [ResourceName1] or [ResourceName2]");
        // Each resource is priced separately and the total is shown, for example 30 + 45 = 75
        // diamonds. On confirm each purchase carries its own price.
        int diamondCost1 = ResourceCost.GetCostToBuyResource(res.type, needed, pointsEvent);
        int diamondCost2 = ResourceCost.GetCostToBuyResource(secondResourceRequired.resource.type, secondaryNeeded, pointsEvent);
        int diamondCost = diamondCost1 + diamondCost2;
        req.ResourceCost = ConfigUtils.CreateResource(ResourceType.Premium, diamondCost);
        req.Desc = Lang.Tran("buy-missing-resource-for-multiple", new Dictionary<string, string>{ {"ResourceName1", WolfLang.GetName(res.type)}, {"ResourceName2", WolfLang.GetName(secondResourceRequired.resource.type)}, {"DiamondCost", StringUtils.AddCommasToNumber(diamondCost)} }, "Buy the missing [ResourceName1] and [ResourceName2] for [DiamondCost] diamonds?");
        req.CTA = Lang.Tran("button-agree-yes", "Yes");
        req.Callback = delegate(bool actioned) {
            if (actioned)
            {
                List<KeyValuePair<Resource, int>> purchases = new List<KeyValuePair<Resource, int>>();
                purchases.Add(new KeyValuePair<Resource, int>(ConfigUtils.CreateResource(res.type, needed), diamondCost1));
                purchases.Add(new KeyValuePair<Resource, int>(ConfigUtils.CreateResource(secondResourceRequired.resource.type, secondaryNeeded), diamondCost2));
                result.Success = TryExchangeMultipleResourcesFromPremium(context, purchases, trackingId); 
            }
            else
            {
                result.Cancelled = true;
            }
            callback(result);
        };
    }
    
    private bool TryExchangeMultipleResourcesFromPremium(RequirementContext context, List<KeyValuePair<Resource,int>> purchases, string transactionTrackingId)
    {
        // A null list sums to 0 and enqueues nothing.
        int totalDiamondCost = 0;
        if (purchases != null)
        {
            foreach(KeyValuePair<Resource,int> purchase in purchases)
            {
                totalDiamondCost += purchase.Value;
            }
        }
        
        // The whole total must be covered before any command is enqueued, so either every purchase
        // is sent or none.
        int premiumNeeded = totalDiamondCost - context.Profile.Resources.Get(ResourceType.Premium);
        // Do we have enough diamonds to buy both resources?
        if (premiumNeeded > 0)
        {
            // This second dialog opens from inside the first dialog's callback. The false return
            // then becomes result.Success.
            RequirementDialogData req = new RequirementDialogData();
			SetUpRequirementToBuyPremium(req, premiumNeeded);
			RequirementDialog.Show(req);
			return false;
        }
        
        if(purchases != null)
        {
            foreach (KeyValuePair<Resource,int> purchase in purchases)
            {
                Resource premiumResource = ConfigUtils.CreateResource(ResourceType.Premium, purchase.Value);
                // One command per resource, each charged its own share and all sharing the same
                // tracking id.
                BuyResourceCommand.CreateAndEnqueue(purchase.Key, premiumResource, transactionTrackingId, pointsEvent != null ? pointsEvent.id : null);
            }
        }
        return true;
    }

    private bool TryExchangeFromPremium(RequirementContext context, Resource nonPremium, int premium, string transactionTrackingId)
    {
        // Example: price 120 with 100 held gives 20 missing, which is shown in the shop prompt.
        int needed = premium - context.Profile.Resources.Get(ResourceType.Premium);
        if (needed > 0)
        {
            RequirementDialogData req = new RequirementDialogData();
			SetUpRequirementToBuyPremium(req, needed);
			RequirementDialog.Show(req);
            return false;
        }
        Resource premiumResource = ConfigUtils.CreateResource(ResourceType.Premium, premium);
        BuyResourceCommand.CreateAndEnqueue(nonPremium, premiumResource, transactionTrackingId, pointsEvent != null ? pointsEvent.id : null);
        return true;
    }
	
	/// <summary>
	/// Fills req with a "visit shop" prompt. Its callback opens the shop on confirm and does
	/// nothing on dismiss, so callers must report their own result.
	/// </summary>
	private void SetUpRequirementToBuyPremium(RequirementDialogData req, int needed)
	{
        req.Title = Lang.Tran("not-enough-resource", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(ResourceType.Premium)} }, "Not Enough [ResourceName]");
        req.Desc = Lang.Tran("you-need-number-resource", new Dictionary<string, string>{ {"ResourceName", WolfLang.GetName(ResourceType.Premium)}, {"Amount", StringUtils.AddCommasToNumber(needed)} }, "You need [Amount] [ResourceName].");
        req.CTA = Lang.Tran("button-visit-shop", "Visit shop");

        req.Callback = delegate(bool actioned) {
			if (actioned)
			{
				// Find any shop category with IAPs
				ShopCategory category = Array.Find(Config.Shared.shopCategories, (ShopCategory c) => { return Array.Exists(c.items, (ShopCategoryItem i) => { return i.inAppPurchaseBundle != null; }); });
				if (category != null)
				{
					ShopDialog.ShowCategory(category);
				}
				else
				{
					ShopDialog.Show();
				}
			}
        };
	}
}
