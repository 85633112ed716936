/*
 * Wraps an inventory entry and decides, from the runtime type of its reward, how it is used,
 * consumed and drawn in a cell. Use sends materials and evolution materials to the titan browser
 * and crafting resources to their use actions or recipe list. It activates time-limited perks and
 * ancients through a command and otherwise falls back to Consume. Consume opens chests at once,
 * asks for confirmation when a currency would overflow its storage cap, and otherwise enqueues a
 * consume command. Populate fills a cell's portrait, rarity, timed or normal layout, and selection
 * state.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using Crafting;

public class InventoryItem : BaseInventoryItem
{
    protected PlayerProfile profile;
    protected InventoryItemTO item;
    /// <summary>
    /// Captured once from item.reward at construction and used for drawing. Use and Consume read
    /// item.reward directly.
    /// </summary>
    private BaseReward baseReward;

    public InventoryItem(PlayerProfile profile, InventoryItemTO item, int sectionIndex, int cellIndex, int rowIndex) : base(sectionIndex, cellIndex, rowIndex)
    {
        this.profile = profile;
        this.item = item;
        this.baseReward = item.reward;
    }

    public BaseReward BaseReward
    {
        get { return this.baseReward; }
    }

    public InventoryItemTO ItemTO
    {
        get { return this.item; }
    }

    public override int Count()
    {
        return item.count;
    }

    public override bool ShouldShowGachaTooltip()
    {
        if (item.reward is ChestReward)
        {
            return true;
        }

        return base.ShouldShowGachaTooltip();
    }

    /// <summary>
    /// The type checks run in order, and the first matching reward type decides the action.
    /// </summary>
    public override void Use()
    {
        if (item.reward is MaterialReward)
        {
            BattleSetupBrowseTitanPanel.ShowForMaterial(item.reward as MaterialReward);
        }
        else if (item.reward is EvolutionMaterialReward)
        {
            BattleSetupBrowseTitanPanel.ShowForEvolutionMaterial(item.reward as EvolutionMaterialReward);
        }
        else if (item.reward is CraftingResourceReward)
        {
            CraftingResourceReward craftingResourceReward = item.reward as CraftingResourceReward;

            // Configured use actions take priority. A missing or empty list falls back to showing
            // every recipe that takes this resource as an ingredient.
            if (craftingResourceReward.craftingResource != null && craftingResourceReward.craftingResource.useActions != null && craftingResourceReward.craftingResource.useActions.Length > 0)
            {
                Session.Instance.Actions.Run(craftingResourceReward.craftingResource.useActions);
            }
            else
            {
                CraftingDialogFactory.ShowAllRecipiesForIngredient(craftingResourceReward);
            }
        }
        else if (item.reward is TimeLimitedPerkReward)
        {
            // Perks and ancients are activated at once, stamped with the current server time.
            ActivateInventoryItemCommand.CreateAndExecute(Session.Instance.Profile, item, ServerTime.NowMs);
        }
        else if (item.reward is TimeLimitedAncientReward)
        {
            ActivateInventoryItemCommand.CreateAndExecute(Session.Instance.Profile, item, ServerTime.NowMs);
        }
        else if (item.reward is TimeLimitedEvolutionMaterialReward)
        {
            BattleSetupBrowseTitanPanel.ShowForTimeLimitedEvolutionMaterial(item);
        }

        // Other rewards cannot and/or should not be "used" or "activated" - you can only
        // consume them right now or claim them and wait for them to come to you
        // (e.g. subscription)
        else
        {
            Consume();
        }
    }

    /// <summary>
    /// Only currency and time-limited currency rewards yield a resource for the cap check. Any
    /// other reward leaves it null, which skips the warning.
    /// </summary>
    public override void Consume()
    {
        Resource resource = null;

        if (item.reward is CurrencyReward)
        {
            resource = (item.reward as CurrencyReward).resource;
        }
        else if (item.reward is TimeLimitedCurrencyReward)
        {
            resource = (item.reward as TimeLimitedCurrencyReward).resource;
        }

        // Chests are executed immediately rather than enqueued, and they never reach the cap
        // check.
        if (item.reward is ChestReward)
        {
            ConsumeInventoryCommand.CreateAndExecute(Session.Instance.Profile, item.reward);
        }
        else if (ShouldSendConsumeWarning(resource))
        {
            WarnAboutResourceCapConsume(resource);
        }
        else
        {
            EnqueueConsume(item);
        }
    }

    /// <summary>
    /// Warns only for capped resource types where the held amount plus the reward exceeds the cap.
    /// With cap 100, held 90 and reward 20, until is 110 &gt; 100, so it warns. Landing exactly on
    /// the cap does not warn.
    /// </summary>
    private bool ShouldSendConsumeWarning(Resource r)
    {
        if (r == null)
        {
            return false;
        }

        bool hasCap = ConfigUtils.HasCap(r.type);
        if (!hasCap)
        {
            return false;
        }

        int cap = Session.Instance.Profile.Resources.GetCap(r.type);
        int held = Session.Instance.Profile.Resources.Get(r.type);
        int until = held + r.amount;

        if (until > cap)
        {
            return true;
        }

        return false;
    }

    private void WarnAboutResourceCapConsume(Resource r)
    {
        if (r != null)
        {
            BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-1");
            data.Headline = Lang.Tran("confirm-resource-consume-title", new Dictionary<string, string>()
            {
                {"Resource", WolfLang.GetName(r.type, false)}
            }, "CONFIRM [Resource] USAGE").ToUpper();

            // Recomputes the overflow for the message: with held 90, reward 20 and cap 100, the
            // dialog reports losing 10.
            int until = Session.Instance.Profile.Resources.Get(r.type) + r.amount;
            int loseAmount = until - Session.Instance.Profile.Resources.GetCap(r.type);
            Dictionary<string, string> bodyTran = new Dictionary<string, string>()
            {
                {"Amount", r.amount.ToString()},
                {"Resource", WolfLang.GetName(r.type, false)},
                {"LoseAmount", loseAmount.ToString()}
            };
            data.Body = Lang.Tran("confirm-resource-consume", 
                                    bodyTran,
                                    "Are you sure you want to use [Amount] [Resource]? You don't have enough [Resource] Storage to fit it all. If you use it now, you will lose [LoseAmount] [Resource].");
            // Cancel carries a null action, so nothing is consumed unless the Use button is
            // pressed.
            data.Buttons = new Dictionary<string, System.Action>() 
            { 
                { Lang.Tran("button-cancel", "Cancel"), null},
                { Lang.Tran("button-use", "Use"), () => 
                    {
                        EnqueueConsume(item);
                    } 
                }
            };
            BasicDialog.Show(data);

        }
        else
        {
            // Reached only when called with a null resource, and the consume then goes ahead
            // without a dialog.
            Logger.WarnCh("reward", "Told to warn about resource cap but not a currencyreward");
            EnqueueConsume(item);
        }
    }

    /// <summary>
    /// Enqueued rather than executed at once, unlike the chest path in Consume.
    /// </summary>
    private void EnqueueConsume(InventoryItemTO item)
    {
       ConsumeInventoryCommand.CreateAndEnqueue(Session.Instance.Profile, item.reward);
    }

    public override void Populate(PortraitPanelSymbol portrait)
    {
        portrait.SetTemplate(this.baseReward, item.count);
    }

    /// <summary>
    /// The item is assigned to the cell before UpdateSelection, because UpdateSelection reads the
    /// cell's item. Assigning it also subscribes the cell to selection changes.
    /// </summary>
    public override void Populate(InventoryCell uiCell)
    {
        uiCell.portrait.SetTemplate(this.baseReward, item.count, false);
        uiCell.item = this;
        uiCell.rarityRoot.SetActiveIfExists(baseReward.HasRarity());
        PopulateTimeLimited(uiCell);
        uiCell.noItemContainer.SetActiveIfExists(false);
        uiCell.itemContainer.SetActiveIfExists(true);
        uiCell.titanGearEquippedTitan.SetActiveIfExists(false);
        uiCell.UpdateSelection();
    }

    /// <summary>
    /// Subscription cells always use the timed layout. While the next claim time is in the future
    /// they show a countdown to it, and otherwise a status label announcing the prize.
    /// </summary>
    private void PopulateSubscription(InventoryCell uiCell)
    {
        uiCell.timedNode.SetActiveIfExists(true);
        uiCell.timedEvoNode.SetActiveIfExists(false);
        uiCell.normalNode.SetActiveIfExists(false);

        long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        if (item.nextClaimTime > now)
        {
            uiCell.statusLabel.SetActiveIfExists(false);
            uiCell.countdown.SetActiveIfExists(true);

            uiCell.countdown.SetFormatTran("available-in-time");
            uiCell.countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(item.nextClaimTime));
        }
        else
        {
            uiCell.statusLabel.SetActiveIfExists(true);
            uiCell.countdown.SetActiveIfExists(false);
            PopulateUtil.Populate(uiCell.statusLabel,
                Lang.Tran("subscription-prize-iminent"));
        }
    }

    /// <summary>
    /// Chooses the layout from the reward type. Perks use the timed node, while evolution
    /// materials, ancients and time-limited currency use the evo node. Subscriptions hand off
    /// entirely to PopulateSubscription. Other types keep all timing values at zero and get the
    /// normal layout.
    /// </summary>
    private void PopulateTimeLimited(InventoryCell uiCell)
    {
        long activation = 0;
        long expiry = 0;
        uint duration = 0;
        bool isEvo = false;
        bool hasInventoryTL = false;
        bool useNormalCountdown = true;

        // Time limited rewards doesn't always have activation time
        if (item.reward is TimeLimitedPerkReward)
        {
            activation = item.activationTime;
            expiry = item.expiryTime;
            hasInventoryTL = true;
            duration = (item.reward as TimeLimitedPerkReward).durationSeconds;
        }
        // if theres no activation time, its a "tracked" reward like subscriptions
        else if (item.reward is TimeLimitedEvolutionMaterialReward)
        {
            isEvo = true;
            activation = item.activationTime;
            expiry = item.expiryTime;
            duration = (item.reward as TimeLimitedEvolutionMaterialReward).durationSeconds;
        }
        else if (item.reward is TimeLimitedAncientReward)
        {
            isEvo = true;
            activation = item.activationTime;
            expiry = item.expiryTime;
            duration = (item.reward as TimeLimitedAncientReward).durationSeconds;
        }
        else if (item.reward is RewardSubscriptionReward)
        {
            PopulateSubscription(uiCell);
            return;
        }
        else if (item.reward is TimeLimitedCurrencyReward)
        {
            // Time-limited currency has only an expiry, so it hides the evo status label and
            // counts down to expiry.
            isEvo = true;
            useNormalCountdown = false;
            expiry = item.expiryTime;
        }

        // Any non-zero timing value selects the timed layout. For example, an unactivated perk
        // with duration 3600 and activation 0 still lands here.
        if (activation > 0 || duration > 0 || expiry > 0)
        {
            uiCell.timedNode.SetActiveIfExists(hasInventoryTL);
            uiCell.timedEvoNode.SetActiveIfExists(isEvo);
            uiCell.normalNode.SetActiveIfExists(false);
            uiCell.evoStatusLabel.SetActiveIfExists(useNormalCountdown);

            // A positive activation time means the item is running, so the countdown shows when it
            // ends. Otherwise the label shows the duration and the countdown targets expiry.
            if (activation > 0)
            {
                PopulateUtil.Populate(uiCell.statusLabel, Lang.Tran("active"));

                if (uiCell.countdown != null)
                {
                    uiCell.countdown.SetFormatTran("ends-in-time");
                    uiCell.countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(expiry));
                }
            }
            else
            {
                PopulateUtil.Populate(uiCell.statusLabel, Lang.Tran("duration-length", "time", DateUtils.CreateFriendlyTimeSpanString((int)duration, String.Empty)));

                if (uiCell.countdown != null)
                {
                    uiCell.countdown.SetFormatTran("expires-in-time");
                    uiCell.countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(expiry));
                }
            }

            // The evo layout copies the text and target time already set on the regular label and
            // countdown, so those have to be filled first.
            if (uiCell.statusLabel != null && uiCell.evoStatusLabel != null)
            {
                PopulateUtil.Populate(uiCell.evoStatusLabel, uiCell.statusLabel.text);
            }

            if (uiCell.evoCountdown != null && uiCell.countdown != null)
            {
                if (activation > 0)
                {
                    uiCell.evoCountdown.SetFormatTran("ends-in-time");
                    uiCell.evoCountdown.SetTargetTime(uiCell.countdown.GetTargetTime());
                }
                else
                {
                    uiCell.evoCountdown.SetFormatTran("expires-in-time");
                    uiCell.evoCountdown.SetTargetTime(uiCell.countdown.GetTargetTime());
                }
            }

            // Copies the name text into whichever layout is active.
            if (uiCell.duplicateNameSourceLabel != null && uiCell.evoDuplicateNameSourceLabel != null)
            {
                PopulateUtil.Populate(uiCell.evoDuplicateNameSourceLabel, uiCell.duplicateNameSourceLabel.text);
            }
        }
        else
        {
            uiCell.timedNode.SetActiveIfExists(false);
            uiCell.timedEvoNode.SetActiveIfExists(false);
            uiCell.normalNode.SetActiveIfExists(true);

            if (uiCell.duplicateNameSourceLabel != null)
            {
                // The normal layout gets the name text copied from the source label.
                PopulateUtil.Populate(uiCell.duplicateNameLabel, uiCell.duplicateNameSourceLabel.text);
            }
        }
        
    }
}
