/*
 * Shows an event's rewards as a sectioned table. Setup splits the rewards into sections that carry
 * reward ids, each with its list of ids, and the table is populated from these on Start and on
 * each later enable. Reward data from the server is matched to sections by rank range and adds a
 * score to each section header, both to cells already visible and to ones built later. Setting
 * PlayerRank refreshes the table so that the rows of the player's tier are highlighted.
 */
using UnityEngine;
using com.torvinex.wolf.commands;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using comms;

public class LeaderboardEventRewardLoader : MonoBehaviour
{
    [SerializeField]
    SAPooledUITable Table;
    [SerializeField]
    LeaderboardEventRewardItem ItemPrefab;
    [SerializeField]
    LeaderboardEventAwardSectionCell SectionPrefab;
    [SerializeField]
    PointsEventPositionPanel PositionPanel;

    UnityAsset scoreIcon;

    /// <summary>
    /// Parallel to sections: entry i holds the reward ids of sections[i], one table row per id.
    /// </summary>
    List<List<string>> rewardsInSections = new List<List<string>>();
    List<LeaderboardEventReward> sections = new List<LeaderboardEventReward>();
    /// <summary>
    /// Every reward, including those with no reward ids, in GetOrderedLeaderboardRewards order. It
    /// is indexed by PlayerRank - 1 to find the player's tier.
    /// </summary>
    List<LeaderboardEventReward> orderedRewards = new List<LeaderboardEventReward>();
    /// <summary>
    /// A 1-based tier index. A value of 0 or less means no tier is highlighted.
    /// </summary>
    int playerRank = -1;
    bool isStarted = false;
    LeaderboardEventRewardItemTO[] rewardInfo;

    /// <summary>
    /// Clears the previous state before rebuilding. It does not populate the table itself; the new
    /// lists take effect the next time the table is populated.
    /// </summary>
    public void Setup(LeaderboardEventReward[] rewards , UnityAsset customScoreIcon)
    {
        rewardsInSections.Clear();
        sections.Clear();
        orderedRewards.Clear();
        scoreIcon = customScoreIcon;

        if (rewards != null)
        {
            orderedRewards.AddRange(rewards.GetOrderedLeaderboardRewards(null));
            for (int i = 0; i < rewards.Length; i++)
            {
                // Rewards without ids get no section, so a section index can differ from the same
                // reward's index in rewards or in orderedRewards.
                if (rewards[i].eventRewardIds != null && rewards[i].eventRewardIds.Length > 0)
                {
                    sections.Add(rewards[i]);
                    List<string> rewardIds = new List<string>();
                    for (int j = 0; j < rewards[i].eventRewardIds.Length; j++)
                    {
                        rewardIds.Add(rewards[i].eventRewardIds[j]);
                    }
                    rewardsInSections.Add(rewardIds);
                }
            }
        }
    }

    public int PlayerRank
    {
        get
        {
            return playerRank;
        }

        set
        {
            playerRank = value;

            if (Table != null && Table.GridPanel != null)
            {
                Table.Refresh(true);
            }
        }
    }

    public void SetPlayerPosition(int position)
    {
        if (PositionPanel != null)
        {
            PositionPanel.SetPosition(position);
        }
    }

    public void RequestLeaderboardRewards(LeaderboardEvent leaderboardEvent)
    {
        GetLeaderboardEventRewardDataCommand getrewardCommnad = new GetLeaderboardEventRewardDataCommand
        {
            LeaderboardEventId = leaderboardEvent.id
        };

        getrewardCommnad.Execute(OnLeaderboardRewardsResponse, null);
    }

    /// <summary>
    /// Nothing is requested before the points event has started at the given time stamp.
    /// </summary>
    public void RequestPointEventLeaderboardRewards(PointsEvent pointEvent , long timeStamp)
    {
        if (pointEvent.IsStarted(timeStamp))
        {
            GetLeaderboardEventRewardDataCommand getrewardCommnad = new GetLeaderboardEventRewardDataCommand
            {
                PointsEventId   = pointEvent.id,
            };

            getrewardCommnad.Execute(OnLeaderboardRewardsResponse, null);
        }
    }

