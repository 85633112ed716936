/*
 * Routes game analytics to Swrve, Adjust and Facebook through static helpers that share one lazily
 * created MonoBehaviour. Callers pass an event name from Events and a string dictionary keyed by
 * Params to TrackEvent, which reaches DoTrackEvent; there a feature gate and the Swrve Initialised
 * flag decide whether anything is sent. Swrve is set up by EnsureInit, which StartSession calls,
 * once the profile has a non-empty user id, and events tracked before that are dropped rather than
 * queued. After setup a coroutine flushes the Swrve queue about every ten seconds, and user
 * properties built by AddStandardParams are pushed at most once every five minutes. Adjust calls
 * have their own feature flag, and Facebook calls have no gate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.adjust.sdk;
using com.torvinex.wolf.config;
using Facebook.Unity;
using UnityEngine;
using Swrve;

public class Analytics : MonoBehaviour
{
	/// <summary>
	/// Wire names of Swrve events passed to TrackEvent. DoTrackEvent gives IG_BUY, IG_SKIP,
	/// PVP_DEPLOY and IAP_CONSUME purchase handling, so the parameters those events need are fixed
	/// by that method.
	/// </summary>
	public class Events
	{
		/// <summary>
		/// IG_BUY and IG_SKIP must carry IG_ITEM, IG_CURRENCY_TYPE_SPEND,
		/// IG_CURRENCY_QUANTITY_SPEND and IG_ITEM_QUANTITY, because DoTrackEvent reads all four by
		/// indexer.
		/// </summary>
		public const string IG_SELL = "ig.sell";
		public const string IG_BUY = "ig.buy";
		public const string IG_COMPLETE = "ig.complete";
		public const string IG_COLLECT = "ig.collect";
		public const string IG_SKIP = "ig.skip";
		public const string IG_QUEST_PROGRESS = "ig.quest.progress";
		public const string IG_QUEST_COMPLETE = "ig.quest.complete";
		public const string IG_QUEST_COLLECT = "ig.quest.collect";
		public const string IG_INSUFFICIENT = "ig.insufficient";
		public const string IG_INVENTORY_ADD = "ig.inventory.add";
		public const string IG_INVENTORY_REMOVE = "ig.inventory.remove";
		public const string IG_ADDGEAR = "ig.addgear";
		public const string IG_REMOVEGEAR = "ig.removegear";
		
		public const string NAME_CHANGED = "name.changed";
		public const string NOTIFICATION_CHANGED = "notification.prefchanged";
		public const string TEXT_INPUT_VALIDCHECK = "text.input.validcheck";
		public const string TEXT_INPUT_START = "text.input.start";
		public const string TEXT_INPUT_FINISH = "text.input.finish";
		public const string TEXT_INPUT_FOCUS = "text.input.focus";		
		public const string TEXT_INPUT_BLUR = "text.input.blur";
		public const string TEXT_INPUT_FINISH_STAT = "text.input.finish.stat";	
		public const string TEXT_INPUT_CHANGE = "text.input.changed";
		public const string CHAT_SEND = "chat_send";
		
		// battle.start equivalent
		public const string PVP_START = "pvp.start";
		
		// battle.lose & battle.win equivalents
		public const string PVP_LOST = "pvp.lost";
		public const string PVP_VICTORY = "pvp.victory";
		public const string PVP_RETREAT = "pvp.retreat";
		
		/// <summary>
		/// Needs IG_ITEM, IG_CURRENCY_TYPE_SPEND and IG_CURRENCY_QUANTITY_SPEND; DoTrackEvent
		/// records the deploy as a purchase with quantity 1.
		/// </summary>
		public const string PVP_DEPLOY = "pvp.deploy";
	
		public const string PVP_TROOP_SELECT = "pvp.troop.select";
		public const string PVP_TITAN_SELECT = "pvp.titan.select";

		public const string BOOST_USE = "boost.use";
		
		// Campaign battle events
		public const string PVE_LOST = "pve.lost";
		public const string PVE_VICTORY = "pve.victory";
		public const string PVE_RETREAT = "pve.retreat";
		
		public const string DAILY_CAMPAIGN_DEFEAT = "dc.lost";
		public const string DAILY_CAMPAIGN_VICTORY = "dc.victory";
		public const string DAILY_CAMPAIGN_RETREAT = "dc.retreat";
		
		public const string TIMELINE_BUNDLE_START = "bundle.start";
		public const string TIMELINE_BUNDLE_CLICK = "bundle.click";
		public const string TIMELINE_BUNDLE_FINISH = "bundle.finish";		
		public const string IAP_TIME_LIMITED_BUNDLE_HUD_CLICK = "time_limited_bundle.click";
		
		// Asset Bundle downloading
		public const string ASSET_BUNDLE_START = "assetbundle.start";
		public const string ASSET_BUNDLE_FINISH = "assetbundle.finish";
		public const string ASSET_BUNDLE_CACHE_CLEARED = "assetbundle.cacheclear";
			
		// Edit entity events
		public const string EDIT_START = "edit.start";
		public const string EDIT_MULTISTART = "edit.multistart";
		
		/// <summary>
		/// Sent by TrackFunnelPage with the page name under Params.APP_FUNNEL_PAGE.
		/// </summary>
		public const string APP_VIEW = "app.view";
		/// <summary>
		/// The session event StartSession sends, carrying version, device and material-balance
		/// parameters.
		/// </summary>
		public const string APP_START = "app.start";
		public const string APP_TOOLTIP = "app.tooltip";
		public const string APP_DIALOG_CLOSE = "app.dialog.close";
		
		/// <summary>
		/// Common start of the three performance event names that follow, so a caller can match any
		/// of them by this prefix.
		/// </summary>
		public const string PERFORMANCE_TRACK_PREFIX = "performance.track.";
		public const string PERFORMANCE_TRACK_FPS = "performance.track.fps";
		public const string PERFORMANCE_TRACK_LATENCY = "performance.track.latency";
		public const string PERFORMANCE_TRACK_BOOTTIME = "performance.track.boottime";
		
		public const string EARLY_ACCESS_CODE_VIEW = "accesscode.view";
		public const string EARLY_ACCESS_CODE_ATTEMPT = "accesscode.attempt";
		public const string EARLY_ACCESS_CODE_FAIL = "accesscode.fail";
		
		/// <summary> For contest declared event. </summary>
		public const string CONTEST_DECLARE = "contest.declare";
		
		/// <summary> For contest enrolled event. </summary>
		public const string CONTEST_ENROL = "contest.enroll";
		
		/// <summary> For contest start event. </summary>
		public const string CONTEST_START = "contest.start";
		
		/// <summary> For contest phase change event. </summary>
		public const string CONTEST_STATE_CHANGE = "contest.state.change";
	
		/// <summary> For contest end event. </summary>
		public const string CONTEST_END = "contest.end";
		
		public const string TUTORIAL_ACTION = "tutorialgroup.action";
		
		// Alliance events
		public const string ALLIANCE_DONATE = "alliance.project.progress";
		public const string ALLIANCE_JOIN = "alliance.join";
		public const string ALLIANCE_LEAVE = "alliance.leave";
		public const string ALLIANCE_PROJECT_COMPLETE = "alliance.project.complete";
		public const string ALLIANCE_ROLE_UPDATE = "alliance.role.update";
		public const string ALLIANCE_KICK = "alliance.kick";
		
		// Tavern events
		public const string TAVERN_FRIENDS = "tavern.friends";
		/// <summary>
		/// The wire values are what reports see: TAVERN_INVITE sends "tavern.nudge" and
		/// TAVERN_NUDGE sends "tavern.invite".
		/// </summary>
		public const string TAVERN_INVITE = "tavern.nudge";
		public const string TAVERN_NUDGE = "tavern.invite";
		
		// Forced upgrade
		public const string FORCE_UPGRADE = "forceupgrade";
		
		// Game Center
		public const string GC_LOGIN = "gamecenter.login";
		
		// Social Link
		public const string SOCIAL_LINK = "social.link";
		
		// IAP
		public const string IAP_BUY = "iap.buy";
		/// <summary>
		/// Reported to Swrve only as a purchase in US cents, with no named event, so its dictionary
		/// must hold IAP_SKU and IAP_USD_CENTS.
		/// </summary>
		public const string IAP_CONSUME = "iap.consume";

		// Network Layer
		public const string COMMS_DISCONNECT = "comms.disconnect";
		
		// Device / User fingerprint
		public const string USER_FINGERPRINT_EVENT = "user_fingerprint";

		// receiving of rewards
		public const string RECEIVE_REWARD_EVENT = "reward.receive";

		public const string PROMO_CODE_SUCCESS = "promocode.success";
		public const string PROMO_CODE_FAIL = "promocode.fail";
		
		public const string APP_CRASH = "app.crash";

		public const string WATCH_INIT = "watch.init";

		public const string MOBILE_AD_START = "mobilead.start";
		public const string MOBILE_AD_INCOMPLETE = "mobilead.incomplete";
		public const string MOBILE_AD_COMPLETE = "mobilead.complete";
		public const string MOBILE_AD_SELECT = "mobilead.select";

		/// <summary>
		/// The ADJUST_* values are ids that GetAdjustEventToken looks up in config to find an
		/// Adjust token; they are not sent as event names themselves.
		/// </summary>
		public const string ADJUST_LAUNCH = "launch";
		public const string ADJUST_LOGGED_IN = "loggedin";
		public const string ADJUST_STRONGHOLD2 = "stronghold2";
		public const string ADJUST_STRONGHOLD3 = "stronghold3";
		public const string ADJUST_STRONGHOLD4 = "stronghold4";
		public const string ADJUST_STRONGHOLD5 = "stronghold5";
		public const string ADJUST_STRONGHOLD6 = "stronghold6";
		public const string ADJUST_TUTORIAL_FINISH = "tutorialfinish";
		public const string ADJUST_FIRST_PAYMENT = "firstpayment";
		public const string ADJUST_SALE = "sale";
		public const string ADJUST_SALE_COUNT = "salecount";
		public const string ADJUST_JOINED_KINGDOM = "joinedkingdom";
		
		/// <summary>
		/// CMS patch outcome events, usually paired with the CMS_TYPE, CMS_VERSION and
		/// CMS_OLD_VERSION params.
		/// </summary>
		public const string CMS_PATCH_ATTEMPTED = "cmspatchattempted";
		public const string CMS_PATCH_NOT_ATTEMPTED = "cmspatchnotattempted";
		public const string CMS_PATCH_APPLIED = "cmspatchapply";
		public const string CMS_PATCH_APPLY_FAILED = "cmspatchapplyfailed";
		public const string CMS_BYTES_APPLIED = "cmsbytesapply";
		public const string CMS_RPC_APPLIED = "cmsrpcapply";
		public const string CMS_FAILED = "cmsfailed";
		
		public const string TIME_LIMITED_PERK_START = "perk.start";
		public const string TIME_LIMITED_PERK_ACTIVE = "perk.bonus";
		public const string TIME_LIMITED_PERK_END = "perk.end";

		public const string SCREEN_RECORDING_ENABLED = "screenrecording.enabled";
		
		// titan prestige events
		public const string TITAN_PRESTIGE_START = "prestige.start";
		public const string TITAN_PRESTIGE_END = "prestige.end";
		public const string TITAN_PRESTIGE_SKIP = "prestige.skipped";
	}

	/// <summary>
	/// Param keys named by their wire value; ToString() gives the key.
	/// </summary>
	public enum EventParam
	{
		app_funnel_page,
		ig_time_taken
	}

	/// <summary>
	/// Parameter keys for event and user-property dictionaries. Keys that AddStandardParams fills
	/// are skipped there when the caller already set them.
	/// </summary>
	public class Params
	{
		// shared
		public const string TRANS_ID = "transaction_id";
		
		// in game event params
		public const string IG_ITEM = "ig_item";
		public const string IG_ITEM_GROUP = "ig_item_group";
		public const string IG_REWARD_CLASS = "ig_item_class";
		public const string IG_CURRENCY_TYPE_SPEND = "ig_currency_type_spend";
		public const string IG_CURRENCY_QUANTITY_SPEND = "ig_currency_quantity_spend";
		public const string IG_ITEM_QUANTITY = "ig_item_quantity";
		public const string IG_ITEM_CURRENCY_TYPE = "ig_item_currency_type";
		public const string IG_PROGRESS = "ig_progress";
		public const string IG_FREETEXT = "ig_freetext";
		/// <summary>
		/// Filled by AddStandardParams only while the "mithril" feature flag is on.
		/// </summary>
		public const string IG_MITHRIL_BALANCE = "mithril_balance";
		public const string IG_MITHRIL_CAP = "mithril_cap";

		// reward params
		public const string REWARD_SOURCE   = "reward_source";
		
		// standard player params
		public const string CASTLE_LEVEL = "castle_level";
		public const string OFFENSIVE_SCORE = "offensive_score";
		public const string DEFENSIVE_SCORE = "defensive_score";
		public const string PLAYER_HONOUR = "player_honour";
		public const string PLAYER_ROLE = "player_role";
		/// <summary>
		/// The AB group and name keys are copied from Config.GameHandle.Data.globals whenever that
		/// object exists.
		/// </summary>
		public const string PLAYER_AB_GROUP1 = "player_ab_group1";
		public const string PLAYER_AB_GROUP2 = "player_ab_group2";
		public const string PLAYER_AB_GROUP3 = "player_ab_group3";
		public const string PLAYER_AB_GROUP4 = "player_ab_group4";
		public const string PLAYER_AB_NAME1 = "player_ab_name1";
		public const string PLAYER_AB_NAME2 = "player_ab_name2";
		public const string PLAYER_AB_NAME3 = "player_ab_name3";
		public const string PLAYER_AB_NAME4 = "player_ab_name4";
		
		public const string PLAYER_TUTORIAL_GROUP = "player_ab_tutorial";
		
		// in game state params
		public const string IG_GOLD_BALANCE = "ig_gold_balance";
		/// <summary>
		/// Holds the balance of ResourceType.Premium.
		/// </summary>
		public const string IG_PREMIUM_BALANCE = "ig_diamond_balance";
		public const string IG_PLATINUM_BALANCE = "ig_platinum_balance";
		public const string IG_ONYX_BALANCE = "ig_onyx_balance";
		public const string IG_TOKEN_BALANCE = "ig_token_balance"; // stones

		/// <summary>
		/// Sent as "free/total", for example "2/3" when one of three builders is busy.
		/// </summary>
		public const string IG_BUILDERS_AVAILABLE = "ig_builders_available";
		public const string IG_ASTRALITE_BALANCE = "ig_astralite_balance";
		public const string IG_TIME_TAKEN = "ig_time_taken";

		// iap params
		public const string IAP_TIME_LIMITED_BUNDLE_ID = "iap_time_limited_bundle";
		public const string IAP_ALLIANCE_BUNDLE_ID = "iap_alliance_bundle";
		public const string IAP_BUNDLE_ID = "iap_bundle";
		public const string IAP_SKU = "iap_sku";
		public const string IAP_TIMELINE_ID = "iap_timeline";
		/// <summary>
		/// Read with Convert.ToInt32 for IAP_CONSUME, so it must be a whole number of cents such as
		/// "499".
		/// </summary>
		public const string IAP_USD_CENTS = "iap_usd_cents";
		
		// store params (metrics transaction)
		public const string IAP_LOCAL_PAID = "iap_local_paid";
		public const string IAP_LOCAL_CURRENCY = "iap_local_currency";

		// traffic source / deep linking
		public const string IG_TRAFFIC_SOURCE = "ig_traffic_source";
		public const string IG_GOLD_CAP = "ig_gold_cap";
		
		// install timestamp, works well for cohorts
		public const string APP_INSTALL_TS = "app_install_ts";
		public const string APP_VERSION = "app_version";
		
		// device static info
		public const string DVCE_TYPE = "dvce_type";
		public const string DVCE_PLATFORM = "dvce_platform";
		public const string DVCE_OS = "dvce_os";
		public const string DVCE_LOCALE = "dvce_locale";
		public const string DVCE_STORE_LOCALE = "dvce_store_locale";
		public const string DVCE_MAX_TEXTURE = "dvce_max_texture";
		public const string DVCE_SHADER_LEVEL = "dvce_shader_level";
		public const string DVCE_SYS_MEM = "dvce_sys_memory";
		public const string DVCE_GRAPHICS_MEM = "dvce_graphics_memory";

		// device dynamic info
		public const string DVCE_LANG = "dvce_lang";
		/// <summary>
		/// Whole or fractional hours from TimeSpan.TotalHours, for example "-5" or "5.5".
		/// </summary>
		public const string DVCE_UTC_OFFSET = "utc_offset_hours";
		
		// pvp specific props
		public const string PV_SEQUENCE = "pv_sequence";
		public const string PV_BATTLE_DURATION = "pv_battle_duration";

		public const string PV_DEFENDER_ID = "pv_defender_id";
		public const string PV_DEFENDER_POWER = "pv_defender_power";
		public const string PV_DEFENDER_EFF_POWER = "pv_defender_eff_power";
		public const string PV_DEFENDER_SCORE = "pv_defender_score";
		public const string PV_DEFENDER_ROLE = "pv_defender_role";
		public const string PV_DEFENDER_RATING = "pv_defender_rating";

		public const string PV_ATTACK_RATING = "pv_attack_rating";
		public const string PV_ATTACK_POWER = "pv_attack_power";
		public const string PV_ATTACK_EFF_POWER = "pv_attack_eff_power";
		public const string PV_ATTACK_SCORE = "pv_attack_score";
		public const string PV_ATTACK_EFF_SCORE = "pv_attack_eff_score";

		public const string PV_ATTACK_DEFENSIVE_POWER = "pv_attack_defensive_power";
		public const string PV_ATTACK_DEFENSIVE_RATING = "pv_attack_defensive_rating";
		public const string PV_ATTACK_DEFENSIVE_SCORE = "pv_attack_defensive_score";
		
		public const string PV_DIFFICULTY = "pv_power_mapping";
		public const string PV_DESIRED_DIFFICULTY = "pv_desired_difficulty";
		public const string PV_POWER = "pv_power";

		// universal params for pvp, raid & campaign
		public const string PV_DEFENDER_ALLIANCE_ID = "pv_defender_alliance_id";				// Npc/Pc alliance.. ensure empty string if none
		public const string PV_DEFENDER_CASTLE_LEVEL = "pv_defender_castle_level";				// Npc/Pc castle level
		public const string PV_DAMAGE = "pv_damage";											// percentage (between 0 and 1) amount of central structure hit points removed during the battle
		public const string PV_CASTLE_DESTROY = "pv_castle_destroy";							// true or false flag if the battle destroyed the central structure (castle)
		public const string PV_TITAN = "pv_titan";												// the orb id of the most powerful titan in the deployment (this is always the titan that gets final blow vs central structure, even if it isn't the titan that " + "responsible for the most structural damage)
		public const string PV_HONOUR_CHANGE = "pv_honour_change";								// the amount of honour gained or lost from pvp. positive for win, negative for defense
		public const string PV_GHOST = "pv_ghost";												// flag to show attacker with no castle. 
		public const string PV_QUEUE = "pv_queue";												// optional param if attack type is raid

		public const string PV_CONTEST = "pv_contest";
		public const string PV_CONTEST_TYPE = "pv_contest_type";
		public const string PV_CONTEST_PHASE = "pv_contest_phase";
		public const string PV_CONTEST_START_TIME = "pv_contest_start_ts";
		public const string PV_CONTEST_END_TIME = "pv_contest_end_ts";
		public const string PV_CONTEST_SEQUENCE = "pv_contest_sequence";	// contest battles per player i.e. pv_sequence
		/// <summary>
		/// Has the same value as PV_CONTEST_SEQUENCE, so setting both in one dictionary leaves a
		/// single entry.
		/// </summary>
		public const string PV_CONTEST_NODE = "pv_contest_sequence";		// contest battles total for all duration i.e. also pv_sequence
		public const string PV_CONTEST_SCORE = "pv_contest_score";
		public const string PV_CONTEST_RANK = "pv_contest_rank";
		public const string PV_CONTEST_TOTAL_NODES = "pv_contest_total_nodes";
		public const string PV_CONTEST_TOTAL_PLAYERS = "pv_contest_total_player";	// total enrolled
		public const string PV_CONTEST_PHASE_SECONDS_REMAINING = "pv_contest_phase_time_remaining";
		public const string PV_CONTEST_LEAGUE_LEVEL = "pv_league_level";

		// funnel specific event params
		public const string APP_FUNNEL_PAGE = "app_funnel_page";
		
		// performance tracking params
		public const string PERF_TIMING = "prf_timing";    // time to perform an operation
		public const string PERF_HEAP_USED = "prf_heap_used";  // bytes user from the heap
		public const string PERF_TOTAL_RESERVED = "prf_total_reserved"; // total bytes reserved by the application
		public const string PERF_MONO_HEAP_USED = "prf_mono_heap_used"; // heap used by mono sub system
		public const string PERF_MONO_HEAP_SIZE = "prf_mono_heap_size"; // size of the mono heap

		// cms
		public const string CMS_TYPE = "cms_type";  		// type of cms patch
		public const string CMS_VERSION = "cms_version";   // new version no
		public const string CMS_OLD_VERSION = "cms_old_version";  // old version no
		
		// alliance
		public const string ALLIANCE_ID = "alliance_id";
		public const string ALLIANCE_LEVEL = "alliance_level";
		public const string ALLIANCE_PROJECT_ID = "alliance_project_id";
		public const string ALLIANCE_PROJECT_DONATION = "alliance_project_donation";
		
		public const string TARGET_CLIDE = "target_clide";
		public const string TARGET_NEW_ROLE = "target_new_role";
		public const string TARGET_OLD_ROLE = "target_old_role";
		
		// heart beat feature
		public const string ACTIVE_FLAG = "active_flag";
		
		// memory
		public const string MEMORY_FREED = "prf_memory_freed";

		// enhancement
		public const string MATERIAL_FIRE_BALANCE = "fire_balance";
		/// <summary>
		/// The six material balance keys are filled by AddEnhanceMaterials, one per
		/// TitanElementType; the wildcard element is reported as pure_balance.
		/// </summary>
		public const string MATERIAL_ICE_BALANCE = "ice_balance";
		public const string MATERIAL_LIGHTNING_BALANCE = "lightning_balance";
		public const string MATERIAL_NATURE_BALANCE = "nature_balance";
		public const string MATERIAL_DEATH_BALANCE = "death_balance";
		public const string MATERIAL_PURE_BALANCE = "pure_balance";
		
		/// <summary>
		/// Key under which AppendCommonAdjustParameters adds the player's Clide, unless the caller
		/// already set it.
		/// </summary>
		public const string ADJUST_CLIDE = "user";
		public const string ADJUST_SALE_COUNT = "count";
		
		// Analytics group identifiers
		public const string IG_CRAFTING_GROUP = "Crafting";

		public const string IG_CAMPAIGN_NODE_GROUP = "CampaignNode";
		
		public const string SCREEN_RECORDING_SETTINGS = "settings";
		public const string SCREEN_RECORDING_SESSION = "session";

		public const string TITAN_PRESTIGE_NAME = "name";
		public const string TITAN_PRESTIGE_DAYS = "days_taken";

		public const string PERK_CANVAS_ID = "canvasId";
	}

	/// <summary>
	/// Flush period of SendLoop_Coroutine, in seconds of accumulated frame time.
	/// </summary>
	private const int POSTING_INTERVAL_SECS = 10;
	/// <summary>
	/// Minimum gap between SendUserProperties pushes, measured on the local wall clock.
	/// </summary>
	private const int USER_PROPS_INTERVAL_MINS = 5;
	
    private const string ANALYTICS_LOG_FILENAME = "analytics.log";

    public static class TrafficSource
    {
        public const string SHOP = "shop";
        public const string HUD_BUTTON = "hud_button";
        public const string AUTOMATIC = "automatic";
        public const string CHAT = "chat";
    }

    public static string TITAN_GEAR_GROUP = "titangear";
    public static string RELIC_ITEM_GROUP = "Relic";

	/// <summary>
	/// The singleton instance.
	/// </summary>
	private static Analytics instance;

	private bool LOG_ANALYTICS;

    /// <summary>
    /// Created with the component; each Swrve call in this class is guarded by its Initialised
    /// flag, which becomes true only through EnsureInit.
    /// </summary>
    private SwrveSDK SDK = new SwrveSDK();

    /// <summary>
    /// Starts at MinValue so the first SendUserProperties call always sends.
    /// </summary>
    private DateTime nextUserPropsSendTime = DateTime.MinValue;

    /// <summary>
    /// Unity calls this on exit; the Initialised guard skips teardown when Swrve was never started.
    /// </summary>
    public void OnApplicationQuit()
	{
		if (SDK.Initialised)
		{
			SDK.OnSwrveDestroy();
		}
	}

    /// <summary>
    /// Forwards Unity pause and resume to Swrve, but only after Swrve has been initialised.
    /// </summary>
    public void OnApplicationPause(bool pauseStatus)
    {
        if (SDK.Initialised)
        {
            if (pauseStatus)
            {
                SDK.OnSwrvePause();
            }
            else
            {
                SDK.OnSwrveResume();
            }
        }
    }

    /// <summary>
    /// Tears Swrve down when the object is destroyed and stops the flush coroutine, which would
    /// otherwise keep running on this object.
    /// </summary>
    public void OnDestroy()
	{
		if (SDK.Initialised)
		{
			SDK.OnSwrveDestroy();
		}

		this.StopAllCoroutines();
	}

    /// <summary>
    /// The component is fetched through AppUtils.GetOrCreateStaticGameObject and cached in the
    /// static field, so later calls skip the lookup until the cached object is destroyed.
    /// </summary>
    private static Analytics GetInstance()
	{
        if (instance == null)
        {
            instance = AppUtils.GetOrCreateStaticGameObject<Analytics>("Analytics");
        }
        
		return instance;
	}

	/// <summary>
	/// Wraps a single key and value in a new dictionary, which DoTrackEvent then fills with the
	/// standard params.
	/// </summary>
	public static void TrackEvent(string eventName, string key, string value)
	{
		Analytics analytics = GetInstance();
		analytics.DoTrackEvent(eventName, new Dictionary<string, string> { { key, value } });
	}

	/// <summary>
	/// A null dictionary is replaced with an empty one because DoTrackEvent and AddStandardParams
	/// add keys to it.
	/// </summary>
	public static void TrackEvent(string eventName, Dictionary<string, string> parameters = null)
	{
		if (parameters == null)
		{
			parameters = new Dictionary<string, string>();
		}
		
		GetInstance().DoTrackEvent(eventName, parameters);
	}
	
	/// <summary>
	/// Keeps the AdBrix conversion key for the next launch and reports it.
	/// </summary>
	public static void ReportAdbrixTrackingParameter(string conversionKey)
	{
		// Stores the key in DeviceSettings before tracking, so it is kept even when the event is
		// dropped because Swrve is not yet initialised.
		DeviceSettings.AdBrixConversionKey = conversionKey;
		Analytics.TrackEvent("adbrix.tracking", "conversion_key", conversionKey);
	}

	/// <summary>
	/// Track an event using the funnels specification. The events logged under 'app.view'
	/// have an extra param which is 'funnel_page' associated with them.
	/// </summary>
	/// <param name='pageName'>
	/// Page name.
	/// </param>
	public static void TrackFunnelPage(string pageName)
	{
		Analytics.TrackEvent(Events.APP_VIEW, new Dictionary<string, string> {	{ Params.APP_FUNNEL_PAGE, pageName }	});
	}
	
	/// <summary>
	/// Writes by indexer, so these device values overwrite any the caller already set, unlike
	/// AddParam, which keeps the caller's values.
	/// </summary>
	public static void AddDeviceParams(Dictionary<string, string> parameters)
	{
		// static params...	
		parameters[Params.DVCE_TYPE] = WolfDevice.Model;
		parameters[Params.DVCE_PLATFORM] = GetPlatform();
		parameters[Params.DVCE_OS] = GetOS();
		parameters[Params.DVCE_LOCALE] = LocaleKeyMap.GetLocale();		
		
		parameters[Params.DVCE_LANG] = Application.systemLanguage.ToString();
		parameters[Params.DVCE_UTC_OFFSET] = TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).TotalHours.ToString();
	}

	/// <summary>
	/// EnsureInit runs first so that the APP_START event below can reach an initialised SDK; it
	/// reads Session.Instance.Profile, so a profile object must exist before this is called.
	/// </summary>
	public static void StartSession()
	{
		GetInstance().EnsureInit();

	    // PlayerPrefs.GetString returns an empty string for a missing key, so a first run also
	    // differs from the literal version and takes the branch.
	    string previousVersion = PlayerPrefs.GetString(Params.APP_VERSION);
	    if (previousVersion == null || previousVersion != "1.89.0.84")
	    {
            PlayerPrefs.SetString(Params.APP_VERSION, "1.89.0.84");
            PlayerPrefs.SetString(Params.APP_INSTALL_TS, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        // track the session event.
        var parameters = new Dictionary<string, string>()
	    {
            {Params.APP_VERSION, "1.89.0.84"},
	        {Params.IG_ITEM, WolfDevice.AndroidDesignName},
	        {Params.DVCE_SHADER_LEVEL, SystemInfo.graphicsShaderLevel.ToString()},
	        {Params.DVCE_SYS_MEM, SystemInfo.systemMemorySize.ToString()},
	        {Params.DVCE_GRAPHICS_MEM, SystemInfo.graphicsMemorySize.ToString()}
	    };

        AddDeviceParams(parameters);

        // Add is safe here because the dictionary is new and holds no tutorial group key yet.
        if (Session.HasProfile)
	    {
            UserProfile profile = Session.Instance.Profile;
            parameters.Add(Params.PLAYER_TUTORIAL_GROUP, profile.Info.TutorialGroup.ToString());
        }

	    var max = WolfDevice.GetMaxTextureSize();
	    // A non-positive size from the device query is left out rather than reported.
	    if (max > 0)
	    {
	        parameters[Params.DVCE_MAX_TEXTURE] = max.ToString();
	    }

	    AddEnhanceMaterials(parameters);

	    TrackEvent(Events.APP_START, parameters);
	}

    /// <summary>
    /// Does nothing when the dictionary is null or no profile is loaded; otherwise it overwrites
    /// the six material balance keys with inventory totals.
    /// </summary>
    private static void AddEnhanceMaterials(Dictionary<string, string> dict)
    {
        if (dict != null && Session.HasProfile)
        {
            dict[Params.MATERIAL_FIRE_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementFire).ToString();
            dict[Params.MATERIAL_LIGHTNING_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementLightning).ToString();
            dict[Params.MATERIAL_ICE_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementIce).ToString();
            dict[Params.MATERIAL_NATURE_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementNature).ToString();
            dict[Params.MATERIAL_DEATH_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementDeath).ToString();
            dict[Params.MATERIAL_PURE_BALANCE] = Session.Instance.Profile.Inventory.GetTotalMaterialQuantity(TitanElementType.TitanElementWildcard).ToString();
        }
    }

    /// <summary>
    /// Falls back to "unknown" if reading SystemInfo.operatingSystem throws.
    /// </summary>
    public static string GetOS()
    {
        string os;

        try
        {
            os = SystemInfo.operatingSystem;
        }
        catch
        {
            os = "unknown";
        }

        return os;
    }
    
	private static string GetPlatform()
	{
		return "android";
	}

	/// <summary>
	/// Started once by EnsureInit. Frame time accumulates; on a frame where it passes 10 seconds,
	/// 10 is subtracted and the remainder kept, so 10.02 leaves 0.02. At most one flush happens per
	/// frame: a single 25-second frame gives 15, which flushes again on the next frame, leaving 5.
	/// </summary>
	IEnumerator SendLoop_Coroutine()
	{
		float timer = 0;

		for(;;)
		{
			timer += Time.deltaTime;
			if (timer > POSTING_INTERVAL_SECS)
			{
				timer -= POSTING_INTERVAL_SECS;
				
				if (SDK.Initialised)
				{
					SDK.SendQueuedEvents();
				}
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Only a non-empty Clide starts anything. The first call with Swrve enabled in config runs
	/// Init, the flush loop and a user-property push; later calls just update the user id. While
	/// config disables Swrve, every call logs and returns, so Initialised stays false and all
	/// tracking is dropped.
	/// </summary>
	public void EnsureInit()
	{
		string clide = Session.Instance.Profile.Clide;
		
		if(!string.IsNullOrEmpty(clide))
		{
			if (!SDK.Initialised)
			{
				var analyticsConfig = AppConfig.Selected().swrveConfig;
				if (!analyticsConfig.enabled)
				{
					Logger.InfoCh("analytics", "Swrve Disabled");
					return;
				}
				
				Logger.InfoCh("analytics", "Init Swrve; GameID:", analyticsConfig.gameId, ", userId: ", Session.Instance.Profile.Clide);

				var config = new SwrveConfig();
				config.AppVersion = "1.89.0.84";
				// Campaign downloads, push notifications and Talk are turned off in the SDK config
				// before Init.
				config.AutoDownloadCampaignsAndResources = false;
				config.PushNotificationEnabled = false;
				config.TalkEnabled = false;
				config.UserId = clide;
				
				SDK.Init(this,
					analyticsConfig.gameId,
					analyticsConfig.apiKey,
					config);
					
				SwrveLog.Level = SwrveLog.LogLevel.Verbose;

				// Started by name; OnDestroy's StopAllCoroutines stops it, and the Initialised
				// guard above keeps a second copy from starting.
				StartCoroutine("SendLoop_Coroutine");
				
				// Runs right after Init so the new Swrve user gets its properties at once;
				// nextUserPropsSendTime still begins at MinValue, so this first push goes out.
				SendUserProperties();
			}
			else
			{
				SDK.UpdateUserId(clide);
			}
		}
	}

	/// <summary>
	/// A null value, or a ToString that returns null, is skipped, and so is a key already present,
	/// so the caller's own value stays.
	/// </summary>
	private void AddParam<T>(string paramName, T value, Dictionary<string, string> parameters)
	{
		string paramValue = null;
		if (value != null)
		{
			paramValue = value.ToString();
		}

		if (paramValue != null && !parameters.ContainsKey(paramName))
		{
			parameters.Add(paramName, paramValue);
		}
	}
	
	/// <summary>
	/// Fills the caller's dictionary in place through AddParam, so keys the caller set win. Any
	/// exception ends the filling silently and keeps the keys added so far; for example, a null
	/// Alliance.Info stops before PLAYER_ROLE is added.
	/// </summary>
	public void AddStandardParams(Dictionary<string, string> parameters)
	{
	    try
	    {
            //Add user version
            AddParam(Params.CMS_VERSION, Config.Shared.version, parameters);

            AddParam(Params.APP_INSTALL_TS, PlayerPrefs.GetString(Params.APP_INSTALL_TS), parameters);

            UserProfile profile = Session.Instance.Profile;
            // With no profile or world, only the CMS version and install timestamp are added.
            if (profile == null || profile.World == null) return;

            if (profile.Info != null)
            {
                AddParam(Params.PLAYER_TUTORIAL_GROUP, profile.Info.TutorialGroup, parameters);
            }

            Globals globals = Config.GameHandle.Data.globals;

            if (globals != null)
            {
                AddParam(Params.PLAYER_AB_GROUP1, globals.abTestTrackerGroup1, parameters);
                AddParam(Params.PLAYER_AB_GROUP2, globals.abTestTrackerGroup2, parameters);
                AddParam(Params.PLAYER_AB_GROUP3, globals.abTestTrackerGroup3, parameters);
                AddParam(Params.PLAYER_AB_GROUP4, globals.abTestTrackerGroup4, parameters);
                AddParam(Params.PLAYER_AB_NAME1, globals.abTestTrackerName1, parameters);
                AddParam(Params.PLAYER_AB_NAME2, globals.abTestTrackerName2, parameters);
                AddParam(Params.PLAYER_AB_NAME3, globals.abTestTrackerName3, parameters);
                AddParam(Params.PLAYER_AB_NAME4, globals.abTestTrackerName4, parameters);
            }

            if (profile.Resources != null)
            {
                AddParam(Params.PLAYER_HONOUR, profile.Resources.Get(ResourceType.Honour), parameters);
                AddParam(Params.IG_GOLD_BALANCE, profile.Resources.Get(ResourceType.Gold), parameters);
                AddParam(Params.IG_GOLD_CAP, profile.Resources.GetCap(ResourceType.Gold), parameters);
            }

            // The flag defaults to false when it is not configured.
            if (FeatureFlags.CheckFlag("mithril", false))
            {
                if (profile.Resources != null)
                {
                    AddParam(Params.IG_MITHRIL_BALANCE, profile.Resources.Get(ResourceType.Mithril), parameters);
                }
                if (profile.Info != null)
                {
                    AddParam(Params.IG_MITHRIL_CAP, profile.Info.OwnedMithril, parameters);
                }
            }

            if (profile.Resources != null)
            {
                AddParam(Params.IG_PREMIUM_BALANCE, profile.Resources.Get(ResourceType.Premium), parameters);
                AddParam(Params.IG_TOKEN_BALANCE, profile.Resources.Get(ResourceType.Stones), parameters);
                AddParam(Params.IG_PLATINUM_BALANCE, profile.Resources.Get(ResourceType.Platinum), parameters);
                AddParam(Params.IG_ONYX_BALANCE, profile.Resources.Get(ResourceType.Onyx), parameters);
            }

            if (profile.World != null && profile.World.Decollider != null)
            {
                // Read only when the world has a Decollider, so the castle level is omitted
                // without one.
                int castleLevel = profile.World.DefensiveOwner.CastleLevel;
                AddParam(Params.CASTLE_LEVEL, castleLevel, parameters);
            }

            if (profile.EntitiesOwner != null)
            {
                AddParam(Params.IG_BUILDERS_AVAILABLE, (profile.EntitiesOwner.NumBuilders - profile.EntitiesOwner.NumBuildersInUse) + "/" + profile.EntitiesOwner.NumBuilders, parameters);
            }

            if (profile.Resources != null)
            {
                AddParam(Params.IG_ASTRALITE_BALANCE, profile.Resources.Get(ResourceType.Astralite), parameters);
            }

            if (profile.Troops != null)
            {
                AddParam(Params.OFFENSIVE_SCORE, profile.Troops.OffensivePower, parameters);
                AddParam(Params.DEFENSIVE_SCORE, profile.Troops.DefensivePower, parameters);
            }

            if (profile.Alliance != null)
            {
                AddParam(Params.ALLIANCE_ID, profile.Alliance.Id, parameters);
                AddParam(Params.ALLIANCE_LEVEL, profile.Alliance.Info.TotalLevel, parameters);
            }

            if (profile.AllianceMembership != null)
            {
                AddParam(Params.PLAYER_ROLE, profile.AllianceMembership.Role.id, parameters);
            }
        }
	    catch (Exception)
	    {
	        // ignored.
	    }
    }
	
	/// <summary>
	/// Mutates the caller's dictionary by adding the standard params. Events are dropped, not
	/// buffered, while the analytics feature is off or Swrve is not initialised.
	/// </summary>
	public void DoTrackEvent(string eventName, Dictionary<string, string> parameters)
	{
		if (!GameFeatures.Instance.Features_Analytics)
		{
			return;
		}
		
		Logger.InfoCh("analytics", "Adding event " + eventName);
		
		if (!SDK.Initialised)
		{
			return;
		}
		
		AddStandardParams(parameters);

		// Buy and skip events are reported both as a Swrve purchase and as a named event. The
		// indexers throw KeyNotFoundException on a missing key, and Convert.ToInt32 throws on
		// non-numeric text; for example, "250" spent for "2" items gives Purchase(item, currency,
		// 250, 2).
		if (eventName == Events.IG_BUY || eventName == Events.IG_SKIP)
		{
			SDK.Purchase(parameters[Params.IG_ITEM], parameters[Params.IG_CURRENCY_TYPE_SPEND], Convert.ToInt32(parameters[Params.IG_CURRENCY_QUANTITY_SPEND]), Convert.ToInt32(parameters[Params.IG_ITEM_QUANTITY]));
			SDK.NamedEvent(eventName, parameters);
		}
		else if (eventName == Events.PVP_DEPLOY)
		{
			SDK.Purchase(parameters[Params.IG_ITEM], parameters[Params.IG_CURRENCY_TYPE_SPEND], Convert.ToInt32(parameters[Params.IG_CURRENCY_QUANTITY_SPEND]), 1);
			SDK.NamedEvent(eventName, parameters);
		}
		else if (eventName == Events.IAP_CONSUME)
		{
			// The cost is sent as an integer amount with the currency name "usd_cents", for
			// example 499 for "499".
			SDK.Purchase(parameters[Params.IAP_SKU], "usd_cents", Convert.ToInt32(parameters[Params.IAP_USD_CENTS]), 1);
		}
		else
		{
			SDK.NamedEvent(eventName, parameters);
		}

		// send user attributes.
		SendUserProperties();
	}

	/// <summary>
	/// Sends when the local clock has passed the stored time, then sets the next allowed time five
	/// minutes ahead; a call at 12:00:00 blocks pushes until after 12:05:00. The time is set before
	/// the Swrve call, so a failed push still waits the full interval.
	/// </summary>
	public void SendUserProperties()
	{
		if (!GameFeatures.Instance.Features_Analytics)
		{
			return;
		}

		// only send once per. USER_PROPS_INTERVAL_MINS.
        if (DateTime.Now > this.nextUserPropsSendTime)
	    {
	        this.nextUserPropsSendTime = DateTime.Now.AddMinutes(USER_PROPS_INTERVAL_MINS);

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            this.AddStandardParams(parameters);

		    SDK.UserUpdate(parameters);
	    }
	}

	/// <summary>
	/// The token is dropped if Swrve is not yet initialised.
	/// </summary>
	public static void RegisterDeviceToken(string deviceToken)
	{
		Analytics analytics = GetInstance();
		if (!analytics.SDK.Initialised)
		{
			return;
		}
		analytics.SDK.RegistrationIdReceived(deviceToken);
	}
	
	/// <summary>
	/// A null template gives null, a BuildingTemplate or any subclass of it gives "building", and
	/// any other template gives its runtime class name.
	/// </summary>
	public static string GetIGGroup(EntityTemplate template)
	{
		if (template == null)
		{
			return null;
		}
		
		if (template is BuildingTemplate)
		{
			return "building";
		}
		
		return template.GetType().Name;
	}
	
	// Adjust specific methods

	public static void AdjustInitialise()
	{
		// Adjust is set up only while the "adjustTracking" flag is on; the flag defaults to false.
		if (IsAdjustEnabled())
		{
			AppUtils.GetOrCreateStaticGameObject<com.adjust.sdk.Adjust>("Adjust");
		}
	}

	public static void AdjustTrackEvent(string eventName)
	{
		if (IsAdjustEnabled())
		{
			AdjustTrackEvent(eventName, null);
		}
	}

	/// <summary>
	/// Nothing is sent when the flag is off or when the name has no configured token. Otherwise the
	/// event carries the caller's params plus the player's Clide, which is added to the caller's
	/// dictionary itself.
	/// </summary>
	public static void AdjustTrackEvent(string eventName, Dictionary<string, string> parameters)
	{
		if (IsAdjustEnabled())
		{
			string eventToken = GetAdjustEventToken(eventName);
			if (!String.IsNullOrEmpty(eventToken))
			{
				if (parameters == null) {
					parameters = new Dictionary<string, string> ();
				}
				com.adjust.sdk.AdjustEvent e = new com.adjust.sdk.AdjustEvent (eventToken);
				BaseAdjust.trackEvent (AppendCommonAdjustParameters (e, parameters));
			}
		}
	}

	/// <summary>
	/// No common params are attached here. With the default null eventName the token lookup returns
	/// null, so no revenue is tracked.
	/// </summary>
	public static void AdjustTrackRevenue(double usdCents, string eventName = null)
	{
		if (IsAdjustEnabled())
		{
			string eventToken = GetAdjustEventToken(eventName);
			if (!String.IsNullOrEmpty(eventToken))
			{
				AdjustEvent e = new AdjustEvent(eventToken);
				e.setRevenue(usdCents, "USD");
				BaseAdjust.trackEvent(e);
			}
		}
	}
	
	/// <summary>
	/// Returns null for an empty name or when either config is missing, even if the other config
	/// holds the event. The live Shared config is searched first and SharedBaked is used only when
	/// it has no match.
	/// </summary>
	private static string GetAdjustEventToken(string eventName)
	{
		string eventToken = null;
		if (Config.Shared != null && Config.SharedBaked != null && !String.IsNullOrEmpty(eventName))
		{
			// check in the Db first and then look in the baked config
			var adjustEvent = Config.Shared.GetAdjustEventById (eventName) ?? Config.SharedBaked.GetAdjustEventById (eventName);
			if (adjustEvent != null)
			{
				eventToken = ConfigUtils.Resolve (adjustEvent.token, null);
			}
		} 
		return eventToken;
	}

	/// <summary>
	/// The parameters must not be null. The Clide is added to them even when adjustEvent is null,
	/// and in that case null is returned and no callback params are set.
	/// </summary>
	public static AdjustEvent AppendCommonAdjustParameters(AdjustEvent adjustEvent, Dictionary<string, string> parameters)
	{
		// if the profile loaded, pass the CLIDE - i.e. user journey
		if (Session.HasProfile && !parameters.ContainsKey (Params.ADJUST_CLIDE)) {
			parameters.Add (Params.ADJUST_CLIDE, Session.Instance.Profile.Clide);
		}

		if (adjustEvent != null) {
			foreach (KeyValuePair<string, string> kvp in parameters) {
				adjustEvent.addCallbackParameter (kvp.Key, kvp.Value);
			}
		}

		return adjustEvent;
	}

	/// <summary>
	/// Adds the Clide to the caller's dictionary and returns that same dictionary, not a copy.
	/// </summary>
	public static Dictionary<string, string> AppendCommonAdjustParameters(Dictionary<string, string> parameters)
	{
		if (Session.HasProfile && !parameters.ContainsKey (Params.ADJUST_CLIDE)) {
			parameters.Add (Params.ADJUST_CLIDE, Session.Instance.Profile.Clide);
		}
		return parameters;
	}

	private static bool IsAdjustEnabled()
	{
		return FeatureFlags.CheckFlag ("adjustTracking", false);
	}
	
    /// <summary>
    /// The string values are widened to object for the Facebook SDK; a null dictionary stays null,
    /// and valueToSum is passed through unchanged.
    /// </summary>
    public static void TrackFBEvent(string eventName, Dictionary<string, string> eventParams = null, float? valueToSum = null)
	{
        Dictionary<string, object> facebookParams = null;
        if (eventParams != null)
        {
            facebookParams = eventParams.ToDictionary(x => x.Key, x => (object)x.Value);
        }
        FB.LogAppEvent(eventName, valueToSum, facebookParams);
    }
	
    /// <summary>
    /// The amount is always logged in USD, with the params converted the same way as in
    /// TrackFBEvent.
    /// </summary>
    public static void TrackFBPurchase(float amount, Dictionary<string, string> eventParams = null)
    {
        Dictionary<string, object> facebookParams = null;
        if (eventParams != null)
        {
            facebookParams = eventParams.ToDictionary(x => x.Key, x => (object)x.Value);
        }
        FB.LogPurchase(amount, "USD", facebookParams);
    }
}
