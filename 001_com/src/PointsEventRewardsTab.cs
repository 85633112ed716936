/*
 * Rewards tab of the points event dialog. Populate fills the position panel, gives the reward
 * loader the leaderboard reward list and the score icon, and then has the loader request the
 * event's leaderboard rewards. Refresh passes on to the base tab and then to the position panel.
 */
using UnityEngine;

public class PointsEventRewardsTab : PointsEventDialogTab
{
    [SerializeField] LeaderboardEventRewardLoader rewardLoader;
    [SerializeField] PointsEventPositionPanel positionPanel;

    public override void Populate(PointsEventDialog dialog, com.torvinex.wolf.liveconfig.PointsEvent pointsEvent, long timeStamp)
    {
        base.Populate(dialog, pointsEvent, timeStamp);

        if(positionPanel != null)
        {
            positionPanel.Populate(pointsEvent, timeStamp);
        }

        if(rewardLoader != null)
        {
            rewardLoader.Setup(pointsEvent.leaderboardRewards, PointsEventExtension.GetScoreIcon(pointsEvent));
            rewardLoader.RequestPointEventLeaderboardRewards(pointsEvent, timeStamp);
        }
    }

    public override void Refresh(com.torvinex.wolf.liveconfig.PointsEvent eventData, long timeStamp)
    {
        base.Refresh(eventData, timeStamp);
        if(positionPanel != null)
        {
            positionPanel.Refresh(pointsEvent, timeStamp);
        }

    }
}
