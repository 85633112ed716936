/*
 * Rebuilds every local device notification from the player's profile and the shared config.
 * Invalidate only marks the set as stale, and the next Update runs Validate. Validate clears all
 * scheduled notifications, then runs each scheduler in turn: buildings and crafting, stones,
 * shield, daily campaigns, reminder chains, the time-limited bundle and reward subscriptions. Each
 * scheduler picks a template from Config.Shared.notifications and works out a local fire time.
 * CreateLocalised then fills in the texts, dropping the notification if it cannot be translated or
 * fires too soon. Schedule adds an analytics tag and hands the result to PluginListener.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class LocalReminders : ISessionManaged
{
    private const string CH = "plugins";

    private Session session;
    /// <summary>
    /// Set by Invalidate and consumed in Update, so several invalidations before one Update cause a
    /// single rebuild.
    /// </summary>
    private bool invalidated = false;

    public LocalReminders(Session session)
    {
        this.session = session;
    }

    public void Update()
    {
        if (invalidated)
        {
            Validate();
        }
    }

    public void Dispose()
    {
    }

    public void Invalidate()
    {
        invalidated = true;
    }

    public void Validate()
    {
        // Cleared first, so a return below for a missing profile or config still counts as
        // handled. Nothing is rebuilt until the next Invalidate.
        invalidated = false;
        UserProfile profile = session.Profile;

        if (profile == null)
            return;

        if (Config.Shared == null || Config.Shared.globals == null)
            return;

        // Scheduling only adds notifications. Without this clear, each rebuild would stack
        // duplicates on top of those already pending.
        ClearAllNotifications();

        //these are alwasy present
        SchduleBuildings(profile);
        SchduleStone(profile);
        SchduleShield(profile);
        ScheduleDailyCampaign(profile);

        //scheduled out of the shared notifications
        SchduleReminders(profile);
        SchduleTimeReminders(profile);

        ScheduleLiveOpsBundle(profile);
        ScheduleRewardSubscriptions(profile);
    }

    /// <summary>
    /// Decides whether the player's notification preferences allow a template. Preferences apply
    /// only when the notificationPrefs live flag is on; otherwise every template passes.
    /// </summary>
    private bool isEnabled(UserProfile profile, NotificationTemplate template)
    {
        if (!FeatureFlags.CheckFlag("notificationPrefs", false))
            return true;

        // With preferences on, a profile without a World gets no preference-gated notifications at
        // all.
        if (profile.World == null)
            return false;

        if (profile.profileExtraTo.disabledNotifications == null)
            return true;

        // Templates with an unknown preference cannot be switched off by the player.
        if (template.preference == NotificationPref.NotificationPrefUnknown)
            return true;

        bool disabled = Array.IndexOf(profile.profileExtraTo.disabledNotifications, template.preference) != -1;
        return !disabled;
    }

    void SchduleBuildings(UserProfile profile)
    {
        if (profile.World == null)
            return;

        // Remaining durations are added to this local now, so the device fires at the right moment
        // whatever its clock offset from the server.
        DateTime now = DateTime.Now;

        profile.World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding building)
        {
            if (building.UpgradeTarget != null)
            {
                TimeSpan remaining = building.GetTimeRemainingToFinish();
                // Builds with less than a second left are skipped, since they finish before a
                // notification could show.
                if (remaining.TotalSeconds < 1)
                    return true;

                // A building still being built uses the completion group; one that already exists
                // and is upgrading uses the upgrade group.
                NotificationTemplate template = FindRandomForType(building.BeingBuilt ? NotificationGroup.LocalBuildingComplete : NotificationGroup.LocalUpgradeComplete);
                if (template != null && isEnabled(profile, template))
                {
                    DateTime time = now.Add(remaining);

                    string item = EntityConfigUtils.GetName(building.Template);
                    Schedule(CreateLocalised(template, time, new Dictionary<string, string>() {
                        { "item", item },
                        { "level", building.UpgradeTarget.level.ToString() },
                    }), template.id);
                }


            }

            return true;
        });


        long serverTimeNow = ServerTime.NowMs;
        CraftingRecipeTO[] currents = profile.Crafting.GetAllCrafting();
        // Keeps recipes that have started, started before server now, and have no completion time
        // yet.
        CraftingRecipeTO[] finished = Array.FindAll(currents, x => (x.startTime > 0) && (serverTimeNow > x.startTime) && (!(x.completedTime > 0)));

        foreach (var current in finished)
        {
            var template = Config.Shared.GetCraftingRecipeById(current.recipeId);
            if (template != null)
            {
                // The end time is the start plus the recipe duration in ms. Example: start
                // 1,000,000 ms, 60 s recipe gives 1,060,000; at server now 1,030,000 the duration
                // is 30,000 ms, so it fires 30 s after local now.
                long time = current.startTime + (template.craftingTimeSecs * 1000);
                long duration = (time - serverTimeNow);
                // Crafts whose end time has already passed get no notification.
                if (duration > 0)
                {
                    var n = FindRandomForType(NotificationGroup.AlchemyFinished);
                    if (n != null && isEnabled(profile, n))
                    {
                        DateTime localTime = now.AddMilliseconds(duration);
                        Schedule(CreateLocalised(n, localTime, new Dictionary<string, string>() { { "item", Lang.Tran(template.name) } }), n.id);
                    }
                }
            }
        }
    }

    private void ScheduleRewardSubscriptions(UserProfile profile)
    {
        // The whole reward-subscription pass is skipped when the config turns it off.
        if (!ConfigUtils.RewardSubscriptionsEnabled())
        {
            return;
        }

        if (profile.Inventory.Items != null)
        {
            for (int i = 0; i < profile.Inventory.Items.Length; i++)
            {
                var inventoryItem = profile.Inventory.Items[i];
                if (inventoryItem != null
                         && inventoryItem.reward != null
                         && inventoryItem.reward is RewardSubscriptionReward)
                {
                    long now = ServerTime.NowMs;
                    var subReward = inventoryItem.reward as RewardSubscriptionReward;
                    // Only subscriptions whose next claim lies in the server-time future get a
                    // notification.
                    if (inventoryItem.nextClaimTime > now && subReward != null && subReward.rewardSubscription != null)
                    {
                        var notificationTemplate = FindRandomForType(NotificationGroup.RewardSubscription);

                        if (notificationTemplate != null && isEnabled(profile, notificationTemplate))
                        {

                            // Unlike the other schedulers, this one converts the absolute claim
                            // time rather than adding a duration to local now.
                            DateTime time = DateUtils.UnixMsToDateTime(inventoryItem.nextClaimTime);

                            Schedule(CreateLocalised(notificationTemplate, time, new Dictionary<string, string>() {
                        { "subscription", Lang.Tran(subReward.rewardSubscription.name) },
                    }), notificationTemplate.id);
                        }
                    }
                }
            }
        }
    }

    void ScheduleLiveOpsBundle(UserProfile profile)
    {
        if (!LiveOpsBundleButton.LiveOpsBundlesEnabled) return;

        LiveTimeLimitedBundle lb = Config.LiveHandle.GetLiveOpsBundleToShowOnHud(Config.Shared, false);
        if (lb != null)
        {
            // The time left until the bundle ends, measured against server time.
            System.TimeSpan remainingtime = DateUtils.UnixTimeStampToDateTime(lb.endTime) - Wolf.BasicServerTime.Instance.GetCurrentTime();

            //don't schedule notification if there is less than MaxminutesForTimeLimitedBundleNotification for campaign to end
            if (remainingtime.TotalMinutes > Config.Shared.globals.maxMinutesForTimeLimitedBundleNotification)
            {

                NotificationTemplate template = FindRandomForType(NotificationGroup.LocalNotificationTimeLimitedBundle);
                if (template != null && isEnabled(profile, template))
                {
                    string bundleName = null;
                    if (lb != null)
                    {
                        bundleName = lb.name;
                    }

                    string tlbname = Lang.Tran(bundleName);

                    DateTime notificationtime;
                    TimeSpan deductionTime;

                    // Fire time is local now plus remaining minus the global minutes. Example: 120
                    // minutes remaining and a 30-minute setting fire in 90 minutes. The guard
                    // above keeps this in the future.
                    notificationtime = DateTime.Now.Add(remainingtime);
                    Logger.InfoCh("notification", "Time now = " + DateTime.Now.ToString());
                    Logger.InfoCh("notification", "LB Notification End Time now = " + notificationtime.ToString());

                    deductionTime = new TimeSpan(0, (int)Config.Shared.globals.maxMinutesForTimeLimitedBundleNotification, 0);
                    Logger.InfoCh("notification", "LB Notification Deducting " + deductionTime.ToString());

                    notificationtime = notificationtime.Subtract(deductionTime);

                    Logger.InfoCh("notification", "LB Notification time = " + notificationtime.ToString());
                    Schedule(CreateLocalised(template, notificationtime, new Dictionary<string, string>() { { "tlbname", tlbname } }), template.id);
                }
            }
        }
    }

    void SchduleStone(UserProfile profile)
    {
        // The battle cost's resource type identifies the stones. No cost, or a zero cost, means no
        // stone notification.
        Resource stones = Config.Shared.battleConfig.battleCost;
        if (stones == null || stones.amount <= 0)
            return;

        int currentStones = profile.Resources.Get(stones.type);
        uint maxStones = Config.Globals.stonesCap;
        if (currentStones < maxStones)
        {
            var n = FindRandomForType(NotificationGroup.LocalStonesFull);
            if (n != null && isEnabled(profile, n))
            {
                // Starts from the gap between stonesHarvestTime and server now, then adds one
                // recharge period per missing stone. Example: 3 of 5 stones with a 600 s recharge
                // gives that gap plus 1200 s.
                TimeSpan totalTime = profile.Records.stonesHarvestTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
                TimeSpan perStone = new TimeSpan(0, 0, (int)Config.Globals.stoneRechargeTimeSeconds);
                while (currentStones < maxStones)
                {
                    currentStones++;
                    totalTime = totalTime.Add(perStone);
                }

                // A total at or below zero yields no notification.
                if (totalTime.TotalSeconds > 0)
                {
                    DateTime time = DateTime.Now.Add(totalTime);
                    Schedule(CreateLocalised(n, time, new Dictionary<string, string>() { { "stones", maxStones.ToString() } }), n.id);
                }
            }
        }
    }

    void SchduleShield(UserProfile profile)
    {
        DateTime shieldExpire = profile.Records.ShieldExpiryTime;

        // Only a shield that is still active, measured against server time, gets a warning.
        TimeSpan timeTillExpire = shieldExpire - Wolf.BasicServerTime.Instance.GetCurrentTime();
        double minutesTillExpire = timeTillExpire.TotalMinutes;
        if (minutesTillExpire > 0)
        {
            NotificationTemplate n = FindRandomForType(NotificationGroup.LocalShieldExpireSoon);
            if (n != null && isEnabled(profile, n))
            {
                DateTime time = DateTime.Now.Add(timeTillExpire);
                // A positive scheduleMinutes moves the warning earlier. Example: expiry in 120
                // minutes with scheduleMinutes 30 fires in 90 minutes.
                if (n.scheduleMinutes > 0)
                {
                    time = time.AddMinutes(-n.scheduleMinutes);
                }

                Schedule(CreateLocalised(n, time), n.id);
            }
        }
    }

    void ScheduleDailyCampaign(UserProfile profile)
    {
        List<DailyCampaignUtils.DailyCampaignNotificationInfo> campaigns = DailyCampaignUtils.GetCampaignNotificationDays();

        foreach (var campaignNotification in campaigns)
        {
            // Each campaign day draws its own random template.
            NotificationTemplate n = FindRandomForType(NotificationGroup.LocalDailyCampaign);
            // This path checks Requirements.Eval and does not go through isEnabled, so player
            // preferences are not consulted here.
            if (n != null && Requirements.Eval(n.requirement))
            {
                Schedule(CreateLocalised(n, campaignNotification.notificationDateTime, new Dictionary<string, string>()
                {
                    { "campaign", Lang.Tran(campaignNotification.campaignTemplate.name)  },
                }), n.id);
            }
        }
    }


    /// <summary>
    /// Schedules a chain of reminders with strictly increasing scheduleMinutes, one per pass. Each
    /// pass takes the first eligible template whose minutes exceed the last chosen value, plus the
    /// later ones with equal minutes. Example: minutes 60, 30, 120 in list order schedule 60, then
    /// 120, and skip 30. The loop ends because the maximum only grows.
    /// </summary>
    void SchduleReminders(UserProfile profile)
    {
        const int MAX_NOTIFICATIONS = 5;

        NotificationTemplate[] pick = new NotificationTemplate[MAX_NOTIFICATIONS];
        int countPick = 0;
        for (int i = 0; i < pick.Length; i++) pick[i] = null;

        // Minus one lets the first pass accept any positive value.
        float maxMinutes = -1;

        bool loop = true;
        while (loop)
        {
            loop = false;

            foreach (NotificationTemplate n in Config.Shared.notifications)
            {
                // At most five tied templates are gathered per pass; any further ties are not
                // considered.
                if (countPick >= pick.Length)
                    break;

                float mins = n.scheduleMinutes;
                if (n.type == NotificationGroup.LocalRemindInMins && mins > 0 && RequirementsMet(n))
                {
                    // Once a pass has chosen its value, larger values are ignored until the next
                    // pass.
                    if (loop == false && mins > maxMinutes)
                    {
                        maxMinutes = mins;
                        loop = true;
                        pick[countPick++] = n;
                    }
                    else if (loop == true && mins == maxMinutes)
                    {
                        pick[countPick++] = n;
                    }
                }
            }

            if (loop)
            {
                // Random.Range with integers excludes the upper bound, so this picks one of the
                // countPick gathered templates.
                NotificationTemplate n = pick[UnityEngine.Random.Range(0, countPick)];

                DateTime time = DateTime.Now.AddMinutes(n.scheduleMinutes);
                if (isEnabled(profile, n))
                    Schedule(CreateLocalised(n, time), n.id);

                // Reset before the next pass; maxMinutes is kept so that pass looks for a larger
                // value.
                countPick = 0;
                for (int i = 0; i < pick.Length; i++) pick[i] = null;
            }
        }
    }

    /// <summary>
    /// Works the same way as the minutes chain, keyed on the absolute scheduleTime, read as Unix
    /// seconds.
    /// </summary>
    void SchduleTimeReminders(UserProfile profile)
    {
        const int MAX_NOTIFICATIONS = 5;

        NotificationTemplate[] pick = new NotificationTemplate[MAX_NOTIFICATIONS];
        int countPick = 0;
        for (int i = 0; i < pick.Length; i++) pick[i] = null;

        long maxTime = -1;

        bool loop = true;
        while (loop)
        {
            loop = false;

            foreach (NotificationTemplate n in Config.Shared.notifications)
            {
                if (countPick >= pick.Length)
                    break;

                long scheduleTime = n.scheduleTime;
                if (n.type == NotificationGroup.LocalRemindAtTime && scheduleTime > 0 && RequirementsMet(n))
                {
                    if (loop == false && scheduleTime > maxTime)
                    {
                        maxTime = scheduleTime;
                        loop = true;
                        pick[countPick++] = n;
                    }
                    else if (loop == true && scheduleTime == maxTime)
                    {
                        pick[countPick++] = n;
                    }
                }
            }

            if (loop)
            {
                NotificationTemplate n = pick[UnityEngine.Random.Range(0, countPick)];
                DateTime time = DateUtils.UnixTimeStampSecondsToDateTime(n.scheduleTime);
                // Times already past are skipped, but the chain still moves on to later times.
                if (isEnabled(profile, n) && time > DateTime.Now)
                    Schedule(CreateLocalised(n, time), n.id);

                countPick = 0;
                for (int i = 0; i < pick.Length; i++) pick[i] = null;
            }
        }
    }

    /// <summary>
    /// Returns a uniformly random template of the group whose requirement holds, or null if there
    /// are none.
    /// </summary>
    NotificationTemplate FindRandomForType(NotificationGroup group)
    {
        List<NotificationTemplate> pick = new List<NotificationTemplate>();
        foreach (NotificationTemplate n in Config.Shared.notifications)
        {
            if (n.type == group && RequirementsMet(n))
            {
                pick.Add(n);
            }
        }

        int count = pick.Count;
        return (count > 0) ? pick[UnityEngine.Random.Range(0, count)] : null;
    }

    bool RequirementsMet(NotificationTemplate template)
    {
        // A template with no requirement always passes. Otherwise its requirement is built into a
        // predicate and evaluated against the session's requirement context.
        return (template != null && template.requirement == null) || BasePredicate.Create(template.requirement).Evaluate(session.RequirementContext);
    }


    LocalReminderData CreateLocalised(NotificationTemplate template, DateTime time, Dictionary<string, string> lang = null)
    {
        // A caller's dictionary is filled in place with the player and alliance keys below.
        lang = (lang != null) ? lang : new Dictionary<string, string>();

        // Drop notifications where there's no translation for the title so
        // we never schedule one that just shows the raw translation key.
        if (template != null && !Lang.HasTran(template.title))
        {
            Logger.InfoCh(CH, "No translation for " + template.title + " so not creating notification");
            return null;
        }


        // A notification firing sooner than the template's minimum lead time is dropped. Example:
        // minimum 10 with a fire time 5 minutes away returns null.
        if (template.minMinutesInFuture > 0)
        {
            TimeSpan minTimeFrame = time - DateTime.Now;

            if(minTimeFrame.TotalMinutes < template.minMinutesInFuture)
            {
                return null;
            }
        }

        UserProfile profile = session.Profile;
        // Both keys hold the same name so templates can use either placeholder.
        lang["player"] = profile.Name;
        lang["playername"] = profile.Name;
        if (profile.InAlliance)
        {
            lang["alliance"] = profile.Alliance.Name;
        }

        NotificationAction[] parameters = null;
        if (template.actions != null)
        {
            // The template's actions are copied into a new array of the same references, so
            // replacing entries in it leaves the template's array unchanged.
            parameters = new NotificationAction[template.actions.Length];
            for (int i = 0; i < parameters.Length; i++)
                parameters[i] = template.actions[i];
        }


        NotificationAction defaultAction = (template.defaultAction == null) ? null : template.defaultAction;

        // Text fields are translated with the placeholder values. Only image passes through
        // ConfigUtils.Resolve; bigImage and bigLargeIcon are used as given.
        LocalReminderData data = new LocalReminderData
        {
            time = time,
            title = Lang.Tran(template.title, lang),
            subtitle = Lang.Tran(template.subtitle, lang),
            tickerText = Lang.Tran(template.tickerText, lang),
            iosText = Lang.Tran(template.iosText, lang),
            image = ConfigUtils.Resolve(template.image),
            bigImage = template.bigImage,
            bigTitle = Lang.Tran(template.bigTitle, lang),
            bigLargeIcon = template.bigLargeIcon,
            actions = parameters,
            defaultAction = defaultAction,
        };
        return data;
    }

    void ClearAllNotifications()
    {
        Logger.InfoCh(CH, "Clear all local notifications @ " + DateTime.Now + "  (utc: " + DateTime.UtcNow + ")");
        // Removes every pending local notification, including any not scheduled by this class.
        PluginListener.Instance.ClearLocalNotifications();
    }

    public void Schedule(LocalReminderData notification, string analyticValue = null)
    {
        // CreateLocalised returns null for dropped notifications, so those end here.
        if (notification == null)
            return;

        Logger.InfoCh(CH, "Schedule local notification: @" + notification.time.ToString() + ": " + notification.iosText + " (utc: " + notification.time.ToUniversalTime().ToString () + ")", analyticValue);

        // An empty iosText falls back to the ticker text before the tag handling and the plugin
        // call.
        if (string.IsNullOrEmpty(notification.iosText))
        {
            notification.iosText = notification.tickerText;
        }

        // The analytics tag is appended as a reminderAnalytic parameter on the default action. A
        // root action is created when none exists, and existing parameters are kept in order,
        // except that an earlier reminderAnalytic parameter is replaced.
        if (!string.IsNullOrEmpty(analyticValue))
        {
            if (notification.defaultAction == null)
            {
                notification.defaultAction = new NotificationAction(Config.GameHandle.Root);
            }
            if (notification.defaultAction.parameters != null)
            {
                List<NotificationParameter> newParams = new List<NotificationParameter>(notification.defaultAction.parameters.Length + 1);
                for (int i = 0; i < notification.defaultAction.parameters.Length; i++)
                {
                    NotificationParameter p = notification.defaultAction.parameters[i];
                    if (p == null || p.name != "reminderAnalytic")
                        newParams.Add(p);
                }

                newParams.Add(new NotificationParameter(Config.GameHandle.Root) { name = "reminderAnalytic", value = analyticValue });

                notification.defaultAction.parameters = newParams.ToArray();
            }
            else
            {
                notification.defaultAction.parameters = new NotificationParameter[] { new NotificationParameter(Config.GameHandle.Root) { name = "reminderAnalytic", value = analyticValue } };
            }
        }
        // The plugin takes Unix milliseconds, so the local fire time is converted to UTC first.
        DateTime utcTime = notification.time.ToUniversalTime();
        long timestampMs = DateUtils.DateTimeToUnixMSTimestamp(utcTime);
        PluginListener.Instance.ScheduleNotification(timestampMs, notification.title, notification.subtitle, notification.image, notification.tickerText, notification.bigTitle, notification.bigLargeIcon, notification.bigImage, notification.defaultAction, notification.actions);
    }

    public string IOSEscapeString(string input)
    {
        // Doubles each percent sign, e.g. "50%" becomes "50%%".
        return input.Replace("%", "%%");
    }

    public void OnApplicationPause(bool pauseStatus)
    {

    }
}
