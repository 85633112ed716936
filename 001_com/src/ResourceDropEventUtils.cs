/*
 * Selects live-ops points events from Config.LiveConfig.pointsEvents and works out the extra event
 * currency that a battle or a resource display should get from them. GetAllEvents builds a fresh
 * list of events that have resource drops or a survival contest. The time-window checks and the
 * small finder structs narrow that list by live status, an optional requirement and one of three
 * time windows. GetBattleActiveEvents turns the world's battle type and start and end times into
 * the events that drop for that battle. The titan, gear, troop, boost and perk helpers search
 * those events for matching drop entries, and GetEventResourceBoosts gathers their results into
 * one array; a separate region decides live shop chest cost and availability.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using TorviNex.Linq;
using UnityEngine;
using Wolf;

/// <summary>
/// Holds no state of its own: every method reads config, session and server time afresh on each
/// call, so two calls can give different results if time or config has changed in between.
/// </summary>
public static class ResourceDropEventUtils
{
    /// <summary>
    /// Finder for GetActiveDroppingEventsForTime. It captures one instant and tests each event's
    /// drop window through IsEventVisibleAndDropping.
    /// </summary>
    private struct FindDroppingEvent : IListExtensions.IFindFunctor<PointsEvent>
    {
        private readonly ulong timeStamp;

        public FindDroppingEvent(ulong timeStamp)
        {
            this.timeStamp = timeStamp;
        }

        public bool CompareItem(PointsEvent item)
        {
            return IsEventVisibleAndDropping(item, timeStamp);
        }
    }

    /// <summary>
    /// Finder for GetActiveEventsForTime. It captures one instant and tests each event's main event
    /// window through IsEventActive.
    /// </summary>
    private struct FindActiveEvent : IListExtensions.IFindFunctor<PointsEvent>
    {
        private readonly ulong timeStamp;

        public FindActiveEvent(ulong timeStamp)
        {
            this.timeStamp = timeStamp;
        }

        public bool CompareItem(PointsEvent item)
        {
            return IsEventActive(item, timeStamp);
        }
    }

    /// <summary>
    /// Finder for battle events. A match needs the event to be inside its drop window at both the
    /// battle's start and end instants, and to list a drop entry with the battle's condition.
    /// </summary>
    private struct FindActiveBattleEvent : IListExtensions.IFindFunctor<PointsEvent>
    {
        private readonly ResourceDropCondition dropCondition;
        private readonly ulong battleStartTime;
        private readonly ulong battleEndTime;
        private readonly Alliance playerAlliance;

        public FindActiveBattleEvent(ulong battleStartTime, ulong battleEndTime, ResourceDropCondition dropCondition, Alliance playerAlliance)
        {
            this.battleStartTime = battleStartTime;
            this.battleEndTime = battleEndTime;
            this.dropCondition = dropCondition;
            this.playerAlliance = playerAlliance;
        }

        public bool CompareItem(PointsEvent item)
        {
            // Kingdom events count for PvP and arena wins only when the player belongs to an
            // alliance. Other drop conditions and other event types skip this gate.
            if (item.eventType == LeaderboardEventType.Kingdom && (dropCondition == ResourceDropCondition.DropCondPVPWin || dropCondition == ResourceDropCondition.DropCondArenaWin))
            {
                if (playerAlliance == null)
                {
                    return false;
                }
            }
            // When the battle has no recorded end time, GetBattleActiveEvents passes the start
            // time twice, so both checks test the same instant. Example: with a drop window of
            // 100–200, a battle running 150–210 fails because 210 is past the end.
            return IsEventVisibleAndDropping(item, battleStartTime)
                   && IsEventVisibleAndDropping(item, battleEndTime)
                   && item.drops.Exists(new FindEventWithDropCondition(dropCondition));
        }
    }

    /// <summary>
    /// Matches a ResourceDrop by exact drop condition. It is used with Exists, so one matching
    /// entry in an event's drops is enough.
    /// </summary>
    private struct FindEventWithDropCondition : IListExtensions.IFindFunctor<ResourceDrop>
    {
        private readonly ResourceDropCondition itemToFind;

        public FindEventWithDropCondition(ResourceDropCondition itemToFind)
        {
            this.itemToFind = itemToFind;
        }

        public bool CompareItem(ResourceDrop item)
        {
            return item.dropCondition == itemToFind;
        }
    }

    /// <summary>
    /// Finds the ancient drop entry for one titan by comparing ids with string equality, so the
    /// match is exact and case-sensitive.
    /// </summary>
    private struct TitanPointsEvent : IListExtensions.IFindFunctor<AncientCurrencyDrop>
    {
        private readonly string titanId;

        public TitanPointsEvent(string titanId)
        {
            this.titanId = titanId;
        }

        public bool CompareItem(AncientCurrencyDrop item)
        {
            return item.titan == titanId;
        }
    }

    /// <summary>
    /// Matches a rarity bonus entry by rarity id. Both the titan and the troop point calculations
    /// use it.
    /// </summary>
    private struct RarityFinder : IListExtensions.IFindFunctor<RarityCurrencyDrop>
    {
        private readonly string rarityId;

        public RarityFinder(string titanRarityId)
        {
            rarityId = titanRarityId;
        }

        public bool CompareItem(RarityCurrencyDrop item)
        {
            return item.rarity == rarityId;
        }
    }

    /// <summary>
    /// Matches a titan gear drop entry by gear id.
    /// </summary>
    private struct TitanGearPointsEvent : IListExtensions.IFindFunctor<TitanGearCurrencyDrop>
    {
        private readonly string gearId;

        public TitanGearPointsEvent(string titanGearId)
        {
            gearId = titanGearId;
        }

        public bool CompareItem(TitanGearCurrencyDrop item)
        {
            return item.gear == gearId;
        }
    }

    /// <summary>
    /// Matches troop drop entries by comparing their dragon field with the troop id.
    /// </summary>
    private struct TitanTroopPointsEvent : IListExtensions.IFindFunctor<TitanTroopCurrencyDrop>
    {
        private readonly string troopId;

        public TitanTroopPointsEvent(string titanTroopId)
        {
            troopId = titanTroopId;
        }

        public bool CompareItem(TitanTroopCurrencyDrop item)
        {
            return item.dragon == troopId;
        }
    }

    /// <summary>
    /// Returns a new list on every call, so callers may filter or change it without touching the
    /// config array. A null array gives an empty list rather than null. Null entries are skipped,
    /// and only events with a resource drop or a survival contest are kept, in config order.
    /// </summary>
    public static List<PointsEvent> GetAllEvents()
    {
        if (Config.LiveConfig.pointsEvents == null)
        {
            Logger.InfoCh("config", "Tried to get the list of live ops events but it was null. Returning empty array.");
            return new List<PointsEvent>();
        }
        int itemCount = Config.LiveConfig.pointsEvents.Length;
        List<PointsEvent> possibleResult = new List<PointsEvent>(itemCount);
        for (int i = 0; i < itemCount; i++)
        {
            PointsEvent liveEvent = Config.LiveConfig.pointsEvents[i];
            if (liveEvent == null)
            {
                continue;
            }
            if (liveEvent.hasResourceDrop || liveEvent.hasSurvivalContest)
            {
                possibleResult.Add(liveEvent);
            }
        }
        return possibleResult;
    }

    /// <summary>
    /// This gate is shared by all three window checks. Live always passes, Staging passes only for
    /// a debug profile, and any other status fails. An event with a requirement id must also pass
    /// Requirements.Eval; an empty id, or one Config.Shared does not resolve, adds no requirement.
    /// The visible window is inclusive at both ends: with visibleStartTime 100 and visibleEndTime
    /// 200, stamps 100 and 200 pass and 201 fails.
    /// </summary>
    public static bool IsEventVisible(PointsEvent dropEvent, ulong timeStamp)
    {
        if (dropEvent.liveStatus != LiveStatus.Live
            && (dropEvent.liveStatus != LiveStatus.Staging
                || !Session.Instance.Profile.IsDebug))
        {
            return false;
        }

        var eventReqTemplate = string.IsNullOrEmpty(dropEvent.dropRequirement)
            ? null
            : Config.Shared.GetRequirementById(dropEvent.dropRequirement);
        if (eventReqTemplate != null && !Requirements.Eval(eventReqTemplate))
        {
            return false;
        }

        return (timeStamp >= dropEvent.visibleStartTime) && !(timeStamp > dropEvent.visibleEndTime);
    }

    /// <summary>
    /// Applies the same status and requirement gate as IsEventVisible, but tests
    /// eventStartTime..eventEndTime, inclusive at both ends.
    /// </summary>
    public static bool IsEventActive(PointsEvent dropEvent, ulong timeStamp)
    {
        if (dropEvent.liveStatus != LiveStatus.Live
            && (dropEvent.liveStatus != LiveStatus.Staging
                || !Session.Instance.Profile.IsDebug))
        {
            return false;
        }

        var eventReqTemplate = string.IsNullOrEmpty(dropEvent.dropRequirement)
            ? null
            : Config.Shared.GetRequirementById(dropEvent.dropRequirement);
        if (eventReqTemplate != null && !Requirements.Eval(eventReqTemplate))
        {
            return false;
        }

        return (timeStamp >= dropEvent.eventStartTime) && !(timeStamp > dropEvent.eventEndTime);
    }

    /// <summary>
    /// Applies the same gate again, against the drop window dropStartTime..dropEndTime, inclusive
    /// at both ends. This is the window that battle rewards use.
    /// </summary>
    public static bool IsEventVisibleAndDropping(PointsEvent dropEvent, ulong timeStamp)
    {
        if (dropEvent.liveStatus != LiveStatus.Live
            && (dropEvent.liveStatus != LiveStatus.Staging
                || !Session.Instance.Profile.IsDebug))
        {
            return false;
        }

        var eventReqTemplate = string.IsNullOrEmpty(dropEvent.dropRequirement)
            ? null
            : Config.Shared.GetRequirementById(dropEvent.dropRequirement);
        if (eventReqTemplate != null && !Requirements.Eval(eventReqTemplate))
        {
            return false;
        }

        return (timeStamp >= dropEvent.dropStartTime) && !(timeStamp > dropEvent.dropEndTime);
    }

    /// <summary>
    /// Mutates the list from GetAllEvents through FindDroppingEvent. Because that list is new on
    /// each call, Config.LiveConfig.pointsEvents is left unchanged.
    /// </summary>
    public static List<PointsEvent> GetActiveDroppingEventsForTime(ulong timeStamp)
    {
        var allEvents = GetAllEvents();
        allEvents.WhereMutate(new FindDroppingEvent(timeStamp));
        return allEvents;
    }
    /// <summary>
    /// Mutates a fresh GetAllEvents list through FindActiveEvent, so the main event window at
    /// timeStamp decides which events are kept.
    /// </summary>
    public static List<PointsEvent> GetActiveEventsForTime(ulong timeStamp)
    {
        var allEvents = GetAllEvents();
        allEvents.WhereMutate(new FindActiveEvent(timeStamp));
        return allEvents;
    }

    /// <summary>
    /// Reads the server clock in milliseconds, so the event time fields are compared as millisecond
    /// stamps.
    /// </summary>
    public static List<PointsEvent> GetActiveEvents()
    {
        var timeStamp = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
        return GetActiveEventsForTime(timeStamp);
    }

    /// <summary>
    /// Looks only at the visible window. The first matching event whose visible window holds
    /// timeStamp is returned at once, in config order. Otherwise it keeps the event whose
    /// visibleEndTime falls closest before timeStamp, and events that are not yet visible are
    /// ignored. Example: with timeStamp 1000, events ending at 900 and 950 give gaps of 100 and 50,
    /// so the second is picked, and it is returned only if 50 &lt; thresh.
    /// </summary>
    public static PointsEvent GetCurrentEventForResource(ResourceType resourceType, ulong timeStamp, ulong thresh = ulong.MaxValue)
    {
        PointsEvent closestEvent = null;
        // Starts at int.MaxValue, so only an event that ended less than that many units before
        // timeStamp can be picked as the closest past event. If none qualifies, closestEvent stays
        // null.
        ulong timeBetweenToBeat = int.MaxValue;

        var liveEvents = GetAllEvents();
        foreach (var liveEvent in liveEvents)
        {
            // Uses the same status rule as the window checks, but the requirement check is not
            // applied here.
            if ((liveEvent.liveStatus == LiveStatus.Staging && Session.Instance.Profile.IsDebug) || liveEvent.liveStatus == LiveStatus.Live)
            {
                if (liveEvent.resourceType == resourceType)
                {
                    if (timeStamp >= liveEvent.visibleStartTime && timeStamp <= liveEvent.visibleEndTime)
                    {
                        return liveEvent;
                    }
                    else if (timeStamp > liveEvent.visibleEndTime)
                    {
                        var diff = timeStamp - liveEvent.visibleEndTime;
                        // The comparison is strict, so on a tie the earlier event in list order is
                        // kept.
                        if (timeStamp > 0 && diff < timeBetweenToBeat)
                        {
                            closestEvent = liveEvent;
                            timeBetweenToBeat = diff;
                        }
                    }
                }
            }
        }
        // With the default thresh of ulong.MaxValue, any past event that was found is returned.
        // When none was found, the result is null either way.
        return timeBetweenToBeat < thresh ? closestEvent : null;
    }

    /// <summary>
    /// Returns null when no current or past event exists for the type, or when that event sets no
    /// custom visual id.
    /// </summary>
    public static ResourceVisual GetResourceVisual(ResourceType resourceType)
    {
        var time = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
        var liveEvent = GetCurrentEventForResource(resourceType, time);
        if (liveEvent != null && !string.IsNullOrEmpty(liveEvent.customResourceVisual))
        {
            return Config.Shared.GetResourceVisualById(liveEvent.customResourceVisual);
        }
        return null;
    }

    #region LiveConfig Chests

    /// <summary>
    /// Returns the sale cost when the chest is on sale and has one, otherwise its regular cost.
    /// </summary>
    public static Resource GetLiveChestCostTO(ShopChestConfig chest)
    {
        // A chest that is on sale but has no saleCost falls back to its regular cost.
        if (chest.sale && chest.saleCost != null)
        {
            return chest.saleCost;
        }

        // Gives null when the chest has no cost at all.
        return chest.cost != null ? chest.cost : null;
    }

    /// <summary>
    /// Delegates directly to GetLiveChestCostTO, so both return the same object.
    /// </summary>
    public static Resource GetLiveChestCost(ShopChestConfig chest)
    {
        return GetLiveChestCostTO(chest);
    }

    /// <summary>
    /// Permanent chests ignore their start and end times; all others need startTime &lt;= timeStamp
    /// &lt;= endTime. The status must be Live, or Staging when allowStaging is true. Example: a
    /// non-permanent chest with startTime 100 and endTime 200 gives false at stamp 250, even when
    /// Live.
    /// </summary>
    public static bool IsLiveChestEnabled(ShopChestConfig item, ulong timeStamp, bool allowStaging)
    {
        if (item.permanent == false)
        {
            if (timeStamp < item.startTime || timeStamp > item.endTime)
            {
                return false;
            }
        }

        if (item.liveStatus != LiveStatus.Live)
        {
            if (!allowStaging || item.liveStatus != LiveStatus.Staging)
            {
                return false;
            }
        }

        return true;
    }
    #endregion

    #region bonus resources


    /// <summary>
    /// Returns null, not an empty list, when the world has no battle setup or the battle type has
    /// no drop condition. Callers therefore check for both null and empty.
    /// </summary>
    public static List<PointsEvent> GetBattleActiveEvents(TileWorld world)
    {
        BattleWorldSetup battleSetup = world.BattleSetup;

        if (battleSetup == null) {
            return null;
            }

        BattleType battleType = battleSetup.GetBattleType();
        ResourceDropCondition dropEventCondition = ResourceDropCondition.DropCondNone;

        // Only PvP, guardian, war and daily campaign battles map to a drop condition; every other
        // type leaves DropCondNone.
        switch (battleType) {
            case BattleType.BTPvP:
                dropEventCondition = ResourceDropCondition.DropCondPVPWin;
                break;
            case BattleType.BTGuardian:
                dropEventCondition = ResourceDropCondition.DropCondArenaWin;
                break;
            case BattleType.BTWar:
                dropEventCondition = ResourceDropCondition.DropCondWarWin;
                break;
            case BattleType.BTDailyCampaign:
                dropEventCondition = ResourceDropCondition.DropCondDailyCampaignWin;
                break;
            default:
                break;
        }

        if (dropEventCondition == ResourceDropCondition.DropCondNone) {
            return null;
            }

        ulong battleStartTime = GetBattleStartTimeFromWorld(world);
        ulong? battleEndTime = GetBattleEndTime(world);

        // Without a finished-battle stamp, the battle is treated as a single instant at its start.
        if (!battleEndTime.HasValue) {
            battleEndTime = battleStartTime;
            }

        var allEvents = GetAllEvents();
        // The player's alliance is passed in for the Kingdom-event rule in FindActiveBattleEvent.
        allEvents.WhereMutate(new FindActiveBattleEvent(battleStartTime, battleEndTime.Value, dropEventCondition, world.Setup.UserPlayer.Alliance));

        return allEvents;
    }

    /// <summary>
    /// Falls back to the current server time when the world's setup is not a battle setup.
    /// </summary>
    static ulong GetBattleStartTimeFromWorld(TileWorld world)
    {
        if (world.Setup is BattleWorldSetup)
        {
            return GetBattleStartTimeFromSetup(world.Setup as BattleWorldSetup);
        }

        return (ulong)ServerTime.NowMs;
    }

    /// <summary>
    /// Gives an end time only when the splitBattleEventResources flag is on and the director is in
    /// the Finished stage. Otherwise it returns null, and the start time is used for both ends.
    /// </summary>
    static ulong? GetBattleEndTime(TileWorld world)
    {
        if (FeatureFlags.CheckFlag("splitBattleEventResources"))
        {
            BattleDirector director = world.BattleDirector;

            if (director != null && director.Stage == BattleDirectorStage.Finished)
            {
                return (ulong)director.GetBattleFinishedTimeStamp();
            }
        }
        return null;
    }

    /// <summary>
    /// Prefers the PvP target's battleStartTime, then the first entry of PlayersToAttack, then the
    /// current server time. Each value is cast to ulong.
    /// </summary>
    public static ulong GetBattleStartTimeFromSetup(BattleWorldSetup battleSetup)
    {
        ulong debugBattleStartTime;
        if (battleSetup is PVPWorldSetup && ((PVPWorldSetup)battleSetup).PlayerToAttack != null) {
            debugBattleStartTime = (ulong) ((PVPWorldSetup) battleSetup).PlayerToAttack.battleStartTime;
            }
        else if (battleSetup.PlayersToAttack != null && battleSetup.PlayersToAttack.Length > 0) {
            debugBattleStartTime = (ulong) battleSetup.PlayersToAttack[0].battleStartTime;
            }
        else {
            debugBattleStartTime = (ulong) Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
            }
        return debugBattleStartTime;
        }

    #endregion

    #region TitanPointEvents

    /// <summary>
    /// Returns the first battle event, in config order, that lists an ancient drop for this titan
    /// id. It returns null when no battle events apply or none lists the titan.
    /// </summary>
    public static PointsEvent GetTitanPointsEvent(TileWorld world, TitanTemplate titan)
    {
        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return null;
        }

        int count = events.Count;
        for (int i = 0; i < count; i++)
        {
            PointsEvent liveEvent = events[i];
            AncientCurrencyDrop drop = liveEvent.ancientAdditionalDrops.Find(new TitanPointsEvent(titan.id));
            if (drop != null)
            {
                return liveEvent;
            }
        }

        return null;
    }

    /// <summary>
    /// Base points are the floor of the titan's drop amount. With the titanRarityExtraEventRewards
    /// flag on and a rarity list present, a matching rarity entry adds its own floored amount.
    /// Example: dropAmount 12.7 and a rarity amount of 3.5 give 12 + 3 = 15. A missing titan entry
    /// gives 0.
    /// </summary>
    public static int GetTitanPointsEventPoints(PointsEvent pointsEvent, TitanTemplate titan, Rarity titanRarierty)
    {
        AncientCurrencyDrop drop = pointsEvent.ancientAdditionalDrops.Find(new TitanPointsEvent(titan.id));
        if (drop == null)
        {
            return 0;
        }

        int points = Mathf.FloorToInt(drop.dropAmount);
        if (!FeatureFlags.CheckFlag("titanRarityExtraEventRewards") || drop.rarityAdditionalDrops == null)
        {
            return points;
        }

        RarityCurrencyDrop rarityDrop = drop.rarityAdditionalDrops.Find(new RarityFinder(titanRarierty.id));
        if (rarityDrop != null)
        {
            points += Mathf.FloorToInt(rarityDrop.dropAmount);
        }

        return points;
    }

    #endregion

    #region TitanGearEvents

    /// <summary>
    /// Uses the same first-match search as GetTitanPointsEvent, over titanGearAdditionalDrops by
    /// gear id.
    /// </summary>
    public static PointsEvent GetTitanGearPointsEvent(TileWorld world, TitanGearTemplate gear)
    {
        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0) {
            return null;
        }

        int count = events.Count;
            for (int i = 0; i < count; i++) {
                PointsEvent liveEvent = events [i];
                TitanGearCurrencyDrop drop = liveEvent.titanGearAdditionalDrops.Find(new TitanGearPointsEvent(gear.id));
            if (drop != null) {
                    return liveEvent;
                }
            }

        return null;
        }

    /// <summary>
    /// Gear points are only the floored drop amount. Unlike titans and troops, gear gets no rarity
    /// bonus.
    /// </summary>
    public static int GetTitanGearPointsEventPoints(PointsEvent pointsEvent, TitanGearTemplate gear)
        {
        TitanGearCurrencyDrop drop = pointsEvent.titanGearAdditionalDrops.Find(new TitanGearPointsEvent(gear.id));
        if (drop == null) {
            return 0;
            }

        int points = Mathf.FloorToInt(drop.dropAmount);
        return points;
        }

    #endregion

    #region TitanTroopEvents

    /// <summary>
    /// Returns the first battle event whose dragonAdditionalDrops lists this troop id, or null when
    /// none does.
    /// </summary>
    public static PointsEvent GetTitanTroopPointsEvent(TileWorld world, TroopTemplate titanTroop)
    {
        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return null;
        }

        int count = events.Count;
        for (int i = 0; i < count; i++)
        {
            PointsEvent liveEvent = events[i];
            TitanTroopCurrencyDrop drop = liveEvent.dragonAdditionalDrops.Find(new TitanTroopPointsEvent(titanTroop.id));
            if (drop != null)
            {
                return liveEvent;
            }
        }

        return null;
    }

    /// <summary>
    /// Follows the same rule as GetTitanPointsEventPoints: the floored base amount plus, when the
    /// flag is on and a rarity list exists, the floored amount for the troop's rarity.
    /// </summary>
    public static int GetTitanTroopPointsEventPoints(PointsEvent pointsEvent, TroopTemplate titanTroop, Rarity troopRarity)
    {
        TitanTroopCurrencyDrop drop = pointsEvent.dragonAdditionalDrops.Find(new TitanTroopPointsEvent(titanTroop.id));
        if (drop == null)
        {
            return 0;
        }

        int points = Mathf.FloorToInt(drop.dropAmount);
        if (!FeatureFlags.CheckFlag("titanRarityExtraEventRewards") || drop.rarityAdditionalDrops == null)
        {
            return points;
        }

        RarityCurrencyDrop rarityDrop = drop.rarityAdditionalDrops.Find(new RarityFinder(troopRarity.id));
        if (rarityDrop != null)
        {
            points += Mathf.FloorToInt(rarityDrop.dropAmount);
        }

        return points;
    }
    #endregion


    #region BonusResource


    /// <summary>
    /// Returns true only for a PvP battle that has at least one active battle event and a positive
    /// EventCurrencyBonus perk value. The value is cast to int, which truncates toward zero, and it
    /// is credited to the first event in the list.
    /// </summary>
    public static bool GetPerkEventResourceBoost(TileWorld world, out PointsEvent resourceEvent, out int amount)
    {
        resourceEvent = null;
        amount = 0;

        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return false;
        }

        // Only a PVPWorldSetup carries the attacker perks; GetBattleActiveEvents has already
        // returned null for battles without a drop condition.
        PVPWorldSetup setup = world.Setup as PVPWorldSetup;
        if (setup == null)
        {
            return false;
        }

        int fivePercentBonus = (int)setup.Attacker.Perks.GetModifierValue(PerkModifierType.EventCurrencyBonus);
        if (fivePercentBonus > 0)
        {
            resourceEvent = events[0];
            amount = fivePercentBonus;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Collects boost ids from every active battle event, in order. Ids are not de-duplicated, so a
    /// boost listed by two events appears twice. A null world gives an empty list.
    /// </summary>
    public static List<string> GetAllBattleBoostIdsRelatedToActiveEvent(TileWorld world)
    {
        List<string> boostIds = new List<string>();

        if (world == null)
        {
            return boostIds;
        }

        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return boostIds;
        }

        foreach (PointsEvent pointsEvent in events)
        {
            if (pointsEvent.boostAdditionalDrops != null)
            {
                foreach (BoostCurrencyDrop drop in pointsEvent.boostAdditionalDrops)
                {
                    boostIds.Add(drop.boost);
                }
            }
        }
        return boostIds;
    }

    /// <summary>
    /// Collects the titan ids of every ancient drop entry across the active battle events, keeping
    /// duplicates. An empty list means no battle events apply.
    /// </summary>
    public static List<string> GetAllTitanIdsRelatedToActiveEvent(TileWorld world)
    {
        List<string> boostIds = new List<string>();

        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return boostIds;
        }

        foreach (PointsEvent pointsEvent in events)
        {
            if (pointsEvent.ancientAdditionalDrops != null)
            {
                foreach (AncientCurrencyDrop drop in pointsEvent.ancientAdditionalDrops)
                {
                    boostIds.Add(drop.titan);
                }
            }
        }
        return boostIds;
    }

    /// <summary>
    /// Looks for the first event, in list order, that lists this boost's id, and uses its floored
    /// drop amount as the bonus. A null boost, no battle events or no match all return false,
    /// leaving null and 0 in the out values.
    /// </summary>
    public static bool GetBattleBoostEventResourceBoost(TileWorld world, BaseBoost boost, out PointsEvent resourceEvent, out int amount)
    {
        resourceEvent = null;
        amount = 0;

        if (boost == null)
        {
            return false;
        }

        List<PointsEvent> events = GetBattleActiveEvents(world);
        if (events == null || events.Count <= 0)
        {
            return false;
        }

        foreach (PointsEvent @event in events)
        {
            if (@event.boostAdditionalDrops != null)
            {
                BoostCurrencyDrop drop = Array.Find(@event.boostAdditionalDrops, x => x.boost == boost.id);
                if (drop != null)
                {
                    resourceEvent = @event;
                    amount = Mathf.FloorToInt(drop.dropAmount);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Each source adds its own entries, so the array can hold several resources of the same type;
    /// they are not merged here. Every helper calls GetBattleActiveEvents again, so the event list
    /// is rebuilt for each lookup.
    /// </summary>
    public static Resource[] GetEventResourceBoosts(TileWorld world)
    {
        List<Resource> bonusResources = new List<Resource>();

        AddResourcesFromBonusList(world, bonusResources);
        AddResourcesFromTitan(world, bonusResources);
        AddResourcesFromDragon(world, bonusResources);
        AddResourcesFromPerks(world, bonusResources);

        return bonusResources.ToArray();
    }

    /// <summary>
    /// Runs the regular boosts used through the per-boost lookup, and also the titan gear boosts
    /// when the titan gear feature is on.
    /// </summary>
    private static void AddResourcesFromBonusList(TileWorld world, List<Resource> bonusResources)
    {
        if (world == null || world.AttackerState == null)
        {
            return;
        }

        if (world.AttackerState.BoostsUsed != null)
        {
            GetBonusResourcesFromBoostList(world, world.AttackerState.BoostsUsed, bonusResources);
        }

        if (TitanGear.IsFeatureFlagEnabled() && world.AttackerState.TitanGearBoostsUsed != null)
        {
            GetBonusResourcesFromBoostList(world, world.AttackerState.TitanGearBoostsUsed, bonusResources);
        }
    }

    /// <summary>
    /// Titan gear is processed only when a titan was given, because the method returns early
    /// otherwise. A gear bonus is still added even if the titan itself had no event.
    /// </summary>
    private static void AddResourcesFromTitan(TileWorld world, List<Resource> bonusResources) {
        if (world == null || world.Setup == null || world.Setup.TitanGiven == null)
        {
            return;
        }

        PointsEvent titanEvent = GetTitanPointsEvent(world, world.Setup.TitanGiven);
        if (titanEvent != null)
        {
            int titanPoints = GetTitanPointsEventPoints(titanEvent, world.Setup.TitanGiven, world.Setup.TitanRarity);
            bonusResources.Add(ConfigUtils.CreateResource(titanEvent.resourceType, titanPoints));
        }

        if (world.AttackerState == null || world.AttackerState.TitanGearUsed == null) {
            return;
        }

        foreach (TitanGearTemplate gear in world.AttackerState.TitanGearUsed)
        {
            titanEvent = GetTitanGearPointsEvent(world, gear);
            if (titanEvent != null)
            {
                int titanPoints = GetTitanGearPointsEventPoints(titanEvent, gear);
                bonusResources.Add(ConfigUtils.CreateResource(titanEvent.resourceType, titanPoints));
            }
        }
    }

    /// <summary>
    /// A troop override on the setup takes priority. Otherwise, the first non-null squad deployed
    /// as a titan troop with a roost troop supplies the troop and its rarity. At most one troop
    /// bonus is added.
    /// </summary>
    private static void AddResourcesFromDragon(TileWorld world, List<Resource> bonusResources)
    {
        if (world == null || world.Setup == null) {
            return;
        }

        TroopTemplate titanTroop = null;
        Rarity rarity = null;

        if (world.Setup.TitanTroopOverride != null)
        {
            titanTroop = world.Setup.TitanTroopOverride.RoostTroop;
            rarity = world.Setup.TitanTroopOverride.RoostTroopRarity;
        }
        if (titanTroop == null && world.AttackerState != null && world.AttackerState.SquadsGiven != null)
        {
            foreach (Squad squad in world.AttackerState.SquadsGiven)
            {
                if (squad == null) {
                    continue;
                }

                if (squad.DeployType != BattleSquadTO.DeployType.TitanTroop) {
                    continue;
                }

                if (squad.RoostTroop == null) {
                    continue;
                }

                titanTroop = squad.RoostTroop;
                rarity = squad.RoostTroopRarity;
                break;
            }
        }

        if (titanTroop == null) {
            return;
        }

        PointsEvent titanEvent = GetTitanTroopPointsEvent(world, titanTroop);
        if (titanEvent == null) {
            return;
        }

        int titanPoints = GetTitanTroopPointsEventPoints(titanEvent, titanTroop, rarity);
        bonusResources.Add(ConfigUtils.CreateResource(titanEvent.resourceType, titanPoints));
    }

    /// <summary>
    /// Adds the perk bonus, if there is one, as a resource of the first active event's resource
    /// type.
    /// </summary>
    private static void AddResourcesFromPerks(TileWorld world, List<Resource> bonusResources)
    {
        PointsEvent pointsEvent = null;
        int amount = 0;
        if (GetPerkEventResourceBoost(world, out pointsEvent, out amount))
        {
            bonusResources.Add(ConfigUtils.CreateResource(pointsEvent.resourceType, amount));
        }
    }

    /// <summary>
    /// Each boost yields at most one resource, taken from the first event that lists it. A null
    /// result from CreateResource is skipped.
    /// </summary>
    private static void GetBonusResourcesFromBoostList(TileWorld world, List<BaseBoost> boostList, List<Resource> bonusResources)
    {
        foreach (BaseBoost boost in boostList)
        {
            PointsEvent pointsEvent;
            int amount;
            if (GetBattleBoostEventResourceBoost(world, boost, out pointsEvent, out amount))
            {
                Resource bonusResource = ConfigUtils.CreateResource(pointsEvent.resourceType, amount);
                if (bonusResource != null)
                {
                    bonusResources.Add(bonusResource);
                }
            }
        }
    }
    #endregion
}
