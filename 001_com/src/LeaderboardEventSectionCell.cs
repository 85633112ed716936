/*
 * Renders a leaderboard section header for one reward tier: the rank or points range as text,
 * optionally beside an icon, plus a prize button, a currency amount and a tooltip listing the
 * prizes. Its static helpers build the range text and pick currency rewards out of a tier's reward
 * ids, and they can be used without an instance.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using TorviNex.Lang;

public class LeaderboardEventSectionCell : MonoBehaviour
{
    [SerializeField]
    InlineIconSymbol RankWithIcon;
    [SerializeField]
    UILabel RankLabel;
    [SerializeField]
    GameObject PrizeButton;
    [SerializeField]
    LeaderboardEventRewardsTooltipAnchor RewardTooltipAnchor;
    [SerializeField]
    ResourceAmountSymbol singleResourceReward;

    LeaderboardEventReward leaderboardEventReward;

    /// <summary>
    /// Uses the reward stored by the last Setup call.
    /// </summary>
    public void ShowLeaderboardEventPrizes()
    {
        if (RewardTooltipAnchor != null)
        {
            RewardTooltipAnchor.ShowTooltip(leaderboardEventReward);
        }
    }

    /// <summary>
    /// Rank ranges take precedence over points. Points are used only when both ranks are 0 or less,
    /// and when neither is set, or the reward is null, the text is unranked. Example: ranks 4 and
    /// 10 use leaderboard-rank-multiple with min 4 and max 10, while ranks 1 and 1 use
    /// leaderboard-rank-single.
    /// </summary>
    public static string GetRankText(LeaderboardEventReward leaderboardEventReward)
    {
        if (leaderboardEventReward != null)
        {
            if (leaderboardEventReward.minRank > 0 || leaderboardEventReward.maxRank > 0)
            {
                var replacementParams = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"min", leaderboardEventReward.minRank.ToString()},
                    {"max", leaderboardEventReward.maxRank.ToString()}
                };

                if (leaderboardEventReward.minRank == leaderboardEventReward.maxRank)
                {
                    return TorviNex.Lang.Lang.Tran("leaderboard-rank-single", replacementParams, "Rank [min]");
                }
                else
                {
                    return TorviNex.Lang.Lang.Tran("leaderboard-rank-multiple", replacementParams, "Rank [min] - [max]");
                }
            }
            else if (leaderboardEventReward.minPoints > 0 || leaderboardEventReward.maxPoints > 0)
            {
                return GetTextForScoreRange(leaderboardEventReward.minPoints, leaderboardEventReward.maxPoints);

            }
        }
        return Lang.Tran("unranked", "Unranked");
    }

    public void Setup(LeaderboardEventReward _leaderboardEventReward, int width = -1 ,string iconAssetId = null)
    {
        leaderboardEventReward = _leaderboardEventReward;

        bool hasAward = leaderboardEventReward != null && leaderboardEventReward.eventRewardIds != null && leaderboardEventReward.eventRewardIds.Length > 0;

        if (RankLabel != null)
        {
            // The prize button is toggled only when the cell has a RankLabel.
            GameObjectUtils.SetActiveIfExists(PrizeButton, hasAward);
            RankLabel.text = GetRankText(leaderboardEventReward);
        }

        if (RankWithIcon != null)
        {
            SetCustomIconAndText(iconAssetId, GetRankText(leaderboardEventReward));
        }

        // Shows the first currency reward of any type among the tier's ids, and is hidden when the
        // tier has none.
        if (singleResourceReward)
        {
            CurrencyReward currencyReward = GetCurrencyReward(leaderboardEventReward, ResourceType.NA);
            if (currencyReward != null)
            {
                singleResourceReward.gameObject.SetActive(true);
                singleResourceReward.SetCost(currencyReward.resource);
            }
            else
            {
                singleResourceReward.gameObject.SetActive(false);
            }
        }

        if (width > 0)
        {
            UIWidget transformWidget = GetComponent<UIWidget>();
            if (transformWidget != null)
            {
                transformWidget.width = width;
            }
        }
    }

    /// <summary>
    /// Returns 0 when the tier holds no currency reward of that type.
    /// </summary>
    public static int GetCurrencyAmount(LeaderboardEventReward eventReward , ResourceType type )
    {
        CurrencyReward currencyReward = GetCurrencyReward(eventReward, type);
        return currencyReward != null ? currencyReward.resource.amount : 0;
    }

    /// <summary>
    /// Walks the reward ids in order and returns the first currency reward with a resource of the
    /// requested type; ResourceType.NA matches any type. Ids with no config, and rewards that are
    /// not currency, are skipped.
    /// </summary>
    public static CurrencyReward GetCurrencyReward(LeaderboardEventReward eventReward , ResourceType type = ResourceType.NA)
    {
        CurrencyReward currencyReward = null;
        if (eventReward != null && eventReward.eventRewardIds != null)
        {
            foreach (string eventRewardId in eventReward.eventRewardIds)
            {
                EventReward evntRewardConfig = Config.Shared.GetEventRewardById(eventRewardId);
                if (evntRewardConfig != null && evntRewardConfig.reward is CurrencyReward)
                {
                    CurrencyReward rewardItem = (CurrencyReward)evntRewardConfig.reward;
                    if (rewardItem.resource != null)
                    {
                        if (rewardItem.resource.type == type || type == ResourceType.NA)
                        {
                            currencyReward = rewardItem;
                            break;
                        }
                    }
                }
            }
        }
        return currencyReward;
    }

    /// <summary>
    /// The equality check comes first, so 0 and 0 use the single key. Otherwise 500 and 0 pick the
    /// nomax key, 0 and 500 the nomin key, and 100 and 500 the multiple key. The name parameter is
    /// always empty.
    /// </summary>
    public static string GetTextForScoreRange(int minPoints, int maxPoints)
    {
        var replacementParams = new System.Collections.Generic.Dictionary<string, string>
            {
                {"min", minPoints.ToString()},
                {"max", maxPoints.ToString()},
                {"name", string.Empty},
            };

        if (minPoints == maxPoints)
        {
            return TorviNex.Lang.Lang.Tran("leaderboard-points-single", replacementParams, "[min]");
        }
        else if (maxPoints <= 0)
        {
            return TorviNex.Lang.Lang.Tran("leaderboard-points-nomax", replacementParams, "[min] +");
        }
        else if (minPoints <= 0)
        {
            return TorviNex.Lang.Lang.Tran("leaderboard-points-nomin", replacementParams, "< [max]");
        }
        else
        {
            return TorviNex.Lang.Lang.Tran("leaderboard-points-multiple", replacementParams, "[min] - [max]");
        }
    }

    /// <summary>
    /// With an asset id and an internal icon sprite, the icon is loaded into that sprite and the
    /// sprite's name is passed on. Otherwise the symbol gets a null icon name alongside the text.
    /// </summary>
    public void SetCustomIconAndText(string iconAssetId , string text)
    {
        if (RankWithIcon != null)
        {
            string iconSpriteName = null;
            if (iconAssetId != null && RankWithIcon.InternalIconSprite)
            {
                ResourceLoader.Instance.LoadInto(RankWithIcon.InternalIconSprite, iconAssetId);
                iconSpriteName = RankWithIcon.InternalIconSprite.spriteName;
            }
            RankWithIcon.Set(iconSpriteName, text);
        }
    }

    public void SetTooltipButtonVisible(bool visible)
    {
        GameObjectUtils.SetActiveIfExists(RewardTooltipAnchor, visible);
    }
}