    protected void OnLeaderboardRewardsResponse(WolfServiceResp resp)
    {
        if(resp.leaderboardEventRewards != null && resp.leaderboardEventRewards.rewardGroups != null)
        {
            RewardDataUpdated(resp.leaderboardEventRewards.rewardGroups);
        }
    }

    public void RewardDataUpdated(LeaderboardEventRewardItemTO[] _rewardInfo)
    {
        // Stored so that section headers built later by PopulateSectionHandle can use it.
        rewardInfo = _rewardInfo;

        if (Table != null && Table.VisibleCells != null)
        {
            for (int i = 0; i < Table.VisibleCells.Count; i++)
            {
                GameObject section = Table.VisibleCells[i];
                if (section != null)
                {
                    LeaderboardEventAwardSectionCell sectionCell = section.GetComponent<LeaderboardEventAwardSectionCell>();
                    if (sectionCell != null)
                    {
                        LeaderboardEventRewardItemTO rewardItem = GetRewardItemForLeaderboardEventReward(sectionCell.reward, _rewardInfo);
                        if (rewardItem != null)
                        {
                            sectionCell.SetScore(scoreIcon, (int)rewardItem.maxRankScore);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the first entry whose rewardTO has the same minRank and maxRank as the reward.
    /// Returns null when there is no such entry or when either input is null.
    /// </summary>
    public static LeaderboardEventRewardItemTO GetRewardItemForLeaderboardEventReward(LeaderboardEventReward eventReward , LeaderboardEventRewardItemTO[] _rewardInfo)
    {
        if(_rewardInfo != null && eventReward != null)
        {
            for(int i = 0 ; i < _rewardInfo.Length ; i++)
            {
                if(_rewardInfo[i] != null && _rewardInfo[i].rewardTO != null && _rewardInfo[i].rewardTO.minRank == eventReward.minRank && _rewardInfo[i].rewardTO.maxRank == eventReward.maxRank)
                {
                    return _rewardInfo[i];
                }
            }
        }
        return null;
    }

    void Awake()
    {
        if (Table == null)
        {
            Table = GetComponent<SAPooledUITable>();
        }
    }

    void Start()
    {
        // Start populates only when the object is active, and OnEnable handles later activations.
        // Unity calls OnEnable before Start, so the isStarted flag keeps that first enable from
        // populating ahead of Start.
        if(gameObject.activeInHierarchy)
        {
            Populate();
        }
        isStarted = true;
    }

    void OnEnable()
    {
        if(isStarted)
        {
            Populate();
        }
    }

    void Populate()
    {
        if (Table != null)
        {
            Table.PopulateSections(rewardsInSections, PopulateSectionHandle, PopulateSectionRowHandle);
        }
    }

    /// <summary>
    /// Example: with orderedRewards ranges 1, 2–5 and 6–10 and a PlayerRank of 2, every row in the
    /// section whose reward is the 2–5 range is highlighted.
    /// </summary>
    GameObject PopulateSectionRowHandle(SAPooledUITable table, string data, int sectionIndex, int cellIndex)
    {
        LeaderboardEventRewardItem rewardItem = table.GetPooledInstance(ItemPrefab);
        // The highlight marks the section of the player's tier, the playerRank-th (1-based) of the
        // rewards in the order GetOrderedLeaderboardRewards gives them.
        rewardItem.Setup(data, Table.width , playerRank > 0 && playerRank <= orderedRewards.Count && orderedRewards[playerRank - 1] == sections[sectionIndex]);
        return rewardItem.gameObject;
    }

    GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        LeaderboardEventAwardSectionCell section = table.GetPooledInstance(SectionPrefab);
        section.Setup(sections[sectionIndex], Table.width);
        LeaderboardEventRewardItemTO rewardItem = GetRewardItemForLeaderboardEventReward(sections[sectionIndex], rewardInfo);
        if(rewardItem != null)
        {
            // The header receives maxRankScore cast to int.
            section.SetScore(scoreIcon, (int)rewardItem.maxRankScore);
        }
        return section.gameObject;
    }
}
