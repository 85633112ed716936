/*
 * Holds the live config under "liveconfig", applies server updates outside battle when a profile
 * exists, and looks up leaderboard and points events by stat or id. Leaderboard events and
 * time-limited bundles are shown or hidden by comparing the current server time in milliseconds
 * with their windows, together with the game config's requirements, the locale, purchase stats and
 * analytics segments. Bundle checks run in a fixed order and report the first failure as a
 * LiveBundleState. A preload coroutine fetches the live scaling sprites of current bundles, chests
 * and events once the session and profile exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using raksha;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using CountryState = com.torvinex.wolf.config.CountryState;
using Wolf;
using TorviNex.Logger;
using UnityEngine;
using TorviNex.Lang;
using com.torvinex.wolf.model;

public class LiveConfigHandle : ConfigHandle<LiveConfig>
{
    /// <summary>
    /// Each value indexes LiveBundleStateDesc, so the order here must match that array.
    /// </summary>
    public enum LiveBundleState
    {
        OK,
        NoBundle,
        NotLive,
        NoRewards,
        NoGifts,
        NoGameConfig,
        InvalidLocale,
        InvalidABTestGroup,
        WrongPlatform,
        FailedReqiurement,
        TooManyPurchased,
        NoLongerActive,
        NotYetActive,
        AnalyticsSegmentFailed
    };

    /// <summary>
    /// Holds one description per LiveBundleState, looked up by the enum's integer value. A state
    /// added without a matching entry here makes GetLiveOpsBundleDebugString throw
    /// IndexOutOfRangeException.
    /// </summary>
    public readonly string[] LiveBundleStateDesc = new string[] {
        "OK",
        "No Bundle",
        "Not Live",
        "No Rewards",
        "No Gifts",
        "No Game Config",
        "Invalid Locale",
        "Invalid AB Test Group",
        "Wrong Platform",
        "Failed Requirement",
        "Too Many Purchased",
        "No Longer Active",
        "Not Yet Active",
        "Analytics Segment Failed"};

	public LiveConfigHandle(RakshaRoot root)
		: base(root)
	{
	}

	public override string Name
	{
		get
		{
			return "liveconfig";
		}
	}	

    public void ReceiveUpdate(LiveConfig configTo)
    {
        Logger.InfoCh("config", "Received Live Config TO: " + configTo.version);

        // With a profile, Set waits on the non-battle queue and runs later; without one, the
        // update is applied at once.
        if (Session.HasProfile)
        {
            // Defer applying the update until we're no longer in a battle
            Session.Instance.Queues.QueueNonBattle(() =>
            {
                Set(configTo);
            });
        }
        else
        {
            Set(configTo);
        }
    }

	public override string GetCachePath()
	{
		// Returns null instead of the base cache path.
		return null;
	}

    public LeaderboardEvent GetLeaderboardEventForStat(string statId)
    {
        // Both a null array and no match give null; if several events share a statId, the first
        // one in the array is returned.
        if (Data.leaderboardEvents != null)
        {
            for (int i = 0; i < Data.leaderboardEvents.Length; ++i)
            {
                if (Data.leaderboardEvents[i].statId == statId)
                {
                    return Data.leaderboardEvents[i];
                }
            }
        }
        return null;
    }

    public PointsEvent GetPointsEventForStat(string statId)
    {
        if (Data.pointsEvents != null)
        {
            for (int i = 0; i < Data.pointsEvents.Length; ++i)
            {
                if (Data.pointsEvents[i].statId == statId)
                {
                    return Data.pointsEvents[i];
                }
            }
        }
        return null;
    }

    public UInt64 GetPointsEventDropEndTime(PointsEvent pointsEvent)
    {
        return pointsEvent.eventEndTime;
    }

    public LeaderboardEvent GetLeaderboardEventById(string id)
    {
        if (Data.leaderboardEvents != null)
        {
            for (int i = 0; i < Data.leaderboardEvents.Length; ++i)
            {
                if (Data.leaderboardEvents[i].id == id)
                {
                    return Data.leaderboardEvents[i];
                }
            }
        }
        return null;
    }

    public PointsEvent GetPointsEventById(string id)
    {
        if (Data.pointsEvents != null)
        {
            for (int i = 0; i < Data.pointsEvents.Length; ++i)
            {
                if (Data.pointsEvents[i].id == id)
                {
                    return Data.pointsEvents[i];
                }
            }
        }
        return null;
    }

    public List<LeaderboardEvent> GetLeaderboardEventsToShow(GameConfig gameConfig, bool mustBeRunning, bool debugMode = false)
    {
        // Keeps, in config order, the events that pass ShouldLeaderboardEventBeDisplayed.
        return Data.leaderboardEvents
            .Where(bundle =>
                ShouldLeaderboardEventBeDisplayed(
                    bundle,
                    gameConfig,
                    mustBeRunning,
                    debugMode))
            .ToList();
    }

    public bool ShouldLeaderboardEventBeDisplayed(
        LeaderboardEvent leaderboardEvent,
        GameConfig gameConfig,
        bool mustBeRunning,
        bool debugMode = false)
    {
        if (leaderboardEvent == null)
        {
            return false;
        }

        // Debug mode accepts Live and Staging events and skips the game config and time checks.
        if (debugMode)
        {
            return leaderboardEvent.liveStatus == LiveStatus.Live || leaderboardEvent.liveStatus == LiveStatus.Staging;
        }

        if (leaderboardEvent.liveStatus != LiveStatus.Live)
        {
            return false;
        }
      
        if (gameConfig == null)
        {
            return false;
        }

        UInt64 currentTime = (UInt64)BasicServerTime.Instance.GetCurrentTimeLongMs();
        bool show = true;

        // Start bounds are inclusive and end bounds exclusive. With eventStartTime 1000 and
        // eventEndTime 2000, a time of 1000 shows the event and 2000 hides it. Running events use
        // the event window; all others use the visible window.
        if (mustBeRunning)
        {
            show = currentTime >= leaderboardEvent.eventStartTime && currentTime < leaderboardEvent.eventEndTime;
        }
        else
        {
            show = currentTime >= leaderboardEvent.visibleStartTime && currentTime < leaderboardEvent.visibleEndTime;
        }

        return show;
    }

    public LiveTimeLimitedBundle GetLiveOpsBundleToShowOnHud(GameConfig gameConfig, bool debugMode = false)
    {
        // Returns the first bundle that passes, or null when none does.
        return GetLiveOpsBundlesToShow(gameConfig, null, debugMode).FirstOrDefault();
    }

    public List<LiveTimeLimitedBundle> GetLiveOpsBundlesToShow(
        GameConfig gameConfig,
        List<string> bundleState = null,
        bool debugMode = false)
    {
        // bundleState is passed on only in debug mode, so release calls never append descriptions.
        // A bundle is kept only if its check returns OK.
        return Data.liveTimeLimitedBundles
            .Where(bundle =>
                ShouldLiveOpsBundleBeDisplayed(
                    bundle,
                    gameConfig,
                    debugMode,
                    debugMode ? bundleState : null) == LiveBundleState.OK)
            .ToList();
    }

    static public string GetLiveOpsBundleStatName(LiveTimeLimitedBundle bundle)
    {
        if (bundle == null)
        {
            return null;
        }

        // The stat name ties purchase counts to the bundle id: a bundle with id "x1" is counted
        // under "buy-timed-bundle-x1".
        string LIVE_OPS_BUNDLE_PREFIX = "buy-timed-bundle-";
        string liveOpsBundleStatName = LIVE_OPS_BUNDLE_PREFIX + bundle.id;
        return liveOpsBundleStatName;
    }

    public int GetNumLiveOpsBundlePurchases(LiveTimeLimitedBundle bundle, GameConfig gameConfig)
    {
        string liveOpsBundleStatName = GetLiveOpsBundleStatName(bundle);
        // The count is read from the current session profile, so a profile must exist.
        int numPurchases = Session.Instance.Profile.Stats.GetStat(liveOpsBundleStatName);

        return numPurchases;
    }

    public bool AllowedToPurchaseLiveOpsBundleFromCount(LiveTimeLimitedBundle bundle, GameConfig gameConfig)
    {
        // is there a limit to how many times the bundle has been purchased
        if (bundle.numberOfPurchasesAllowed > 0)
        {
            // get the current purchase count
            int numPurchases = GetNumLiveOpsBundlePurchases(bundle, gameConfig);

            // A limit of 0 or less skips the count entirely. With a limit of 2 and a stat of 2,
            // the bundle is refused.
            if (numPurchases >= bundle.numberOfPurchasesAllowed)
            {
                return false;
            }
        }

        return true;
    }

    public string GetLiveOpsBundleDebugString(LiveBundleState state)
    {
        return LiveBundleStateDesc[(int)state];
    }

    public LiveBundleState ShouldLiveOpsBundleBeDisplayed(
        LiveTimeLimitedBundle bundle,
        GameConfig gameConfig,
        bool debugMode = false,
        List<string> bundleStates = null)
    {
        // Debug mode only tests liveStatus; release runs the full chain of checks.
        if (debugMode)
        {
            return ShouldLiveOpsBundleBeDisplayedDebug(bundle, gameConfig, bundleStates);
        }
        else
        {
            return ShouldLiveOpsBundleBeDisplayedRelease(bundle, gameConfig);
        }
    }

    LiveBundleState ShouldLiveOpsBundleBeDisplayedDebug(LiveTimeLimitedBundle bundle, GameConfig gameConfig, List<string> bundleStates)
    {
        LiveBundleState bundleState = LiveBundleState.OK;

        // Debug accepts Live and Staging. When a list is supplied and the bundle passes, the
        // release verdict's description is appended. For example, a Staging bundle is OK in debug
        // and appends "Not Live", which records why a release build would hide it.
        if (bundle.liveStatus != LiveStatus.Live && bundle.liveStatus != LiveStatus.Staging)
        {
            bundleState = LiveBundleState.NotLive;
        }

        if (bundleStates != null)
        {
            if (bundleState == LiveBundleState.OK)
            {
                LiveBundleState releaseState = ShouldLiveOpsBundleBeDisplayedRelease(bundle, gameConfig);
                string desc = GetLiveOpsBundleDebugString(releaseState);
                bundleStates.Add(desc);
            }
        }

        return bundleState;
    }

    LiveBundleState ShouldLiveOpsBundleBeDisplayedRelease(LiveTimeLimitedBundle bundle, GameConfig gameConfig)
    {
        // Checks run in this order and the first one that fails decides the state, so a bundle
        // that is both not live and expired reports NotLive.
        if (bundle == null)
        {
            return LiveBundleState.NoBundle;
        }

        if (bundle.liveStatus != LiveStatus.Live)
        {
            return LiveBundleState.NotLive;
        }
        
        bool hasResewards = bundle.rewards != null && bundle.rewards.Length > 0;
        bool hasGifts = bundle.giftedRewards != null && bundle.giftedRewards.Length > 0;

        // A bundle must carry rewards. Gifted rewards are required only when the gift recipient is
        // an alliance or another player.
        if (!hasResewards)
        {
            return LiveBundleState.NoRewards;
        }

        if (!hasGifts)
        {
            if (bundle.giftRecipientType == RecipientType.RecipientAlliance ||
                bundle.giftRecipientType == RecipientType.RecipientOtherPlayer)
            {
                return LiveBundleState.NoGifts;
            }
        }

        if (gameConfig == null)
        {
            return LiveBundleState.NoGameConfig;
        }

        // The locale is reduced to its code before it is matched against the bundle's country
        // list.
        string locale = LocaleKeyMap.GetLocaleCode(LocaleKeyMap.GetLocale());
        if (!CountryValid(locale, bundle.countries))
        {
            return LiveBundleState.InvalidLocale;
        }

        // An empty abTestGroup places no restriction; otherwise it must equal the game config's
        // abTestTrackerGroup4 exactly.
        if (!string.IsNullOrEmpty(bundle.abTestGroup) &&
            bundle.abTestGroup != gameConfig.globals.abTestTrackerGroup4)
        {
            return LiveBundleState.InvalidABTestGroup;
        }
		
        // you can add more than one platform to the bundle, if any one of the platforms is valid, then its valid.
        if (bundle.platformRequirements != null && bundle.platformRequirements.Length > 0)
        {
            // Null ids, and ids with no requirement in the game config, are ignored, so a list
            // made only of unknown ids never fails. One passing requirement is enough even if
            // others fail.
            bool foundWrongPlatform = false;
            bool foundValidPlatform = false;

            foreach (string platformRequirementId in bundle.platformRequirements)
            {
                if (platformRequirementId != null)
                {
                    RequirementTemplate platformRequirement = gameConfig.GetRequirementById(platformRequirementId);

                    if (platformRequirement != null)
                    {
                        if (Requirements.Eval(platformRequirement))
                        {
                            foundValidPlatform = true;
                        }
                        else
                        {
                            foundWrongPlatform = true;
                        }
                    }
                }
            }

            if (foundWrongPlatform && !foundValidPlatform)
            {
                return LiveBundleState.WrongPlatform;
            }
        }

        if (bundle.requirement != null)
        {
            // An id with no matching requirement is ignored rather than failing.
            RequirementTemplate requirement = gameConfig.GetRequirementById(bundle.requirement);

            if (requirement != null)
            {
                if (!Requirements.Eval(requirement))
                {
                    return LiveBundleState.FailedReqiurement;
                }
            }
        }

        if (!AllowedToPurchaseLiveOpsBundleFromCount(bundle, gameConfig))
        {
            return LiveBundleState.TooManyPurchased;
        }

        // startTime is inclusive and endTime exclusive, both in server milliseconds.
        UInt64 currentTime = (UInt64)BasicServerTime.Instance.GetCurrentTimeLongMs();

        if (currentTime < bundle.startTime)
        {
            return LiveBundleState.NotYetActive;
        }

        if (currentTime >= bundle.endTime)
        {
            return LiveBundleState.NoLongerActive;
        }

        // When the profile has no targeting info, null segments are passed on; this fails only
        // bundles that list segments while the targeting flag is on.
        AnalyticsTargetingTO targetingTO = Session.Instance.Profile.analyticsTargetingTO;
        string[] custPlayerAnalyticsSegments = targetingTO?.segments;
        if (!IsLiveOpsBundleTargetedAtPlayer(bundle, custPlayerAnalyticsSegments))
        {
            return LiveBundleState.AnalyticsSegmentFailed;
        }

        return LiveBundleState.OK;
    }

    public bool IsLiveOpsBundleTargetedAtPlayer(LiveTimeLimitedBundle bundle, string[] playerAnalyticsSegments)
    {
        // With the loadAnalyticsTargetingInfo flag off, every bundle counts as targeted.
        if (FeatureFlags.CheckFlag("loadAnalyticsTargetingInfo", false))
        {
            string[] segmentsToTargetFor = bundle.analyticsSegments;
            if (segmentsToTargetFor != null && segmentsToTargetFor.Length > 0)
            {
                if (playerAnalyticsSegments == null)
                {
                    return false;
                }

                // The player needs every listed segment, and extra player segments are allowed.
                // The length check is a shortcut: a bundle needing ["a","b"] fails at once for a
                // player with only ["a"].
                if (playerAnalyticsSegments.Length < segmentsToTargetFor.Length)
                {
                    return false;
                }

                for (int i = 0; i < segmentsToTargetFor.Length; i++)
                {
                    if (!playerAnalyticsSegments.Contains(segmentsToTargetFor[i]))
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    public string BuildDebugString(LiveTimeLimitedBundle bundle, UInt64 currentTime, GameConfig gameConfig)
    {
        // Builds a tag with "F" before the start, "P" at or after the end, and purchases over the
        // limit when a limit exists. With a limit of 3, one purchase and a future start, the tag
        // is " <F-1/3>"; an active bundle without a limit gives " <>".
        string debugString = " <";
        bool bundleStartedOrAvailable = true;

        if (currentTime < bundle.startTime)
        {
            debugString = " <F";
            bundleStartedOrAvailable = false;
        }
        else if (currentTime >= bundle.endTime)
        {
            debugString = " <P";
            bundleStartedOrAvailable = false;
        }

        if (bundle.numberOfPurchasesAllowed > 0)
        {
            debugString += bundleStartedOrAvailable ? string.Empty : "-";
            debugString += GetNumLiveOpsBundlePurchases(bundle, gameConfig) + "/" +
                bundle.numberOfPurchasesAllowed + ">";
        }
        else
        {
            debugString += ">";
        }

        return debugString;
    }

    public static bool CountryValid(string locale, CountryState[] countries)
    {
        // A missing or empty list allows every locale.
        if (countries == null || countries.Length == 0)
        {
            return true;
        }

        if (!string.IsNullOrEmpty(locale))
        {
            // Codes are lowered and trimmed on both sides, so "US " matches "us".
            locale = locale.ToLower().Trim();
        }

        bool found = false;

		// row is default in the case that no valid locale found
        foreach (CountryState state in countries)
        {
            if (state != null)
            {
                if (state.code != null && !string.IsNullOrEmpty(state.code) &&
                    state.code.ToLower().Trim() == locale)
                {
                    // An exact code match returns its enabled flag at once, whatever comes later
                    // in the list.
                    return state.enabled;
                }

                // The default entry is compared as written, without lowering or trimming. The last
                // "row" entry seen decides, and the result is false when there is none. With US
                // disabled and row enabled, "us" gives false and "fr" gives true.
                if (state.code == "row")
                {
                    found = state.enabled;
                }
            }
        }

        return found;
    }

    #region Preload

    public IEnumerator PreloadLiveConfig()
    {
        if (FeatureFlags.CheckFlag("preloadLiveScalingSprites", false))
        {
            // The time is taken once, before the wait, so the expiry checks below use the moment
            // the coroutine started, however long the wait lasts.
            UInt64 timeStamp = (UInt64)BasicServerTime.Instance.GetCurrentTimeLongMs();

            // Polls every 10 seconds until server time, session and profile all exist.
            while (ServerTime.Instance == null || Session.Instance == null || Session.Instance.Profile == null)
            {
                yield return new WaitForSeconds(10);
            }

            bool debugUser = false;
            if (Session.Instance != null && Session.Instance.Profile != null)
            {
                // Debug profiles also get Staging bundles and chests preloaded; other profiles get
                // Live ones only.
                debugUser = Session.Instance.Profile.IsDebug;
            }

            if (FeatureFlags.CheckFlag("liveConfigBundles", false))
            {
                foreach (LiveTimeLimitedBundle liveOpsBundle in Data.liveTimeLimitedBundles)
                {
                    // Skip bundles that are over
                    if (timeStamp >= liveOpsBundle.endTime)
                    {
                        continue;
                    }

                    // Skip bundles that are not live and not in staging
                    if (liveOpsBundle.liveStatus != LiveStatus.Live &&
                        (liveOpsBundle.liveStatus != LiveStatus.Staging || !debugUser))
                    {
                        continue;
                    }

                    TryLoadLiveScalingSprite(liveOpsBundle.shopImage);
                    TryLoadLiveScalingSprite(liveOpsBundle.hudImage);
                    TryLoadLiveScalingSprite(liveOpsBundle.fullScreenImage);
                }
            }

            if (FeatureFlags.CheckFlag("liveConfigChestsEnabled", false))
            {
                foreach (ShopChestConfig liveChest in Data.shopChests)
                {
                    // Permanent chests skip the end-time check and are preloaded whenever their
                    // status allows.
                    if (!liveChest.permanent)
                    {
                        // Skip chests that are over
                        if (timeStamp >= liveChest.endTime)
                        {
                            continue;
                        }
                    }

                    // Skip chests that are not live and not in staging
                    if (liveChest.liveStatus != LiveStatus.Live &&
                        (liveChest.liveStatus != LiveStatus.Staging || !debugUser))
                    {
                        continue;
                    }

                    TryLoadLiveScalingSprite(liveChest.uiImage);
                }
            }

            // Arena seasons and points events have no flag of their own; only the outer flag
            // governs them.
            foreach (PointsEvent pointEvent in Data.arenaSeasons)
            {
                PreloadPointsEvent(pointEvent, timeStamp);
            }

            foreach (PointsEvent pointEvent in Data.pointsEvents)
            {
                PreloadPointsEvent(pointEvent, timeStamp);
            }
        }
    }

    private void PreloadPointsEvent(PointsEvent pointEvent, UInt64 timeStamp)
    {
        // The check is inclusive: an event whose visibleEndTime equals the timestamp is still
        // preloaded, and there is no start-time check.
        if (timeStamp <= pointEvent.visibleEndTime)
        {
            TryLoadLiveScalingSprite(pointEvent.preEventBGImage);
            TryLoadLiveScalingSprite(pointEvent.preEventFGImage);
            TryLoadLiveScalingSprite(pointEvent.sidebarBGImage);
            TryLoadLiveScalingSprite(pointEvent.sidebarFGImage);
        }
    }

    private void TryLoadLiveScalingSprite(string imageId)
    {
        // Ids not recognised as live scaling sprites are skipped; the others are fetched by base
        // URL and version.
        if (ResourceLoader.IsLiveScalingSprite(imageId))
        {
            CachedURLImageLoader.Instance.Load(
                ResourceLoader.GetLiveBaseUrl(imageId),
                null,
                ResourceLoader.GetLiveVersion(imageId));
        }
    }

    #endregion
}
