/*
 * Manages rewarded video ads for a session. It decides when an ad may be offered, plays it through
 * a provider, records watched videos on the profile, and reports the outcome to a caller and to
 * analytics. Initialise connects the provider's events on session.VideoAdEvents to handlers that
 * move BrandEngagementState between Idle, Ready and Busy, and Update is polled to move Idle back
 * to Ready once a cooldown has passed. Two rule sets run side by side, chosen on every call by the
 * videoSupplementalChests flag together with an abTestMode of "supplemental": per-chest limits
 * over a period, or one rolling window with per-source random chances. PlayAd stores the request
 * context in fields that the finish, skip and error handlers read later, and PlayAd refuses a new
 * play while an earlier one is still awaiting its result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using com.torvinex.wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using TorviNex;

public class VideoAds : ISessionManaged
{
    /// <summary>
    /// Sent as the ig_item_group analytics value on both the start event and the completion event.
    /// </summary>
    private const string VIDEO_AD_GROUP = "Mobile Ad";
    private Session session;
    
    /// <summary>
    /// Idle until Update or an available event marks it Ready, Busy once the provider reports the
    /// ad started, and Idle again after finish, skip, error or no-fill.
    /// </summary>
    public enum BrandEngagementStates
    {
        Idle,
        Ready,
        Busy
    }

    public delegate void OnBrandEngagementReadyAction();
    /// <summary>
    /// Invoked only from OnAdAvailable; when left null the notification is skipped.
    /// </summary>
    public OnBrandEngagementReadyAction OnBrandEngagementReady {get;set;}
    public BrandEngagementStates BrandEngagementState {get; private set;}

    public enum SourceTypes
    {
        PreBattle,
        PostBattle,
        Canvas,
        Preview
    }
    /// <summary>
    /// Set by PlayAd. AdClosedAndFinished reports success itself only for PreBattle, so plays from
    /// other sources are completed when a caller invokes RewardClaimed.
    /// </summary>
    public SourceTypes SourceType {get; private set;}

    /// <summary>
    /// True from PlayAd until RewardClaimed runs. While it is true PlayAd refuses new plays, and
    /// RewardClaimed reports once per play.
    /// </summary>
    public bool IsAwaitingResult {get; private set;}
    public bool IsWatchingVideo {get; private set;}
    public bool IsBrandEngagementReady {get { return BrandEngagementState == BrandEngagementStates.Ready; } }

    private IVideoAdProvider provider;
    /// <summary>
    /// Context of the current play, captured by PlayAd and read when the ad ends.
    /// </summary>
    private Action<bool, RewardTO> resultCallback;
    private string chestId;
    private string battleId;
    private BattleType battleType;

    /// <summary>
    /// Keyed by chest id. Each entry is created holding only its id before the server answers, so a
    /// lookup can return a RewardTO whose possibleRewards is not yet set.
    /// </summary>
    private Dictionary<string, RewardTO> CachedPossibleRewards  = new Dictionary<string, RewardTO>();

    /// <summary>
    /// Seeded from the current time in seconds. It drives the chance rolls in the fallback branch
    /// of CanWatchAd.
    /// </summary>
    private SARandom random = new SARandom(new int[] { DateUtils.DateTimeToUnixMSTimestampSeconds(DateTime.Now) });

    /// <summary>
    /// Update does not move to Ready before this time. MinValue imposes no wait until Initialise
    /// sets the first delay.
    /// </summary>
    private DateTime earliestTimeToRequestVideo = DateTime.MinValue;

    /// <summary>
    /// Set by Initialise even when ads are disabled, so later calls do nothing. Dispose clears it,
    /// which also stops Update from requesting.
    /// </summary>
    private bool initialised;

    public VideoAds(Session session)
    {
        this.session = session;
    }

    /// <summary>
    /// Combines the server-side config and flags with the per-device user setting.
    /// </summary>
    public static bool AreVideoAdsEnabled()
    {
        return ShouldShowVideoAdsSetting() && DeviceSettings.VideoAdsEnabled;
    }

    /// <summary>
    /// Returns false when the shared config, the video config or the videoAds flag is missing. In
    /// supplemental mode at least one configured video chest is needed; otherwise any nonzero
    /// per-source chance is enough.
    /// </summary>
    public static bool ShouldShowVideoAdsSetting()
    {
        if (Config.Shared == null) {
            return false;
        }

        VideoConfig videoConfig = Config.Shared.videoConfig;
        if (videoConfig == null) {
            return false;
        }

        if (!FeatureFlags.CheckFlag("videoAds", false)) {
            return false;
        }

        if (FeatureFlags.CheckFlag("videoSupplementalChests", false) && videoConfig.abTestMode == "supplemental") {
            var videoChests = videoConfig.videoChests;
            return videoChests != null && videoChests.Length > 0;
        } else {
            // Fall back to old video reward structure if the Fyber voodoo magic is in play
            return
                (videoConfig.defunctVideoCanvasChance != 0.0f) ||
                (videoConfig.defunctVideoPostBattleChance != 0.0f) ||
                (videoConfig.defunctVideoPreBattleChance != 0.0f);
        }
    }

    /// <summary>
    /// Runs its setup once. When ads are allowed it caches rewards, creates the provider,
    /// subscribes six handlers and sets the first request delay. Dispose removes the same six
    /// handlers.
    /// </summary>
    public void Initialise()
    {
        if ( initialised )
        {
            return;
        }

        if ( ShouldShowVideoAdsSetting() && DeviceSettings.VideoAdsEnabled)
        {
            SourceType = SourceTypes.PreBattle;
            VideoConfig videoConfig = Config.Shared.videoConfig;
            if (FeatureFlags.CheckFlag("videoSupplementalChests", false) && videoConfig.abTestMode == "supplemental") {
                VideoChestConfig[] videoChests = videoConfig.videoChests;
                // videoChests has already been checked as non-empty by ShouldShowVideoAdsSetting
                // in this mode. A chest id that appears twice is cached only once.
                foreach (VideoChestConfig chestConfig in videoChests) {
                    CacheChestPossibleRewards(chestConfig.chestId_id);
                }
            } else {
                CacheChestPossibleRewards(videoConfig.defunctChestId_id);
            }
        
            
            provider = new UnityVideoAdProvider();
            provider.Initialize(this.session.VideoAdEvents);
            provider.EnableLogging( true );

            session.VideoAdEvents.AddListener<OnVideoAdStarted>(OnAdStarted);
            session.VideoAdEvents.AddListener<OnVideoAdFailed>(OnRequestFail);
            session.VideoAdEvents.AddListener<OnVideoAdFinished>(OnAdFinished);
            session.VideoAdEvents.AddListener<OnVideoAdSkipped>(OnAdSkipped);
            session.VideoAdEvents.AddListener<OnVideoAdNotAvailable>(OnAdNotAvailable);
            session.VideoAdEvents.AddListener<OnVideoAdAvailable>(OnAdAvailable);
            
            BrandEngagementState = BrandEngagementStates.Idle;
            // For example, a setting of 30 means Update cannot reach Ready until 30 seconds after
            // Initialise.
            earliestTimeToRequestVideo = DateTime.Now.AddSeconds(Config.Shared.globals.timeBeforeInitialVideoAdRequest);
        }

        initialised = true;
    }

    /// <summary>
    /// Preview, the default, skips the Ready check below, which lets Update ask while the state is
    /// still Idle.
    /// </summary>
    public bool CanWatchAd(SourceTypes source = SourceTypes.Preview)
    {
        if (!AreVideoAdsEnabled()) {
            return false;
        }

        if (BrandEngagementState != BrandEngagementStates.Ready && source != SourceTypes.Preview) {
            return false;
        }

        VideoConfig videoConfig = Config.Shared.videoConfig;
        if (FeatureFlags.CheckFlag("videoSupplementalChests", false) && videoConfig.abTestMode == "supplemental") {
            // In supplemental mode ads are offered only for Canvas or Preview, and only while some
            // chest is under its limit.
            if (source == SourceTypes.PostBattle || source == SourceTypes.PreBattle) {
                return false;
            } else if (session != null && session.Profile != null && session.Profile.Info.HasSwitch("tutorialfinished") || !DeviceSettings.Tutorial) {
                List<VideoChestConfig> availableChests = GetAvailableVideoChests();
                return availableChests.Count > 0;
            } else {
                return false;
            }
        } else {
            // fallback to defunct Fyber logic
            long settingsCutOffTime = ServerTime.NowMs - (long)videoConfig.defunctVideoCountDurationMsecs;
            // Rolling window. For example, a duration of 3,600,000 ms with a limit of 5 refuses a
            // sixth video within the last hour.
            if (GetVideosWatchedSince(videoConfig.defunctChestId_id, settingsCutOffTime) >= videoConfig.defunctVideoCountLimit) {
                return false;
            }

            if (session != null && session.Profile != null && session.Profile.Info.HasSwitch("tutorialfinished") || !DeviceSettings.Tutorial) {

                float sourceChance = 0.0f;

                switch(source) {
                    case SourceTypes.PreBattle:
                        sourceChance = videoConfig.defunctVideoPreBattleChance;
                        break;
                    case SourceTypes.PostBattle:
                        sourceChance = videoConfig.defunctVideoPostBattleChance;
                        break;
                    case SourceTypes.Canvas:
                        sourceChance = videoConfig.defunctVideoCanvasChance;
                        break;
                    default:
                        // Preview and any other unlisted source use a chance of 1.0.
                        sourceChance = 1.0f;
                        break;
                }

                // A new roll is taken on each call, so repeated calls for the same source can give
                // different answers.
                bool canWatch = (random.GetFloat() <= sourceChance);

                return canWatch;
            } else {
                return false;
            }
        }
    }

    // Returns the set of chests that can be shown with videos (ie, within their allotted number of chests per days
    public List<VideoChestConfig> GetAvailableVideoChests() 
    {
        // Checked against server time at call time, and kept in config order.
        List<VideoChestConfig> availableChests = new List<VideoChestConfig>();
        long now = ServerTime.NowMs;
        VideoConfig videoConfig = Config.Shared.videoConfig;
        foreach(var config in videoConfig.videoChests) {
            if (CheckChestAvailable(config, now)) {
                availableChests.Add(config);
            }
        }
        return availableChests;
    }   

    /// <summary>
    /// Counts entries with a timestamp at or after timeStamp. In supplemental mode only entries for
    /// chestId are counted; in the fallback every stored timestamp counts and chestId is ignored.
    /// </summary>
    public int GetVideosWatchedSince(string chestId, long timeStamp)
    {
        var profile = session.Profile;
        var videosWatched = profile.videosWatchedTo;
        if (videosWatched != null) {
            if (FeatureFlags.CheckFlag("videoSupplementalChests", false) && Config.Shared.videoConfig.abTestMode == "supplemental") {
                if (videosWatched.watchedVideos == null) {
                    return 0;
                }
                VideoWatchedTO[] videosWatchedOfType = System.Array.FindAll(videosWatched.watchedVideos, x => (x.timestamp >= timeStamp && x.chestId == chestId));
                return videosWatchedOfType.Length;
            } else {
                if (videosWatched.watchedTimestamps == null) {
                    return 0;
                }
                long[] videosWatchedOfType = System.Array.FindAll(videosWatched.watchedTimestamps, x => x >= timeStamp);
                return videosWatchedOfType.Length;
            }
        } else {
            return 0;
        }
    }

    private bool CheckChestAvailable(VideoChestConfig config, long timestamp) 
    {
        // The period is in seconds, with 86400 given to ConfigUtils.Resolve as the fallback, and
        // is converted to ms. For example, 86400 puts the cutoff 86,400,000 ms before timestamp,
        // and a limitPerPeriod of 3 makes the chest available again only once fewer than 3 views
        // remain inside that window.
        long cutOffTime = timestamp - (ConfigUtils.Resolve(config.PeriodSecs, 86400) * 1000);
        int watchedVideos = GetVideosWatchedSince(config.chestId_id, cutOffTime);
        return (watchedVideos < config.limitPerPeriod);
    }

    /// <summary>
    /// Returns without invoking the callback when ads are off, a result is already pending, or no
    /// ad is Ready.
    /// </summary>
    public void PlayAd(SourceTypes source, string chestId, Action<bool, RewardTO> resultCallback = null, string battleId = "", BattleType battleType = BattleType.BTPvP) 
    {
        if (!AreVideoAdsEnabled()) {
            return;
        }

        if (IsAwaitingResult) {
            return;
        }

        if (BrandEngagementState != BrandEngagementStates.Ready) {
            return;
        }

        SourceType = source;
        this.resultCallback = resultCallback;
        this.chestId = chestId;
        this.battleId = battleId;
        this.battleType = battleType;
        // Set before Show, so a provider event raised during Show still finds the request context
        // in place.
        IsAwaitingResult = true;
        Dictionary<string, string> analyticsParameters = new Dictionary<string, string > { 
            { "ig_item_group", VIDEO_AD_GROUP }
                                                                                        };
        Analytics.TrackEvent("mobilead.start", analyticsParameters);

        IsWatchingVideo = true;

        provider.Show ();

        Logger.LogCh( "plugins", "Fyber: Playing Video." );
    }

    /// <summary>
    /// Used when a request fails. It resets to Idle with the failure cooldown and reports failure
    /// to any pending caller.
    /// </summary>
    private void HandleVideoError()
    {
        Logger.LogCh( "plugins", "Fyber: Handle Video Error" );

        IsWatchingVideo = false;
        earliestTimeToRequestVideo = DateTime.Now.AddSeconds(Config.Shared.globals.timeTilRerequestVideoAdAfterFail);
        BrandEngagementState = BrandEngagementStates.Idle;

        RewardClaimed( false, null );
    }

    /// <summary>
    /// Only resets the state and the cooldown; IsAwaitingResult and IsWatchingVideo keep their
    /// values.
    /// </summary>
    private void OnAdNotAvailable(OnVideoAdNotAvailable msg) {
        Logger.LogCh( "plugins", "Video ad not available" );
        BrandEngagementState = BrandEngagementStates.Idle;
        earliestTimeToRequestVideo = DateTime.Now.AddSeconds(Config.Shared.globals.timeTilRerequestVideoAdAfterFail);

    }

    private void OnRequestFail(OnVideoAdFailed msg) {
        HandleVideoError();
        Logger.LogCh( "plugins", "Video ad request failed" );
    }
    
    private void OnAdAvailable(OnVideoAdAvailable msg) {
        Logger.LogCh( "plugins", "Video ad found of format " + msg.Format);
        Logger.LogCh( "plugins", "Fyber: Offer found." );

        // The only path that raises OnBrandEngagementReady.
        BrandEngagementState = BrandEngagementStates.Ready;
        if (OnBrandEngagementReady != null) {
            OnBrandEngagementReady();
        }
    }
    
    private void OnAdStarted(OnVideoAdStarted msg) {
        BrandEngagementState = BrandEngagementStates.Busy;
    }
    
    private void OnAdFinished(OnVideoAdFinished msg) {
        AdClosedAndFinished();
    }
    
    private void OnAdSkipped(OnVideoAdSkipped msg) {
        AdClosedAndNotFinished();
    }
    
    /// <summary>
    /// Records the view on the profile before queuing the server command with the same timestamp,
    /// so the limit checks count it right away.
    /// </summary>
    private void AdClosedAndFinished() {
        
        var now = ServerTime.NowMs;
        
        LogVideoWatched(chestId, now);

        comms.VideoWatchedCommand.CreateAndEnqueue( now, chestId, battleId, battleType );
        
        IsWatchingVideo = false;
        BrandEngagementState = BrandEngagementStates.Idle;
        // No cooldown follows a finished or skipped ad, so Update may mark the state Ready on its
        // next call.
        earliestTimeToRequestVideo = DateTime.Now;

        if ( SourceType == SourceTypes.PreBattle )
        {
            RewardClaimed( true, null );
        }
    }
    
    private void AdClosedAndNotFinished() {
        // Reports failure first, while the play's chestId is still in the fields, and then resets
        // the state.
        RewardClaimed( false, null );
        IsWatchingVideo = false;
        BrandEngagementState = BrandEngagementStates.Idle;
        earliestTimeToRequestVideo = DateTime.Now;
    }

    private void CacheChestPossibleRewards(string chestId) 
    {
        // The placeholder is added before the request is queued, so a second call for the same id
        // sends nothing.
        if (!CachedPossibleRewards.ContainsKey(chestId)) {
            var rewardTO = new RewardTO ();
            rewardTO.id = chestId;
            CachedPossibleRewards.Add(chestId, rewardTO);
            comms.GetPossibleRewardsCommand.CreateAndEnqueue(chestId, PossibleRewardsRetrieved);
        }
    }

    /// <summary>
    /// Fills the cached placeholder in place. A reply for an id that is not cached is dropped.
    /// </summary>
    private void PossibleRewardsRetrieved(string chestId, BaseReward[] rewards) 
    {
        RewardTO cachedReward = null;
        if (CachedPossibleRewards.TryGetValue(chestId, out cachedReward)) {
            cachedReward.possibleRewards = rewards;
        }
    }

    #region Public Interface Methods

    /// <summary>
    /// Returns null for an unknown id, and a RewardTO without possibleRewards until the server has
    /// replied.
    /// </summary>
    public RewardTO GetPossibleRewards(string chestId)
    {
        RewardTO rewardTO = null;
        CachedPossibleRewards.TryGetValue(chestId, out rewardTO);
        return rewardTO;
    }

    /// <summary>
    /// Meant to be polled. Checking initialised in the condition also stops requests after Dispose.
    /// </summary>
    public void Update()
    {
        bool videoCooldownPassed = (DateTime.Now >= earliestTimeToRequestVideo);
        if ( videoCooldownPassed && AreVideoAdsEnabled() && initialised && BrandEngagementState == BrandEngagementStates.Idle && CanWatchAd() ) {
            RequestVideo();
        }
    }

    public void OnApplicationPause(bool pauseStatus)
    {
    }

    #endregion 
    #region Private

    /// <summary>
    /// Only moves the state from Idle to Ready; it does not call the provider.
    /// </summary>
    private void RequestVideo()
    {
        if ( !initialised )
        {
            return;
        }

        if ( BrandEngagementState != BrandEngagementStates.Idle )
        {
            return;
        } 

        BrandEngagementState = BrandEngagementStates.Ready;
    }

    /// <summary>
    /// Removes the handlers added in Initialise and clears initialised, so Update stops requesting.
    /// </summary>
    public void Dispose()
    {
        initialised = false;

        session.VideoAdEvents.RemoveListener<OnVideoAdStarted>(OnAdStarted);
        session.VideoAdEvents.RemoveListener<OnVideoAdFailed>(OnRequestFail);
        session.VideoAdEvents.RemoveListener<OnVideoAdFinished>(OnAdFinished);
        session.VideoAdEvents.RemoveListener<OnVideoAdSkipped>(OnAdSkipped);
        session.VideoAdEvents.RemoveListener<OnVideoAdNotAvailable>(OnAdNotAvailable);
        session.VideoAdEvents.RemoveListener<OnVideoAdAvailable>(OnAdAvailable);
    }

    /// <summary>
    /// Public, so callers of non-PreBattle sources can report their result. It does nothing unless
    /// a play is pending, which keeps a result from being reported twice, and it counts the stat
    /// only on success.
    /// </summary>
    public void RewardClaimed( bool success, RewardTO reward )
    {
        if ( IsAwaitingResult ) 
        {
            if (success) {
                session.Stats.AddStat("videos-watched", 1);
            }

            if (resultCallback != null) {
                resultCallback(success, reward);
            }

            // Every internal caller passes a null reward. The dictionary from ConfigUtils is
            // extended here with the group and the chest id.
            Dictionary<string, string> rewardParams = ConfigUtils.GetRewardAnalyticsDict(reward);
            // include additional params
            rewardParams["ig_item_group"] = VIDEO_AD_GROUP;
            rewardParams["ig_freetext"] = chestId;
            var completeness = success ? "mobilead.complete" : "mobilead.incomplete";
            Analytics.TrackEvent ( completeness, rewardParams);
            IsAwaitingResult = false;
        }

    }

    /// <summary>
    /// Appends one entry and, in the same pass, drops entries older than the window, so the stored
    /// list does not keep growing with stale views.
    /// </summary>
    public void LogVideoWatched(string chestId, long timeStamp)
    {
        var profile = session.Profile;
        if (profile.videosWatchedTo == null) {
            profile.videosWatchedTo = new VideosWatchedTO();
        }

        VideosWatchedTO videosWatched = profile.videosWatchedTo;

        if (FeatureFlags.CheckFlag("videoSupplementalChests", false) && Config.Shared.videoConfig.abTestMode == "supplemental") {
            // Only dereferenced when earlier entries exist; a null result from the lookup would
            // fail there.
            VideoChestConfig chestConfig = GetVideoChestConfigFromChestId(chestId);
            List<VideoWatchedTO> watchedTOEntries = new List<VideoWatchedTO>();
            if (videosWatched.watchedVideos != null) {
                // Uses the chest's own period. Entries for other chests are kept whatever their
                // age.
                long cutoffTime = timeStamp - (ConfigUtils.Resolve(chestConfig.PeriodSecs, 86400) * 1000);
                watchedTOEntries.AddRange(System.Array.FindAll(videosWatched.watchedVideos, x => x.chestId != chestId || x.timestamp >= cutoffTime));
            }

            VideoWatchedTO newWatchedTO = new VideoWatchedTO();
            newWatchedTO.chestId = chestId;
            newWatchedTO.timestamp = timeStamp;

            watchedTOEntries.Add(newWatchedTO);
            videosWatched.watchedVideos = watchedTOEntries.ToArray();  
        } else {
            // Fallback to Defunct Fyber Logic
            List<long> timestampsToKeep = new List<long>();
            if (videosWatched.watchedTimestamps != null) {
                // For example, at timeStamp 10,000,000 with a 3,600,000 ms window, entries before
                // 6,400,000 are dropped.
                long cutoffTime = timeStamp - (long)Config.Shared.videoConfig.defunctVideoCountDurationMsecs;
                timestampsToKeep.AddRange(System.Array.FindAll(videosWatched.watchedTimestamps, x => x >= cutoffTime));
            } 
            timestampsToKeep.Add(timeStamp);
            videosWatched.watchedTimestamps = timestampsToKeep.ToArray();
        }
    }

    /// <summary>
    /// Returns null when no configured chest has the given id.
    /// </summary>
    private VideoChestConfig GetVideoChestConfigFromChestId(string chestId) 
    {
        VideoConfig videoConfig = Config.Shared.videoConfig;
        VideoChestConfig chestConfig = System.Array.Find(videoConfig.videoChests, x => (x.chestId_id == chestId));

        return chestConfig;
    }
    #endregion
}
