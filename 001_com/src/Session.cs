/*
 * Holds one Unity-side login session as a lazily created singleton that builds its services once
 * in Init, forwards Update, pause and destroy callbacks to a fixed list of managed items, and
 * starts online or mocked login through coroutines. Stop tears the session down in a set order and
 * marks it stopped, after which Update, pause forwarding, Resume and new coroutines do nothing.
 * SessionCallbackQueues keeps priority-ordered callbacks that are released one per pop, only while
 * no dialog or scene transition blocks them. SessionClientContext keeps a stack of client contexts
 * and, a few frames after a change, scans the configured action groups in natural id order and
 * runs the first matching item's actions. SlashCommands turns chat input of the form "/key param"
 * into registered handlers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Wolf;
using UnityEngine.Advertisements;
using comms;
using com.torvinex.wolf.config;
using System;
using com.torvinex.eventbus;
using com.torvinex.rpc.userservice;

public class Session : MonoBehaviour
{
    /// <summary>
    /// Raised from Stop; the IsStopped guard there means it fires at most once per Session.
    /// </summary>
    public event System.Action Stopped;
    
    private static Session _instance;
    /// <summary>
    /// Static, so the count of online login attempts carries over when the Session object is
    /// replaced.
    /// </summary>
    public static int LoginAttempts { get; private set; }
    public SceneTransitions Scenes { get; private set; }

	/// <summary>
	/// Creates the session object only while the application is playing; outside play mode this
	/// returns null if none exists yet. Init runs right after creation and returns at once if it
	/// has already run.
	/// </summary>
	public static Session Instance
	{
		get
		{
			if (_instance == null && Application.isPlaying)
			{
				_instance = AppUtils.GetOrCreateStaticGameObject<Session>("Session");
                _instance.Init();
                Logger.Info("Session.Instance resetting singleton ", _instance.GetHashCode().ToString("X"));
			}
			return _instance;
		}
	}

    public static bool IsHeadless { get; private set; }

    /// <summary>
    /// Nothing here clears the flag, so once set, HasInstance and everything built on it stay false
    /// even if a Session exists.
    /// </summary>
    public static void InitHeadless()
    {
        IsHeadless = true;
    }

    /// <summary>
    /// These checks read the _instance field directly, so unlike Instance they never create a
    /// session.
    /// </summary>
    public static bool HasInstance { get { return !IsHeadless && _instance != null && _instance._inited; } }
    public static bool Exists { get { return HasInstance && !_instance.IsStopped; } }
    public static bool HasProfile { get { return Exists && _instance.Profile != null && _instance.Profile.World != null; } }

    public ActionsRunner Actions { get; private set; }
    public HighlightsManager Highlights { get; private set; }
    public PromptsManager Prompts { get; private set; }
    public LocalReminders Reminders { get; private set; }
    public VideoAds VideoAds { get; private set; }
    public SlashCommands SlashCmds { get; private set; }

    public readonly NotificationsManager Notifications = new NotificationsManager();
    public readonly ChatsManager Chat = new ChatsManager();
    public readonly Alliances Alliances = new Alliances();

    /// <summary>
    /// Shortcuts into the current profile; each returns null while no profile is assigned.
    /// </summary>
    public Alliance MyAlliance { get { return Profile != null ? Profile.Alliance : null; } }
    public UserContests Contests { get { return Profile != null ? Profile.Contests : null; } }
    public UserQuests Quests { get { return Profile != null ? Profile.Quests : null; } }
    public PlayerStats Stats { get { return Profile != null ? Profile.Stats : null; } }

    public AppDeepLinking DeepLinking { get; private set; }

    public bool IsStopped { get; private set; }

    private ISessionManaged[] managedItems;
    private UserProfile _profile;

    /// <summary>
    /// The setter unsubscribes the stat and resource handlers from the old profile before swapping,
    /// so a replaced profile no longer calls into this session. Assigning the same profile again
    /// unsubscribes and then resubscribes, leaving a single subscription.
    /// </summary>
    public UserProfile Profile
    {
        get { return _profile; }
        set
        {
            if (_profile != null)
            {
                _profile.Stats.PreStatChange -= HandleProfilePreStatChange;
                _profile.Resources.Changed -= HandleProfileResourcesChanged;
            }

            _profile = value;

            if (value != null)
            {
                _profile.Stats.PreStatChange += HandleProfilePreStatChange;
                _profile.Resources.Changed += HandleProfileResourcesChanged;
            }
        }
    }
    
    public WolfNetwork Network { get; private set; }
    public EventScores EventScores; // required by some comms that check the metadata. This may change!
    public CMSDownloader cmsDownloader;
    private bool _inited;

    public com.torvinex.eventbus.EventBus UiEvents { get; private set; }
    public com.torvinex.eventbus.EventBus VideoAdEvents { get; private set; }

    UiDialogLauncher uiLauncher = new UiDialogLauncher();

    public List<LoginConflict> ProfileConflicts; // reference to send profile conflicts over to the login scene

    #region Client Context

    /// <summary>
    /// Both are created with the object and never replaced; Init wires Context to this session.
    /// </summary>
    public readonly SessionCallbackQueues Queues = new SessionCallbackQueues();
    public readonly SessionClientContext Context = new SessionClientContext();

    #endregion

    public Session() { }

    /// <summary>
    /// The _inited flag makes repeated calls harmless. Network must exist before managedItems is
    /// built, and the array order (Prompts, Context, Reminders, Network, VideoAds) is the order in
    /// which Update, pause and Dispose reach them.
    /// </summary>
    void Init()
    {
        if (_inited)
            return;

        Network = new WolfNetwork();

        Scenes = gameObject.AddComponent<SceneTransitions>();

        Highlights = new HighlightsManager();
        Prompts = new PromptsManager();
        Actions = new ActionsRunner();
        Reminders = new LocalReminders(this);
        VideoAds = new VideoAds(this);
        SlashCmds = new SlashCommands();
        
        DeepLinking = new AppDeepLinking();
        cmsDownloader = new CMSDownloader(this);

        UiEvents = new com.torvinex.eventbus.EventBus();
        VideoAdEvents = new com.torvinex.eventbus.EventBus();
        // The dialog launcher is bound to the UI event bus created just above, so UiEvents must
        // not be reassigned later.
        uiLauncher.Setup(UiEvents);

        Context.SetSession(this);
        Context.Evaluated += HandleEvaluated;
        managedItems = new ISessionManaged[] { Prompts, Context, Reminders, Network, VideoAds };

        _inited = true;
    }

    /// <summary>
    /// Context evaluation reaches the world triggers only when a primary tile world exists and a
    /// world view is current.
    /// </summary>
    private void HandleEvaluated(BaseAction[] obj)
    {
        if (TileWorld.Primary != null && WorldView.Current)
            TileWorld.Primary.Triggers.OnContextEvaluated();
    }

    /// <summary>
    /// Loads a new profile with Load(false) only when none is assigned; an existing profile is
    /// returned without reloading. The mocked start path uses Load(true) instead.
    /// </summary>
    public UserProfile InitUserProfile()
    {
        if (Profile == null)
        {
            Profile = new UserProfile();
            Profile.Load(false);
        }

        return Profile;
    }

    void HandleProfileResourcesChanged(ResourceType type, int total, int delta)
    {
    }

    /// <summary>
    /// Lets quests react before a stat changes.
    /// </summary>
    void HandleProfilePreStatChange()
    {
        if (Quests != null)
            Quests.PreStateChange();
    }

    RequirementContext _reqContext;
    /// <summary>
    /// One RequirementContext is cached and reused. It receives the profile present at its first
    /// access through the constructor, and every access resets Target to null and refreshes
    /// ClientContext from the top of the context stack. Callers therefore share and mutate the same
    /// object.
    /// </summary>
    public RequirementContext RequirementContext
    {
        get
        {
            if (_reqContext == null)
            {
                _reqContext = new RequirementContext(Profile, null, null, null);
            }

            _reqContext.Target = null;
            _reqContext.ClientContext = Context.Context;
            return _reqContext;
        }
    }

    /// <summary>
    /// Quests tick before the managed items, and nothing ticks once the session is stopped.
    /// </summary>
    void Update()
    {
        if (IsStopped)
            return;

        if (Quests != null)
            Quests.Update();

        if (managedItems != null)
        {
            foreach (var item in managedItems)
            {
                item.Update();
            }
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (IsStopped)
            return;

        if (managedItems != null)
        {
            foreach (var item in managedItems)
            {
                item.OnApplicationPause(pauseStatus);
            }
        }
    }

    /// <summary>
    /// Runs on every physics step whether or not the session is stopped.
    /// </summary>
    void FixedUpdate()
    {
        HarvestStonesCommand.TryCreateAndEnqueue();
    }

    /// <summary>
    /// A session that already has a profile is treated as a double login: the error is logged, the
    /// app restarts and null is returned. The count rises only on the online path, and the
    /// coroutine handle is null if the session is stopped.
    /// </summary>
    public UnityEngine.Coroutine StartPlayingOnline(string environment, int overrideTutorialGroup = 0, bool isFirstAppLoad = false)
    {
        if (Profile != null)
        {
            Logger.Error(LoggerCategories.SESSION, "Session was already logged in.");
            App.Instance.Restart();
            return null;
        }

        LoginAttempts++;

        var sequence = new LoginSequence();
        sequence.OverrideTutorialGroup = overrideTutorialGroup;
        sequence.IsFirstAppLoad = isFirstAppLoad;

        return StartCoroutine(sequence.LoginTask(this, environment));
    }

    public UnityEngine.Coroutine StartPlayingMocked()
    {
        if (Profile != null)
        {
            Logger.Error(LoggerCategories.SESSION, "Session was already logged in.");
            App.Instance.Restart();
            return null;
        }

        return StartCoroutine(StartPlayingMocked_Coroutine());
    }

    /// <summary>
    /// Setting MockedComms makes TrySave write the profile locally. The shield expiry is set one
    /// minute past server time, and bundle loading finishes before reminders are invalidated and
    /// the scene changes, with the transition released last.
    /// </summary>
    IEnumerator StartPlayingMocked_Coroutine()
    {
        Logger.InfoCh(LogCategories.CONFIG, "StartPlayingOffline environment ", EnvironmentPrefs.environment);

        DeviceSettings.MockedComms = true;
        var transition = Transition.Show(TransitionType.Wolf);

        Profile = new UserProfile();
        Profile.Load(true);
        Profile.Records.ShieldExpiryTime = BasicServerTime.Instance.GetCurrentTime().AddMinutes(1);

        EventScores = new EventScores();

        RootUI.Instance.PreloadFonts();

        WolfDevice.UpdateUsingConfig();

        yield return ResourceLoader.Instance.Bundles.StartLoginLoadSequence();

        Reminders.Invalidate();

        Scenes.GoToHomeOrLastAttack();

        transition.Release();
    }

	/// <summary>
	/// Restart is needed only while in battle once the battle setup has expired. For example, an
	/// expiry of 12:00 with server time 12:00 already returns true, because the comparison is
	/// &gt;=.
	/// </summary>
	public bool ShouldRestartOnAppResume()
	{
        if (Scenes.AtBattle())
        {
            var battle = TileWorld.Primary.BattleSetup;
            if (battle != null)
            {
                if (BasicServerTime.Instance.GetCurrentTime() >= battle.ExpiryTime)
                {
                    return true;
                }
            }
        }
        return false;
	}

    /// <summary>
    /// Saves before pausing the network, so the save happens while the connection is still up.
    /// </summary>
    public void Pause()
    {
        TrySave();
        if (Network != null)
            Network.Pause();
    }

	/// <summary>
	/// A stopped session keeps its network paused.
	/// </summary>
	public void Resume()
	{
        if (!IsStopped && Network != null)
            Network.Resume();
	}

    /// <summary>
    /// This private method hides the inherited one, so every coroutine started inside Session is
    /// refused after Stop. Callers outside the class, such as SlashCommands, still reach the public
    /// MonoBehaviour method.
    /// </summary>
    private new Coroutine StartCoroutine(IEnumerator routine)
    {
        if (!IsStopped)
        {
            return base.StartCoroutine(routine);
        }
        
        return null;
    }

    //this is the HARD reset
    //It is designed to remove any other dependencies on wolf so it can be reloaded without leaking and having multiple interdependencies
    //OK This doesn't currently destroy the session itself.  The singleton won't get reset until a new scene gets loaded (an async operation)
    public void Stop()
    {
        // Order matters. The network stops first so no responses arrive during teardown, then the
        // profile is saved, the primary world cleared and coroutines and scene work stopped, and
        // only then is the flag set and Stopped raised.
        if (!IsStopped)
        {
            if (Network != null)
                Network.StopForDestroy();

            TrySave();
            
            TileWorld.Primary = null;
            
            StopAllCoroutines();

            Scenes.StopForDestroy();
            
            IsStopped = true;

            if (Stopped != null)
            {
                Stopped();
            }
        }
    }

    /// <summary>
    /// The profile is written locally only in the editor or with mocked comms; reminders are
    /// validated whenever a profile exists.
    /// </summary>
    private void TrySave()
    {
        if (Profile != null)
        {
            if (Application.isEditor || DeviceSettings.MockedComms)
            {
                Profile.Save();
            }
            Reminders.Validate();
        }
    }

    /// <summary>
    /// Clears the singleton right away, so the next Instance access builds a fresh session instead
    /// of returning this stopped one.
    /// </summary>
    public void Destroy()
    {
        Stop();

        if (this == _instance)
            _instance = null;

        AppUtils.Destroy(this);
    }

    void OnDestroy()
    {
        Dispose();
    }

    /// <summary>
    /// Disposing the managed items lets Context unsubscribe from config changes; the singleton is
    /// cleared here too in case destruction skipped Destroy.
    /// </summary>
    private void Dispose()
    {
        if (this == _instance)
            _instance = null;

        if (managedItems != null)
        {
            foreach (var item in managedItems)
            {
                item.Dispose();
            }
        }
    }
}

#region Callback Queue

public class SessionCallbackQueues
{
    /// <summary>
    /// Lower numbers run first, so the default priority of 0 matches PRIORITY_IMMEDIATE.
    /// </summary>
    public static int PRIORITY_IMMEDIATE = 0;
    public static int PRIORITY_HIGH = 10;
    public static int PRIORITY_MEDIUM = 100;
    public static int PRIORITY_LOW = 500;
    
    private readonly List<QueueItem> canvasCallbackQueue = new List<QueueItem>();
    private readonly List<QueueItem> nonBattleCallbackQueue = new List<QueueItem>();
    /// <summary>
    /// Callbacks queued with iap set live in both this list and the non-battle list as the same
    /// QueueItem, so popping either removes it from the other.
    /// </summary>
    private readonly List<QueueItem> nonBattleIAPCallbackQueue = new List<QueueItem>();

    public void QueueCanvas(Action callback, int priority = 0)
    {
        var item = new QueueItem() { action = callback, priority = priority };
        canvasCallbackQueue.Add(item);
        // Sorts by priority difference, which cannot overflow for values in the range of these
        // constants. List.Sort is not stable, so items with equal priority may not keep insertion
        // order.
        canvasCallbackQueue.Sort((x, y) => { return x.priority - y.priority; });
    }

    /// <summary>
    /// Uniqueness is delegate equality, so the same method on the same target counts as a duplicate
    /// even with a different priority.
    /// </summary>
    public void QueueCanvasUnique(Action callback, int priority = 0)
    {
        if (canvasCallbackQueue.Find(x => { return x.action == callback; }) == null)
        {
            QueueCanvas(callback, priority);
        }
    }

    /// <summary>
    /// Releases at most one callback per call, and only while no dialog is open and no scene travel
    /// or transition is under way. The item is removed before it runs, so a callback may safely
    /// queue itself again.
    /// </summary>
    public bool PopCanvasQueue(CanvasHud hud)
    {
        if (canvasCallbackQueue.Count > 0 && !RootUI.Instance.HasDialog && !Session.Instance.Scenes.TravellingOrTransitioning)
        {
            var item = canvasCallbackQueue[0];
            canvasCallbackQueue.RemoveAt(0);
            item.action();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only the main non-battle list is checked; IAP items are in it too, so the check covers them.
    /// </summary>
    public void QueueNonBattleUnique(Action callback, bool iap = false, int priority = 0)
    {
        if (nonBattleCallbackQueue.Find(x => { return x.action == callback; }) == null)
        {
            QueueNonBattle(callback, iap, priority);
        }
    }

    public void QueueNonBattle(Action callback, bool iap = false, int priority = 0)
    {
        var item = new QueueItem() { action = callback, priority = priority };
        nonBattleCallbackQueue.Add(item);
        nonBattleCallbackQueue.Sort((x, y) => { return x.priority - y.priority; });
        
        if (iap)
		{
            nonBattleIAPCallbackQueue.Add(item);
            nonBattleIAPCallbackQueue.Sort((x, y) => { return x.priority - y.priority; });
		}
    }

    /// <summary>
    /// Blocked only by a blocking dialog and not by any dialog, unlike the canvas queue. Removing
    /// the item from the IAP list as well keeps the two lists in step.
    /// </summary>
    public bool PopNonBattleQueue()
    {
        if (nonBattleCallbackQueue.Count > 0 && !RootUI.Instance.HasBlockingDialog() && !Session.Instance.Scenes.TravellingOrTransitioning)
        {
            var item = nonBattleCallbackQueue[0];
            nonBattleCallbackQueue.RemoveAt(0);
            nonBattleIAPCallbackQueue.Remove(item);
            item.action();
            return true;
        }
        return false;
    }

    /// <summary>
    /// IAP callbacks ignore dialogs and wait only for travel or transitions to finish, so they can
    /// run ahead of other non-battle items.
    /// </summary>
    public bool PopNonBattleIAPQueue()
    {
        if (nonBattleIAPCallbackQueue.Count > 0 && !Session.Instance.Scenes.TravellingOrTransitioning)
        {
            var item = nonBattleIAPCallbackQueue[0];
            nonBattleIAPCallbackQueue.RemoveAt(0);
            nonBattleCallbackQueue.Remove(item);
            item.action();
            return true;
        }
        return false;
    }

    private class QueueItem
    {
        public Action action;
        public int priority;
    }
}
#endregion

#region Client Context

public class SessionClientContext : ISessionManaged
{
    public event Action PreEvaluate;
    public event Action<BaseAction[]> Evaluated;
    public event Action<ClientContext> OnNewContext;
    public event Action OnNewContextNoArg;

    /// <summary>
    /// The current context is the last one pushed, or null when the stack is empty.
    /// </summary>
    public ClientContext Context { get { return ContextStack.LastOrDefault(); } }

    public BaseAction[] LastActions { get; private set; }

    private readonly List<ClientContext> ContextStack = new List<ClientContext>();
    /// <summary>
    /// A lazily built list of action groups with parsed predicates; it is cleared whenever config
    /// changes and rebuilt on the next evaluation.
    /// </summary>
    private List<KeyValuePair<BasePredicate, ActionGroup>> OrderedActions;
    /// <summary>
    /// Set to 2 on invalidation and counted down in Update; evaluation runs when it reaches 0.
    /// </summary>
    private int invalidateCountdown;
    private Session session;

    /// <summary>
    /// The config subscription made here is released in Dispose.
    /// </summary>
    public SessionClientContext()
    {
        Config.GameHandle.ConfigChanged += HandleNewConfig;
    }

    public void SetSession(Session session)
    {
        this.session = session;
    }


    /// <summary>
    /// Removing first keeps each context on the stack once and moves it to the top: pushing A onto
    /// [A, B] gives [B, A].
    /// </summary>
    public void PushContext(ClientContext context)
    {
        ContextStack.Remove(context);
        ContextStack.Add(context);
        Logger.InfoCh(LogCategories.ACTIONS, "PushContext: " + Context);
        InvalidateContext();
        TriggerNewContext();
    }

    void TriggerNewContext()
    {
        if (OnNewContext != null)
        {
            OnNewContext(Context);
        }

        if (OnNewContextNoArg != null)
        {
            OnNewContextNoArg();
        }
    }

    /// <summary>
    /// Only removing the top changes the current context. After RemoveAt, Count equals the old
    /// index only when the last element was removed: removing C from [A, B, C] leaves Count 2 at
    /// index 2 and triggers, while removing A (index 0) does not.
    /// </summary>
    public void RemoveContext(ClientContext context)
    {
        var index = ContextStack.IndexOf(context);
        if (index != -1)
        {
            ContextStack.RemoveAt(index);
            if (ContextStack.Count == index)
            {
                InvalidateContext();
                TriggerNewContext();
            }
        }
    }

    void HandleNewConfig()
    {
        OrderedActions = null;
    }

    public void InvalidateContext()
    {
        invalidateCountdown = 2;
    }

    /// <summary>
    /// The countdown does not advance while a transition is fading in or faded in. Re-evaluation
    /// therefore waits for two eligible frames after the last invalidation, and any new
    /// invalidation restarts the count at 2.
    /// </summary>
    public void Update()
    {
        if (invalidateCountdown > 0 && Transition.State != TranstionState.FadingIn && Transition.State != TranstionState.FadedIn)
        {
            invalidateCountdown--;
            if (invalidateCountdown == 0)
            {
                ReevaluateContext();
            }
        }
    }

    public bool IsContextValid ()
    {
        return invalidateCountdown == 0;
    }

    /// <summary>
    /// Clearing the countdown first means a direct call also cancels any pending re-evaluation.
    /// </summary>
    public bool ReevaluateContext()
    {
        if (session == null || session.IsStopped)
        { //this sometimes gets called after the session is nulled, probably bc of an async delay.
            return false;
        }

        Logger.InfoCh(LogCategories.ACTIONS, "ReevaluateContext: " + Context);
        invalidateCountdown = 0;

        if (OrderedActions == null)
        {
            OrderedActions = Config.Shared.actionGroups.Select(g => new KeyValuePair<BasePredicate, ActionGroup>(BasePredicate.Create(g.requirement), g)).ToList();
            OrderedActions.Sort((a, b) => ConfigUtils.NaturalSortCompare(a.Value.id, b.Value.id));
        }

        // With the tutorial off, the method returns before raising PreEvaluate or Evaluated and
        // leaves LastActions unchanged, although the action cache has already been built.
        if (!DeviceSettings.Tutorial || !GameFeatures.Instance.Features_Tutorial) return false;
        
        if (PreEvaluate != null)
        {
            PreEvaluate();
        }

		bool hit = false;
        if (session.Profile != null && session.Profile.World != null)
        {
            uint tutorialGroup = (uint)session.Profile.Info.TutorialGroup;
            var requirementContext = Session.Instance.RequirementContext;

            foreach (var entry in OrderedActions)
            {
                var group = entry.Value;

                // An empty abGroups list applies the group to every tutorial group.
                if (group.abGroups.Length > 0 && !group.abGroups.Contains(tutorialGroup))
                    continue;

                if (entry.Key == null)
                {
                    Logger.WarnCh(LogCategories.ACTIONS, "null key in actionGroup, tutorialGroup " + tutorialGroup + " -- do you have any null requirements in an actionGroup? " + (entry.Value == null ? "null" : entry.Value.id));
                }

                // A group with a null predicate counts as a match. The scan stops at the first
                // matching group even if none of its items apply, in which case hit stays false.
                if (entry.Key == null || entry.Key.Evaluate(requirementContext))
                {
                    Logger.InfoCh(LogCategories.ACTIONS, "Hit action group " + entry.Value.id);
                    foreach (var actionItem in group.actionItems)
                    {
                        // ^ binds tighter than ||, so a null requirement always passes, and
                        // negateRequirement flips only a real result: a predicate that evaluates
                        // true with negate set is skipped.
                        if (actionItem.requirement == null || BasePredicate.Create(actionItem.requirement).Evaluate(requirementContext) ^ actionItem.negateRequirement)
                        {
                            ApplyActionItem(actionItem, group);
                            hit = true;
                            break;
                        }
                    }
					break;
				}
			}
		}
        // Clearing LastActions when nothing hits makes the next hit run its actions again, even if
        // they are the same array.
        if (!hit)
        {
            LastActions = null;
        }
		if (Evaluated != null)
        {
            Evaluated(LastActions);
        }
        return hit;
    }

    /// <summary>
    /// Actions are compared by array reference, so re-evaluating into the same item does not rerun
    /// it. Analytics receives the group id and the item's index within the group.
    /// </summary>
    void ApplyActionItem (ActionItem actionItem, ActionGroup group) {
        if (actionItem.actions != LastActions) {
            Logger.InfoCh(LogCategories.ACTIONS, "Run actions (with requirement: " + (actionItem.requirement != null ? actionItem.requirement.id : string.Empty));
            var ev = "tutorialgroup.action";
            var data = new Dictionary<string,string> {
                { "ig_item_group", group.id }, 
                { "ig_item", Array.IndexOf(group.actionItems, actionItem).ToString() }
            };
            Analytics.TrackEvent(ev, data);
            LastActions = actionItem.actions;
            session.Actions.Run(LastActions);
        } else {
            Logger.InfoCh(LogCategories.ACTIONS, "Already running actions (with requirement: " + (actionItem.requirement != null ? actionItem.requirement.id : string.Empty));
        }
    }

    public void Dispose ()
    {
        Config.GameHandle.ConfigChanged -= HandleNewConfig;
    }

	/// <summary>
	/// Searches the whole stack, not only the current context.
	/// </summary>
	public bool Contains (Predicate<ClientContext> predicate)
	{
		return ContextStack.Exists(predicate);
	}

    public void OnApplicationPause(bool pauseStatus)
    {
    }
}
#endregion

#region Slash Cmds

public class SlashCommands
{
    /// <summary>
    /// Keys are stored lowercased by Register, but Execute looks up the key exactly as typed, so
    /// only lowercase input finds a command.
    /// </summary>
    Dictionary<string, Command> commands = new Dictionary<string, Command>();
    
    /// <summary>
    /// Seconds each toast stays up; the help list also waits this long between toasts.
    /// </summary>
    static readonly float alertTime = 2;

    public SlashCommands()
    {
        commands.Clear();
        Register("combattext", "Display in game combat stats", CombatTextCommand);
        Register("bufftext", "Display in game buff stats", BuffTextCommand);


        Register("shake", "Shake the camera", ShakeCameraCommand);
        Register("contact", "Contact us", ContactCommand);
        Register("help", "Display available commands", HelpCommand);
    }

    /// <summary>
    /// "on" or "1" enables, "off" or "0" disables, and anything else, including an empty param,
    /// toggles the current setting.
    /// </summary>
    static void CombatTextCommand(string param)
    {
        var boolval = GetBool(param);
        if (boolval == BooleanOrDontCare.DontCare)
        {
            DeviceSettings.CombatTextsEnabled = !DeviceSettings.CombatTextsEnabled;
        }
        else
        {
            DeviceSettings.CombatTextsEnabled = boolval == BooleanOrDontCare.True;
        }

        if (DeviceSettings.CombatTextsEnabled)
        {
            AlertToast.AddToRootUI(Lang.Tran("combatTexts-enabled", "Combat texts enabled"), alertTime);
            Sound.PostEvent("button_confirm");
                
        }
        else
        {
            AlertToast.AddToRootUI(Lang.Tran("combatTexts-disabled", "Combat texts disabled"), alertTime);
            Sound.PostEvent("button_cancel");
        }
    }
    /// <summary>
    /// Does nothing, with no toast, unless the feature flag is on and the current profile is a
    /// debug one.
    /// </summary>
    static void BuffTextCommand(string param)
    {
        if (FeatureFlags.CheckFlag("buffTextEnabled", false))
        {
            if (UserProfile.Current != null 
                && UserProfile.Current.IsDebug)
            {
                var boolval = GetBool(param);
                if (boolval == BooleanOrDontCare.DontCare)
                {
                    DeviceSettings.BuffTextEnabled = !DeviceSettings.BuffTextEnabled;
                }
                else
                {
                    DeviceSettings.BuffTextEnabled = boolval == BooleanOrDontCare.True;
                }

                if (DeviceSettings.BuffTextEnabled)
                {
                    AlertToast.AddToRootUI(Lang.Tran("buffText-enabled", "Buff text enabled"), alertTime);
                    Sound.PostEvent("button_confirm");
                
                }
                else
                {
                    AlertToast.AddToRootUI(Lang.Tran("buffText-disabled", "Buff text disabled"), alertTime);
                    Sound.PostEvent("button_cancel");
                }
            }
        }
    }


    /// <summary>
    /// The map view takes precedence over the world view; with neither present, nothing shakes.
    /// </summary>
    static void ShakeCameraCommand(string param)
    {
        if (MapView.CurrentMap)
        {
            MapView.CurrentMap.Camera.Shake(2f, 3f);
        }
        else if (WorldView.Current)
        {
            WorldView.Current.Camera.Shake(2, 3);
        }
    }

    /// <summary>
    /// An empty parameter is passed on as null.
    /// </summary>
    static void ContactCommand(string obj)
    {
        ContactUsCommand.StartSendTask(string.IsNullOrEmpty(obj) ? null : obj);
    }

    void HelpCommand(string obj)
    {
        Session.Instance.StartCoroutine(ShowHelp());
    }

    /// <summary>
    /// Shows one toast per command in dictionary enumeration order, spaced by alertTime.
    /// </summary>
    IEnumerator ShowHelp()
    {
        foreach (var kvp in commands)
        {
            AlertToast.AddToRootUI(kvp.Value.Arg + ": " + kvp.Value.Description, alertTime);
            yield return new WaitForSeconds(alertTime);
        }
    }

    public void Register(string cmdKey, string desc, Action<string> callback)
    {
        commands[cmdKey.ToLower()] = new Command(cmdKey, desc, callback);
    }

    public bool IsSlashCommandInput(string str)
    {
        return str != null && str.StartsWith("/");
    }

    /// <summary>
    /// Input of length 0 or 1, such as "/", is rejected. "/combattext on" matches the regex and
    /// gives key "combattext" and param "on". "/help" has no whitespace, so the key is everything
    /// after the first character and the param is empty.
    /// </summary>
    public bool Execute(string cmd)
    {
        if (cmd == null || cmd.Length <= 1)
            return false;

        string key, param;
        var match = System.Text.RegularExpressions.Regex.Match(cmd, "/(\\w+)\\s+(.*)");
        if (match.Success)
        {
            key = match.Groups[1].ToString();
            param = match.Groups[2].ToString();
        }
        else
        {
            key = cmd.Substring(1);
            param = string.Empty;
        }
        
        if (commands.ContainsKey(key))
        {
            // A disabled command still counts as known, but it shows a sad-face toast and does not
            // run.
            if (Config.Globals.disabledSlashCommands.Contains(key))
            {
                AlertToast.AddToRootUI(":(", 10f);
                return false;
            }

            if (commands[key].Event != null)
            {
                commands[key].Event(param);
                return true;
            }
        }
        // Unknown keys, and registered keys without a handler, get a random "?" or "!?" toast and
        // return false.
        var rand = UnityEngine.Random.value;
        AlertToast.AddToRootUI(rand < 0.5f ? "?" : "!?", 10f);
        return false;
    }

    /// <summary>
    /// Null is treated as empty, and matching ignores case, so "ON" returns True.
    /// </summary>
    public static BooleanOrDontCare GetBool(string str)
    {
        if (str == null)
            str = string.Empty;

        switch (str.ToLower())
        {
            case "on":
            case "1":
                return BooleanOrDontCare.True;
            case "off":
            case "0":
                return BooleanOrDontCare.False;
            default:
                return BooleanOrDontCare.DontCare;
        }
    }

    /// <summary>
    /// Arg keeps the key's original casing for the help list, while the dictionary key is
    /// lowercased.
    /// </summary>
    private class Command
    {
        public Command(string arg, string description, System.Action<string> commandEvent)
        {
            Arg = arg;
            Description = description;
            Event = commandEvent;
        }

        public string Arg { get; private set; }
        public string Description { get; private set; }
        public System.Action<string> Event { get; private set; }
    }
}
#endregion
