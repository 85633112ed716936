/*
 * Holds a run of consecutive 0-based ranks that share one reward list; MaxCount is the inclusive
 * span, so 2..4 gives 3.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class RewardBucket<Item>
{
    public int MinRank;
    public int MaxRank;
    public List<BaseReward> Rewards = new List<BaseReward>();
    public List<Item> Items = new List<Item>();

    public int MaxCount
    {
        get
        {
            return MaxRank + 1 - MinRank;
        }
    }
}
