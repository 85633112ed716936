/*
 * Fills one leaderboard row from one of several record kinds: player entries, tournament progress,
 * alliance members, alliance search results, alliances and donation info. Each Populate overload
 * writes the labels, score resource, emblems and position, stores the record in Item and replaces
 * onClick with a closure; ViewPlayer runs whichever closure was set last. Type has to be set
 * through SetLeaderboardType before populating, because several overloads branch on it. Tapping a
 * player row goes through a confirmation dialog and then a visit coroutine hosted on the session
 * object.
 */
using UnityEngine;
using System.Collections;
using com.torvinex.wolf.config;
using System;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class LeaderboardItem : MonoBehaviour
{
    public TooltipAnchor TooltipAnchor;

    public UILabel PositionLabel;
    public UILabel NameLabel;
    public UILabel AllianceNameLabel;
    public InlineIconSymbol IconAndName;

    public UILabel ScoreLabel;
    public UILabel LoyaltyLabel;
    public UILabel RoleLabel;

    public UISprite RoleIcon;
    public ResourceAmountSymbol ScoreResource;

    public EmblemSymbol Emblem;

    public EmblemSymbol SecondaryEmblem;

    private Action onClick;

    private ResourceAmountSymbol rewardResource;

    /// <summary>
    /// Read by the Populate overloads to choose how the score is shown, so it must be set before
    /// they run.
    /// </summary>
    public LeaderboardType Type { get; private set; }

    public AllianceMember allianceMember { get; private set; }

    /// <summary>
    /// Holds the record from the last Populate call, or the built Alliance for search results. The
    /// donation overload leaves it unchanged.
    /// </summary>
    public object Item;

    public GameObject InteractableMarker;

    public UISprite backgroundSprite;
    public Color selectedColor;
    public Color altColor;

    /// <summary>
    /// Rank of the row, read back through GetPosition so the loader can map the sticky row to its
    /// table cell.
    /// </summary>
    private int position;

    /// <summary>
    /// Captured in Awake so that even rows go back to the prefab's own colour after being selected.
    /// </summary>
    private Color originalColor;

    private void Awake()
    {
        if (backgroundSprite != null) {
            originalColor = backgroundSprite.color;
        }
    }

    public void SetLeaderboardType(LeaderboardType type)
    {
        // Unity's bool conversion skips a missing or destroyed component.
        if (ScoreResource)
        {
            ScoreResource.SetType(LeaderboardUtil.GetResourceType(type));
        }
        Type = type;
    }

    public void SetRelicId(string relicId)
    {
        if (ScoreResource != null)
        {
            // Uses the resource type of the relic's first donation amount. An unknown relic, or
            // one with no donation amounts, keeps the current type.
            var relic = Config.Shared.GetRelicById(relicId);
            if (relic != null && relic.relicType.donationAmount.Length > 0)
            {
                ScoreResource.SetType(relic.relicType.donationAmount[0].type);
            }
        }
    }

    public int GetPosition()
    {
        return position;
    }

    public void PopulateForKingdomPointsEvent(PointsEvent pointEvent, com.torvinex.wolf.model.AllianceSearchTO item, int positionIndex, int width, 
        bool selected = false, Action overrideClickAction = null)
    {
        // Passes true as useRewardPosition so the row shows rewardPosition. The click action goes
        // in as the alliance overload's onCloseCallback argument.
        Populate(item, positionIndex, true, overrideClickAction, selected);
        // Must come after Populate, which sets onClick to open the alliance info dialog. Without
        // an override, that dialog stays the tap action.
        if (overrideClickAction != null)
        {
            onClick = overrideClickAction;
        }
        if (ScoreResource)
        {
            if (pointEvent != null)
            {
                var icon = pointEvent.GetScoreIcon();
                if (icon != null)
                {
                    ScoreResource.SetCustomIcon(icon);
                }
            }
            ScoreResource.SetAmountLong(LeaderboardUtil.GetScore(item)); 
        }
        SetWidth(width);
    }

    public void SetWidth(int width)
    {
        // Resizes the widget on the button's collider object so the clickable area matches the row
        // width.
        var buttonSymbol = GetComponent<ButtonSymbol>();
        if (buttonSymbol != null && buttonSymbol.InternalCollider)
        {
            var widget = buttonSymbol.InternalCollider.GetComponent<UIWidget>();
            if (widget != null)
            {
                widget.width = width;
            }
        }
    }

    public void PopulateForPointsEvent(PointsEvent pointEvent, com.torvinex.wolf.model.PlayerLeaderBoardItemTO item, int positionIndex, int width, 
        bool selected = false, Action<LeaderboardItem> overrideClickAction = null, bool useReward = true)
    {
        // Argument order here is selected then useReward, matching the overload's parameter list.
        Populate(item, positionIndex, selected, useReward, overrideClickAction);
        if (ScoreResource && pointEvent != null)
        {
            var icon = pointEvent.GetScoreIcon();
            if (icon != null)
            {
                ScoreResource.SetCustomIcon(icon);
            }
        }
        SetWidth(width);
    }

    public void PopulateForEvent(LeaderboardEvent leaderboardEvent, PlayerLeaderBoardItemTO item, int positionIndex,
        bool selected = false, Action<LeaderboardItem> overrideClickAction = null)
    {
        Populate(item, positionIndex, selected, true, overrideClickAction);
        if (ScoreResource && leaderboardEvent != null)
        {
            // An empty scoreIcon id skips the asset lookup, so the resource keeps its default
            // icon.
            var icon = string.IsNullOrEmpty(leaderboardEvent.scoreIcon) ? null : Config.Shared.GetUnityAssetById(leaderboardEvent.scoreIcon);
            if (icon != null)
            {
                ScoreResource.SetCustomIcon(icon);
            }
        }
    }

    public void Populate(PlayerLeaderBoardItemTO item, int positionIndex, 
        bool selected = false,
        bool useRewardPosition = false, Action<LeaderboardItem> overrideClickAction = null)
    {
        this.position = positionIndex;
        this.Item = item;

        // A row without a player shows a null name and an empty alliance name.
        var name = item.player != null ? item.player.profile.name : null;
        PopulateUtil.Populate(NameLabel, name);
        var alliance = item.player != null ? item.player.alliance : null;
        var allianceName = alliance == null ? string.Empty : alliance.name;
        PopulateUtil.Populate(AllianceNameLabel, allianceName);

        if (IconAndName)
        {
            IconAndName.Set(null, name);
        }
        // The closure captures item and positionIndex. An override wins; otherwise a row with no
        // player does nothing when tapped.
        onClick = () =>
        {
            if (overrideClickAction != null)
            {
                overrideClickAction(this);
            }
            else if (item.player != null)
            {
                // The last argument marks a visit to the first row of the honour board, which
                // VisitTask records as a player switch.
                AskPlayerVisit(item.player.profile.name, item.player.profile.clide, this.Type == LeaderboardType.PlayerHonour && positionIndex == 0);
            }
        };

        if (ScoreResource)
        {
            if (Type == LeaderboardType.PlayerHonour)
            {
                // Guardian mode applies only on the honour board and falls back to false when the
                // player or profile is missing.
                bool guardian = item.player != null && item.player.profile != null ? item.player.profile.guardian : false;
                ScoreResource.SetGuardianMode(guardian);
            }
            ScoreResource.SetAmountLong(LeaderboardUtil.GetScore(item));
        }

        // A server position of 0 counts as unset, e.g. position 0 at index 4 gives rank 5. With
        // useRewardPosition the label shows rewardPosition instead, but position keeps the rank.
        position = item.position != 0 ? item.position : positionIndex + 1;
        int displayPosition = useRewardPosition ? item.rewardPosition : position;
        PopulateUtil.Populate(PositionLabel, StringUtils.AddCommasToNumber(displayPosition));

        long scoreValue = item.GetScore();
        long daysValue = item.score2;
        // Streak boards carry the day count in the primary score and the score in score2, so the
        // two are swapped before display. For example, a primary score of 12 and score2 of 3400
        // show 3,400 with "12 Days".
        if (Type == LeaderboardType.EliteLeaderboardByStreak || Type == LeaderboardType.EliteLeaderboardByStreakAllTime)
        {
            long temp = daysValue;
            daysValue = scoreValue;
            scoreValue = temp;
        }
        PopulateUtil.Populate(ScoreLabel, StringUtils.AddCommasToNumber(scoreValue));
        // A zero day count clears the role label rather than showing 0 days.
        if (daysValue != 0)
        {
            PopulateUtil.Populate(RoleLabel, Lang.Tran("elite-days", "days", StringUtils.AddCommasToNumber(daysValue), "[days] Days"));
        }
        else
        {
            PopulateUtil.Populate(RoleLabel, string.Empty);
        }

        if (Emblem)
        {
            Emblem.Setup(item);
        }
        // The secondary emblem shows the player's alliance and is hidden for players without one.
        if (SecondaryEmblem != null)
        {
            if (alliance != null)
            {
                SecondaryEmblem.Setup(alliance);
                SecondaryEmblem.gameObject.SetActive(true);
            }
            else
            {
                SecondaryEmblem.gameObject.SetActive(false);
            }
        }

        if(RoleIcon != null)
        {
            string iconId = null;
            // The role icon shows only when the player has an alliance, a role id, and a
            // configured icon for that role; otherwise it is hidden.
            if(alliance != null && item.player != null && !string.IsNullOrEmpty(item.player.profile.allianceRole))
            {
                AllianceRole role = Config.Shared.GetAllianceRoleConfigById(item.player.profile.allianceRole);
                if(role != null)
                {
                    UnityAsset icon = role.icon;
                    if(icon != null)
                    {
                        iconId = icon.id;
                    }
                }
            }
            
            if(iconId != null)
            {
                PopulateUtil.Activate(RoleIcon, iconId);
                RoleIcon.gameObject.SetActive(true);
            }
            else
            {
                RoleIcon.gameObject.SetActive(false);
            }
        }
        // Stripes follow positionIndex, not the displayed rank.
        UpdateBackgroundColor(selected, positionIndex);

        // AddMissingComponent reuses the helper on pooled rows. The key carries the row index so a
        // highlight can target a given row.
        var actionHelper = gameObject.AddMissingComponent<ActionHighlightUi>();
        actionHelper.HighlightType = ActionHighlightType.DownArrow;
        actionHelper.HighlightOffset = new Vector3(0, 0);
        actionHelper.SetHighlightKey("playerleaderboard-" + positionIndex);
    }

    public void Populate(PTProgressItemTO item, int positionIndex)
    {
        this.Item = item;

        var profile = item.player == null ? null : item.player.profile;
        PopulateUtil.Populate(NameLabel, profile.name);

        if (IconAndName)
        {
            IconAndName.Set(null, profile.name);
        }
        PopulateUtil.Populate(ScoreLabel, item.points);
        // The player's own row gets no interactable marker and a disabled button, matching
        // AskPlayerVisit's own-profile check.
        GameObjectUtils.SetActiveIfExists(InteractableMarker, profile.clide != Session.Instance.Profile.Clide);

        onClick = () =>
        {
            AskPlayerVisit(profile.name, profile.clide);
        };

        var buttonSymbol = GetComponent<ButtonSymbol>();
        if (buttonSymbol)
        {
            buttonSymbol.Enabled = profile.clide != Session.Instance.Profile.Clide;
        }

        if (ScoreResource)
        {
            ScoreResource.SetAmount(item.points);
        }

        PopulateUtil.Populate(PositionLabel, positionIndex + 1);

        if (RoleLabel)
        {
            // Shows battles done out of the daily scoring count, e.g. fightsForScoring 5 with 2
            // fights remaining reads 3/5.
            var battlesPerDay = Session.Instance.Contests.PersonalTournament.Confg.fightsForScoring;
            RoleLabel.text = Lang.Tran("pt-row-status",
                new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "battlesLeft", StringUtils.AddCommasToNumber(battlesPerDay - item.fightsRemaining) },
                    { "battlesTotal", StringUtils.AddCommasToNumber(battlesPerDay) }
                },
                "[battlesLeft]/[battlesTotal] Battles Complete");
        }

        if (Emblem)
        {
            Emblem.Setup(item.player);
        }
    }

    public void Populate(AllianceMember item, int positionIndex,
        Action<LeaderboardItem> overrideClickAction = null)
    {
        this.Item = item;
        // Only this overload sets allianceMember; the other overloads leave the earlier value in
        // place.
        this.allianceMember = item;
        PopulateUtil.Populate(NameLabel, item.Name);
        if (IconAndName)
        {
            IconAndName.Set(null, item.Name);
        }
        PopulateUtil.Populate(ScoreLabel, () => StringUtils.AddCommasToNumber(item.Honor));
        PopulateUtil.Populate(LoyaltyLabel, () => StringUtils.AddCommasToNumber(item.GetStat("loyalty-earned")));
        PopulateUtil.Populate(RoleLabel, () => AllianceUtils.GetLocalisedRoleSingular(item.Role, item.IsFemale));

        onClick = () =>
        {
            if (overrideClickAction != null)
            {
                overrideClickAction(this);
            }
            else
            {
                AskPlayerVisit(item.Name, item.Clide);
            }
        };

        PopulateUtil.Activate(RoleIcon, () => item != null && item.Role != null ? item.Role.icon.id : null);

        // Rank here is always positionIndex + 1.
        PopulateUtil.Populate(PositionLabel, StringUtils.AddCommasToNumber(positionIndex + 1));
        if (Emblem)
        {
            Emblem.Setup(item);
        }
    }

    private void AskPlayerVisit(string name, string clide, bool setTopPlayerVisitSwitch = false)
    {
        // Tapping one's own row ends here, without a dialog.
        if (clide == Session.Instance.Profile.Clide)
        {
            return;
        }

        var data = new BasicDialog.DialogData("title-headline-1");
        data.Title = Lang.Tran("visit-confirm-title", "Visit");
        data.Headline = Lang.Tran("visit-confirm-headline", "Are you sure?");
        data.Body = Lang.Tran("visit-confirm", "name", name, "Do you want to visit [name]?");
        // Cancel maps to a null action, so only Visit starts the visit.
        data.Buttons = new System.Collections.Generic.Dictionary<string, System.Action>()
        {
            { Lang.Tran("cancel", "Cancel"), null },
            { Lang.Tran("visit", "Visit"), () => {
                    // The coroutine runs on Session.Instance rather than on this row, so it keeps
                    // running if the row is disabled or reused after the dialog closes.
                    Session.Instance.StartCoroutine(VisitTask(clide, setTopPlayerVisitSwitch));
                }
            }
        };

        BasicDialog.Show(data);
    }

    private IEnumerator VisitTask(string clide, bool setTopPlayerVisitSwitch = false)
    {
        // The switch is set only when a profile is loaded and the switch is defined in config.
        if (setTopPlayerVisitSwitch && Session.HasProfile && Config.Shared.GetPlayerSwitcheById("visitedTopPlayer") != null)
        {
            // set user switch 'visitedTopPlayer' to true when visiting the #1 player.
            UserProfile.Current.Info.SetSwitch("visitedTopPlayer", true, true);
        }
        yield return comms.GetPlayerCommand.StartVisitCoroutine(clide);
    }

    private void UpdateBackgroundColor(bool selected, int index)
    {
        if (backgroundSprite != null)
        {
            // Selected wins. Otherwise even indexes use originalColor and odd ones altColor, e.g.
            // index 3 gets altColor.
            backgroundSprite.color = selected ? selectedColor : (index & 1) == 0 ? originalColor : altColor;
        }
    }

    public void Populate(com.torvinex.wolf.model.AllianceSearchTO allianceSearch, int positionIndex, bool useRewardPosition,
        Action onCloseCallback = null, bool selected = false)
    {
        // Builds the Alliance model from the search result. The label shows the search result's
        // member count over that model's maximum member count.
        var alliance = Session.Instance.Alliances.PopulateFromTO(allianceSearch.alliance, true);
        if (AllianceNameLabel != null)
        {
            AllianceNameLabel.text = Lang.Tran("alliance-members-count-total",
                new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "count", allianceSearch.alliance.membersCount.ToString() },
                    { "total", alliance.Members.GetMaxMemberCount().ToString() }
                },
                null);
        }
        // A zero server position falls back to index + 1, then useRewardPosition replaces it with
        // rewardPosition. The result goes on as overridePosition.
        var displayPosition = allianceSearch.position != 0 ? allianceSearch.position : positionIndex + 1;
        displayPosition = useRewardPosition ? allianceSearch.rewardPosition : displayPosition;
        Populate(alliance, positionIndex, onCloseCallback, displayPosition, LeaderboardUtil.GetScore(allianceSearch));
        UpdateBackgroundColor(selected, positionIndex);
    }

    public void Populate(Alliance alliance, int positionIndex, Action onCloseCallback = null, int overridePosition = -1, long score = 0)
    {
        this.Item = alliance;

        PopulateUtil.Populate(NameLabel, alliance.Name);

        // Any negative overridePosition, such as the default -1, means rank = positionIndex + 1.
        this.position = (overridePosition >= 0) ? overridePosition : positionIndex + 1;
        PopulateUtil.Populate(PositionLabel, StringUtils.AddCommasToNumber(position));

        // RelicDonations shows the score argument, AllianceWarsWon shows the model's wars won, and
        // every other type shows honour.
        switch (this.Type)
        {
            case LeaderboardType.AllianceWarsWon:
                PopulateUtil.Populate(ScoreLabel, () => StringUtils.AddCommasToNumber(alliance.Info.WarsWon));

                if (ScoreResource)
                {
                    ScoreResource.SetAmount(alliance.Info.WarsWon);
                }
                break;
            case LeaderboardType.RelicDonations:
                PopulateUtil.Populate(ScoreLabel, () => StringUtils.AddCommasToNumber(score));
                if (ScoreResource)
                {
                    ScoreResource.SetAmountLong(score);
                }
                break;
            case LeaderboardType.AllianceRank:
            default:
                PopulateUtil.Populate(ScoreLabel, () => StringUtils.AddCommasToNumber(alliance.Info.Honor));

                if (ScoreResource)
                {
                    ScoreResource.SetAmount(alliance.Info.Honor);
                }
                break;
        }

        alliance.Info.PopulateIconName(IconAndName);

        if (Emblem)
        {
            Emblem.Setup(alliance);
        }

        // Alliance rows open the info dialog; PopulateForKingdomPointsEvent may replace this
        // action afterwards.
        onClick = () =>
        {
            AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Info);
        };
    }

    public void Populate(AllianceProjectDonationLeaderboardLoader.MemberDonationInfo info, bool selected = false)
    {
        // Donation positions are zero-based, so entry 0 is stored as rank 1. The stripe uses that
        // one-based rank, so the first entry gets altColor. PositionLabel is not written here.
        position = info.position + 1;

        if(Emblem)
        {
            Emblem.Setup(info.member.Flag, info.member.Clide);
        }
        PopulateUtil.Populate(NameLabel, info.member.Name);

        if (ScoreResource != null)
        {
            ScoreResource.SetLong(info.resourceType, info.resourceAmount);
        }

        UpdateBackgroundColor(selected, position);
    }

    public void SetOnClickCallback(Action callback)
    {
        // Replaces whatever action the last Populate set.
        onClick = callback;
    }

    public void ViewPlayer()
    {
        if(onClick != null)
        {
            onClick();
        }
    }
}
