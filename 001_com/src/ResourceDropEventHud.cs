/*
 * Keeps sticky toast balances on the player HUD for active points events: one per resource type
 * for resource drops and survival contests, and one per event for totaliser or leaderboard scores.
 * Refresh filters every event by live status, requirements and visible window. SetupBalances then
 * removes toasts for events that dropped out and creates toasts for new ones, while resource and
 * score change events update the amounts on existing toasts. refreshTimer, counted down in Update,
 * schedules the next Refresh for the next visibility start or end, and finished buildings also
 * queue a Refresh. Awake subscribes to these events only when the resourceDropEvents flag is on.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

public class ResourceDropEventHud : MonoBehaviour
{
    [SerializeField]
    private PlayerHud playerHud = null;
    [SerializeField]
    private ResourceDropBalance balancePrefab = null;

    private Coroutine refreshCoroutine;

    /// <summary>
    /// Live resource toasts keyed by resource type name. The values are the toast GameObjects,
    /// which RemoveInactive casts back.
    /// </summary>
    private Dictionary<string, object> resourceBalanceMap = new Dictionary<string, object>();
    /// <summary>
    /// Live score toasts keyed by points event id.
    /// </summary>
    private Dictionary<string, object> statBalanceMap = new Dictionary<string, object>();

    /// <summary>
    /// Seconds until the next queued Refresh. At zero or below nothing is scheduled, which is also
    /// the starting state.
    /// </summary>
    private float refreshTimer = -1.0f;

    public void Awake()
    {
        if (FeatureFlags.CheckFlag("resourceDropEvents"))
        {
            Refresh();

            UserProfile profile = Session.Instance.Profile;
            profile.Resources.Changed += RefreshResources;
            Session.Instance.EventScores.OnChange += RefreshEventScore;

            if (profile.EntitiesOwner != null)
            {
                profile.EntitiesOwner.OwnedBuildingFinished += RefreshEventsFromBuildings;
            }
        }
    }

    //This detects when we should rerun Refresh entirly, get new events and such.It checks the refreshTimer
    private void Update()
    {
        // When the countdown crosses zero, one Refresh is queued. The timer then stays
        // non-positive unless that Refresh sets a new delay.
        if (refreshTimer > 0.0f)
        {
            refreshTimer -= Time.deltaTime;

            if (refreshTimer <= 0.0f )
            {
                Session.Instance.Queues.QueueCanvas(() => { Refresh(); });
            }
        }
    }

    private void OnDestroy()
    {
        if (Session.Exists && Session.Instance.Profile != null)
        {
            UserProfile profile = Session.Instance.Profile;
            profile.Resources.Changed -= RefreshResources;
            Session.Instance.EventScores.OnChange -= RefreshEventScore;

            if (profile.EntitiesOwner != null)
            {
                profile.EntitiesOwner.OwnedBuildingFinished -= RefreshEventsFromBuildings;
            }
        }
    }

    /// <summary>
    /// Retry paths: missing profile info or an unfinished tutorial retries in 5 seconds, and a null
    /// event list retries in 10. No profile at all returns without any retry.
    /// </summary>
    public void Refresh()
    {
        // Sanity check.
        if (!this)
        {
            return;
        }

        if (!Session.HasProfile)
        {
            return;
        }

        if (Session.Instance.Profile.Info == null)
        {
            Logger.ErrorCh("UI", "Have a profile but 'Info' is null.");
            refreshTimer = 5.0f;
            return;
        }

        if (!Session.Instance.Profile.Info.TutorialFinished)
        {
            refreshTimer = 5.0f;
            return;
        }

        ulong nowMS = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

        Debug.Log(Wolf.BasicServerTime.Instance.GetCurrentTime().ToLongDateString());
		    
        // Earliest upcoming visibility boundary in milliseconds, taken from both shown and
        // not-yet-shown events; events whose window has already ended do not affect it.
        ulong nextChange = ulong.MaxValue;
        bool reTry = false;

        // Staging events count only for a debug profile; live events count for everyone.
        bool showAodminStatus = Session.Instance.Profile.IsDebug;

        List<PointsEvent> activePointsEvents = new List<PointsEvent>();
        PointsEvent[] allEvents = PointsEventExtension.GetAllEvents();
        if (allEvents == null)
        {
            refreshTimer = 10.0f;
            Logger.ErrorCh("UI", "PointsEventExtension.GetAllEvents() returned null.");
            return;
        }
        foreach (PointsEvent loopEvent in allEvents)
        {
            if (loopEvent == null)
            {
                Logger.ErrorCh("UI", "Got events but the loopEvent was null.");
                continue;
            }
            RequirementTemplate eventRequirements = null;
            if (!string.IsNullOrEmpty(loopEvent.dropRequirement))
            {
                eventRequirements = Config.Shared.GetRequirementById(loopEvent.dropRequirement);
            }

            RequirementTemplate showRequirement = null;
            if (!string.IsNullOrEmpty(loopEvent.showRequirements))
            {
                showRequirement = Config.Shared.GetRequirementById(loopEvent.showRequirements);
            }

            // An event is shown only when it is live (or staging for a debug profile), its drop
            // and show requirements pass where set, and now lies within its visible window,
            // inclusive at both ends.
            if ((loopEvent.liveStatus == LiveStatus.Live) || ((loopEvent.liveStatus == LiveStatus.Staging) && showAodminStatus))
            {
                if ((eventRequirements == null) || Requirements.Eval(eventRequirements))
                {
                    if ((showRequirement == null) || Requirements.Eval(showRequirement))
                    {
                        if (loopEvent.visibleStartTime <= nowMS)
                        {
                            if (loopEvent.visibleEndTime >= nowMS)
                            {
                                // OK SHOW ONE
                                activePointsEvents.Add(loopEvent);
                                nextChange = loopEvent.visibleEndTime < nextChange ? loopEvent.visibleEndTime : nextChange;
                                reTry = true;
                            }
                        }
                        else
                        {
                            // An event that has not started yet is not shown, but its start time
                            // becomes a candidate for the next refresh.
                            nextChange = loopEvent.visibleStartTime < nextChange ? loopEvent.visibleStartTime : nextChange;
                            reTry = true;
                        }
                    }
                }
            }
        }

        SetupBalances(activePointsEvents);

        if (reTry)
        {
            // Converts the gap to whole seconds and adds 5 of margin: an event ending 60,500 ms
            // from now gives 60 + 5 = 65 seconds. When reTry is false the timer is left unchanged.
            refreshTimer = ((nextChange - nowMS) / 1000) + 5;
        }

    }

    /// <summary>
    /// Builds the set of balances that should exist now, then reconciles both maps against it.
    /// Toasts whose key is gone are removed, missing keys get a new toast, and existing toasts are
    /// kept without being rebuilt.
    /// </summary>
    private void SetupBalances(List<PointsEvent> activeEvents)
    {
        activeEvents.Sort((x, y) => x.visibleStartTime.CompareTo(y.visibleStartTime));

        Dictionary<string, object> activeResourceBalances = new Dictionary<string, object>();
        Dictionary<string, object> activeStatBalances = new Dictionary<string, object>();

        foreach (PointsEvent e in activeEvents)
        {
            ResourceType statResourceType = ResourceType.NA;
            // A totaliser or leaderboard event with a known stat gets a score toast keyed by its
            // id. The stat's associated resource is remembered so that the same resource does not
            // also get a resource toast from this event.
            if (e.hasTotaliser || e.hasLeaderboard)
            {
                string stat = e.statId;
                PlayerStat permStat = Config.Shared.GetPlayerStatById(stat);
                if (permStat != null)
                {
                    if (!activeStatBalances.ContainsKey(e.id))
                    {
                        activeStatBalances.Add(e.id, e);
                    }
                    statResourceType = permStat.associatedResource;
                }
            }

            if (e.hasResourceDrop || e.hasSurvivalContest)
            {
                // A resource drop or survival contest adds a resource toast unless its resource is
                // the one this event's stat toast already covers. Several events for the same
                // resource share one key.
                if (e.resourceType != statResourceType)
                { 
                    string key = e.resourceType.ToString();
                    if (!activeResourceBalances.ContainsKey(key))
                    {
                        activeResourceBalances.Add(key, e.resourceType);
                    }
                }
            }
        }

        RemoveInactive(resourceBalanceMap, activeResourceBalances);
        RemoveInactive(statBalanceMap, activeStatBalances);

        foreach (KeyValuePair<string, object> entry in activeResourceBalances)
        {
            if (!resourceBalanceMap.ContainsKey(entry.Key))
            {
                resourceBalanceMap.Add(entry.Key, CreateBalance((ResourceType)entry.Value));
            }
        }
		
        foreach (KeyValuePair<string, object> entry in activeStatBalances)
        {
            if (!statBalanceMap.ContainsKey(entry.Key))
            {
                PointsEvent pointsEvent = (PointsEvent)entry.Value;
                UnityAsset statIcon = Config.Shared.GetUnityAssetById(pointsEvent.scoreIcon);
                statBalanceMap.Add(entry.Key, CreateBalance(pointsEvent, statIcon)); 
            }
        }
    }

    /// <summary>
    /// Keys are collected first and removed afterwards, because a Dictionary cannot be changed
    /// while it is being enumerated.
    /// </summary>
    private void RemoveInactive(Dictionary<string, object> current, Dictionary<string, object> active)
    {
        List<string> deactivateList = new List<string>();
		
        foreach (KeyValuePair<string, object> entry in current)
        {
            if (!active.ContainsKey(entry.Key))
            {
                playerHud.NotificationsToaster.RemoveToast((GameObject)entry.Value);
                deactivateList.Add(entry.Key);
            }
        }

        foreach (string key in deactivateList)
        {
            current.Remove(key);
        }
    }

    /// <summary>
    /// Starts the toast at the profile's current amount of the resource; later changes arrive
    /// through RefreshResources.
    /// </summary>
    private GameObject CreateBalance(ResourceType type)
    {
        GameObject balanceGO = CreateBalanceCommon();
        ResourceDropBalance balanceComponent = balanceGO.GetComponent<ResourceDropBalance>();
        ResourceAmountSymbol symbol = balanceComponent.GetResourceAmountSymbol();
        int amount = Session.Instance.Profile.Resources.Get(type);
        symbol.Set(type, amount);
        return balanceGO;
    }

    private GameObject CreateBalance(PointsEvent pointsEvent, UnityAsset statIcon)
    {
        GameObject balanceGO = CreateBalanceCommon();
        ResourceDropBalance balanceComponent = balanceGO.GetComponent<ResourceDropBalance>();
        ResourceAmountSymbol symbol = balanceComponent.GetResourceAmountSymbol();
        symbol.SetType(ResourceType.Custom);
        symbol.SetCustomIcon(statIcon);

		// Kingdom events show a dash instead of a score when the profile has no alliance;
		// RefreshEventScore applies the same rule.
		if (	pointsEvent.eventType == LeaderboardEventType.Kingdom
			&&  Session.Instance.Profile.Alliance == null)
		{
			symbol.SetCustomText("-", ResourceType.Custom);
		}
		else
		{
			int currentScore = PointsEventExtension.GetCurrentScore(pointsEvent);
			symbol.SetAmount(currentScore);
		}
        return balanceGO;
    }

    /// <summary>
    /// Each balance is a new instance of balancePrefab, activated, marked Sticky and scheduled on
    /// the HUD toaster with no delay; RemoveInactive takes it off again.
    /// </summary>
    private GameObject CreateBalanceCommon()
    {
        GameObject balanceGO = (GameObject)ResourceLoader.Instantiate(balancePrefab.gameObject);
        NGUITools.SetActive(balanceGO, true);
        Toast toast = balanceGO.GetComponent<Toast>();
        toast.Sticky = true;
        playerHud.NotificationsToaster.ScheduleToast(balanceGO, 0.0f);
        return balanceGO;
    }

    /// <summary>
    /// Updates only a toast that already exists for the changed type, using the new total. The key
    /// matches the ResourceType string used in SetupBalances.
    /// </summary>
    private void RefreshResources(ResourceType type, int total, int delta)
    {
        object balanceObject;
        if (resourceBalanceMap.TryGetValue(type.ToString(), out balanceObject))
        {
            ResourceDropBalance resourceDropBalance = ((GameObject)balanceObject).GetComponent<ResourceDropBalance>();
            ResourceAmountSymbol symbol = resourceDropBalance.GetResourceAmountSymbol();
            symbol.SetAmount(total);
        }
    }

    /// <summary>
    /// Updates the score toast for the event if one exists; the long score is cast to int for
    /// display.
    /// </summary>
    private void RefreshEventScore(PointsEvent pointsEvent, long newValue)
    {
        object balanceObject;
        if (statBalanceMap.TryGetValue(pointsEvent.id , out balanceObject))
        {
            ResourceDropBalance resourceDropBalance = ((GameObject)balanceObject).GetComponent<ResourceDropBalance>();
            ResourceAmountSymbol symbol = resourceDropBalance.GetResourceAmountSymbol();
			if (	pointsEvent.eventType == LeaderboardEventType.Kingdom
				&&  Session.Instance.Profile.Alliance == null)
			{
				symbol.SetCustomText("-", ResourceType.Custom);
			}
			else
			{
            	symbol.SetAmount((int)newValue);
			}
        }
    }

    /// <summary>
    /// Each finished owned building queues a full Refresh, which evaluates requirements and visible
    /// windows again.
    /// </summary>
    private void RefreshEventsFromBuildings(EntityBuilding building)
    {
        Session.Instance.Queues.QueueCanvas(() => { Refresh(); });
    }
}
