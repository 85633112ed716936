/*
 * Holds the inspector-assigned widgets of a leaderboard-event screen and exposes them read-only.
 * For personal events, Setup prepares the reward panel and attaches a PlayerLeaderboardEventLoader
 * at runtime, which receives this object. Kingdom events only log an error. LateUpdate polls the
 * live config every ten seconds. When the event object has been replaced, it passes the new one to
 * the loader, and on every poll it asks the loader to refresh its view if needed. Until Setup
 * creates a loader, LateUpdate does nothing beyond resetting its timer.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

public class LeaderboardEventListCreator : MonoBehaviour {
    /// <summary>
    /// Receives the loader component. Setup does nothing while this is unassigned.
    /// </summary>
    [SerializeField] private GameObject _LeaderboardLoaderRoot;

    [SerializeField] private UILabel _EventTitleLabel;
    /// <summary>
    /// These getters give the loader read access to the serialized widgets, and the same pattern
    /// repeats for every field below.
    /// </summary>
    public UILabel EventTitleLabel { get { return _EventTitleLabel; } }

    [SerializeField] private UILabel _EventDescriptionLabel;
    public UILabel EventDescriptionLabel { get { return _EventDescriptionLabel; } }

    [SerializeField] private UIScalingSprite _EventImage;
    public UIScalingSprite EventImage { get { return _EventImage; } }

    [SerializeField] private Countdown _EventCountdown;
    public Countdown EventCountdown { get { return _EventCountdown; } }

    [SerializeField] private GameObject _EventCountdownRoot;
    public GameObject EventCountdownRoot { get { return _EventCountdownRoot; } }

    [SerializeField] private GameObject _EventFinishedRoot;
    public GameObject EventFinishedRoot { get { return _EventFinishedRoot; } }

    /// <summary>
    /// Replaced by LateUpdate when the live config returns a different object for the same id.
    /// </summary>
    private com.torvinex.wolf.liveconfig.LeaderboardEvent _leaderboardEvent;
    public com.torvinex.wolf.liveconfig.LeaderboardEvent LeaderboardEvent { get { return _leaderboardEvent; } }

    [SerializeField] private LeaderboardItem _PlayerLeaderboardItemPrefab;
    public LeaderboardItem PlayerLeaderboardItemPrefab { get { return _PlayerLeaderboardItemPrefab; } }

    [SerializeField] private LeaderboardItem _KingdomLeaderboardItemPrefab;
    public LeaderboardItem KingdomLeaderboardItemPrefab { get { return _KingdomLeaderboardItemPrefab; } }

    [SerializeField] private LeaderboardEventSectionCell _LeaderboardSectionPrefab;
    public LeaderboardEventSectionCell LeaderboardSectionPrefab { get { return _LeaderboardSectionPrefab; } }

    [SerializeField] private GameObject _LeaderboardListPanelRoot;    
    public GameObject LeaderboardListPanelRoot { get { return _LeaderboardListPanelRoot; } }

    [SerializeField] private GameObject _LeaderboardAwardsPanelRoot;
    public GameObject LeaderboardAwardsPanelRoot { get { return _LeaderboardAwardsPanelRoot; } }

    [SerializeField] private GameObject _DetailsPanelListRoot;
    public GameObject DetailsPanelListRoot { get { return _DetailsPanelListRoot; } }

    [SerializeField] private GameObject _DetailsPanelAwardsRoot;
    public GameObject DetailsPanelAwardsRoot { get { return _DetailsPanelAwardsRoot; } }

    [SerializeField] private ButtonSymbol _ShowAwardPanelButton;
    public ButtonSymbol ShowAwardPanelButton { get { return _ShowAwardPanelButton; } }

    [SerializeField] private ButtonSymbol _ShowLeaderboardPanelButton;
    public ButtonSymbol ShowLeaderboardPanelButton { get { return _ShowLeaderboardPanelButton; } }

    [SerializeField] private LeaderboardEventRewardLoader _RewardPanel;
    public LeaderboardEventRewardLoader RewardPanel { get { return _RewardPanel; } }

    [SerializeField] private UILabel _PositionLabel;
    public UILabel PositionLabel { get { return _PositionLabel; } }

    [SerializeField] private GameObject _PositionRoot;
    public GameObject PositionRoot { get { return _PositionRoot; } }

    [SerializeField] private GameObject _PositionDescriptionRoot;
    public GameObject PositionDescriptionRoot { get { return _PositionDescriptionRoot; } }

    [SerializeField] private ResourceAmountSymbol _PositionScoreSymbol;
    public ResourceAmountSymbol PositionScoreSymbol { get { return _PositionScoreSymbol; } }

    [SerializeField] private UIWidget _StickyWidget;
    public UIWidget StickyWidget { get { return _StickyWidget; } }

    [SerializeField] private GameObject _EventImageRoot;
    public GameObject EventImageRoot { get { return _EventImageRoot; } }

    [SerializeField] private GameObject _PreEventRoot;
    public GameObject PreEventRoot { get { return _PreEventRoot; } }

    [SerializeField] private Countdown _PreEventCountdown;
    public Countdown PreEventCountdown { get { return _PreEventCountdown; } }

    [SerializeField] private UIScalingSprite _PreEventBGImage;
    public UIScalingSprite PreEventBGImage { get { return _PreEventBGImage; } }

    [SerializeField] private UIScalingSprite _PreEventFGImage;
    public UIScalingSprite PreEventFGImage { get { return _PreEventFGImage; } }

    [SerializeField] private UILabel _PreEventTitleLabel;
    public UILabel PreEventTitleLabel { get { return _PreEventTitleLabel; } }

    [SerializeField] private UILabel _PreEventDescriptionLabel;
    public UILabel PreEventDescriptionLabel { get { return _PreEventDescriptionLabel; } }

    [SerializeField] private ButtonSymbol _PreShowAwardPanelButton;
    public ButtonSymbol PreShowAwardPanelButton { get { return _PreShowAwardPanelButton; } }

    /// <summary>
    /// Null until Setup handles a personal event.
    /// </summary>
    private PlayerLeaderboardEventLoader playerLeaderboardEventLoader = null;

    public void Setup(com.torvinex.wolf.liveconfig.LeaderboardEvent leaderboardEvent)
    {
        // Both checks must pass, or no state changes at all.
        if (_LeaderboardLoaderRoot != null && leaderboardEvent != null)
        {
            _leaderboardEvent = leaderboardEvent;

            if (_RewardPanel != null)
            {
                // Stays null when the event has no icon id.
                UnityAsset scoreIcon = null;
                if (!string.IsNullOrEmpty(leaderboardEvent.scoreIcon))
                {
                    scoreIcon = Config.Shared.GetUnityAssetById(leaderboardEvent.scoreIcon);
                }
                _RewardPanel.Setup(_leaderboardEvent.rewards, scoreIcon);
            }

            if (leaderboardEvent.eventType == LeaderboardEventType.Personal)
            {
                // AddComponent runs on every call, so calling Setup twice adds a second loader,
                // and the field then points to the newest one.
                playerLeaderboardEventLoader = _LeaderboardLoaderRoot.AddComponent<PlayerLeaderboardEventLoader>();
                playerLeaderboardEventLoader.Setup(this);
            }
            else if (leaderboardEvent.eventType == LeaderboardEventType.Kingdom)
            {
                Debug.LogError("NOT IMPLEMENTED KINGDOM YET");
            }
        }
    }

    /// <summary>
    /// MinValue makes the first LateUpdate pass the interval check at once.
    /// </summary>
    System.DateTime timeOfLastUpdate = System.DateTime.MinValue;
    float secondsBetweenUpdates = 10f;
    protected void LateUpdate()
    {
        // Uses local wall-clock time. After an update at 12:00:00, a frame at 12:00:09.9 is
        // skipped and one at 12:00:10 runs.
        if ((System.DateTime.Now - timeOfLastUpdate).TotalSeconds >= secondsBetweenUpdates)
        {
            timeOfLastUpdate = System.DateTime.Now;
            if (playerLeaderboardEventLoader != null)
            {
                if (_leaderboardEvent != null)
                {
                    var newVersion = Config.LiveHandle.GetLeaderboardEventById(_leaderboardEvent.id);
                    // If the lookup returns null, the field becomes null. Later polls then skip
                    // the lookup but still refresh the view.
                    if (newVersion != _leaderboardEvent)
                    {
                        _leaderboardEvent = newVersion;
                        playerLeaderboardEventLoader.RefreshLeaderboardEvent(newVersion);
                    }
                }
                // Called on every poll, whether or not the event changed.
                playerLeaderboardEventLoader.RefreshViewIfNecessary();
            }
        }
    }
}
