/*
 * Fills a fixed row of reward slots from the reward ids of a leaderboard event reward, looking
 * each id up in shared config. A slot shows a reward only when its index has an id that resolves
 * to an event reward with a non-null reward. Every other slot is hidden.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class LeaderboardEventRewardsTooltip : Tooltip
{
    [SerializeField] private ResourceAmountSymbol[] resources;

    public void Setup(LeaderboardEventReward _leaderboardEventReward)
    {
        if(resources != null)
        {
            int lastValidIndex = 0;

            for (var i = 0;i < resources.Length;i++)
            {               
                var shouldShow = _leaderboardEventReward != null
                    && _leaderboardEventReward.eventRewardIds != null
                    && i < _leaderboardEventReward.eventRewardIds.Length;

                EventReward eventReward = null;
                if(shouldShow)
                {
                    eventReward = Config.Shared.GetEventRewardById(_leaderboardEventReward.eventRewardIds[i]);
                }

                shouldShow = eventReward != null && eventReward.reward != null;

                if (shouldShow)
                {
                    lastValidIndex = i;
                    resources[i].SetReward(eventReward.reward, true);
                }
                else if (resources[lastValidIndex] != null)
                {
                    // A slot without a reward is moved onto the last slot that showed one, then
                    // hidden. For example, with two resolvable ids and four slots, slots 2 and 3
                    // take slot 1's position. If no slot shows a reward, lastValidIndex stays 0,
                    // so each hidden slot takes slot 0's position.
                    var offsetPos = resources[lastValidIndex].transform.localPosition;
                    resources[i].transform.localPosition = offsetPos;
                    resources[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
