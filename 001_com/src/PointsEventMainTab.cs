/*
 * Main tab of the points event dialog: it shows either the kingdom or the personal leaderboard
 * loader for the event, fills the player's position panel, and refreshes that panel on each
 * Refresh.
 */
using com.torvinex.wolf.liveconfig;
using UnityEngine;
using Wolf;

public class PointsEventMainTab : PointsEventDialogTab
{
    [SerializeField]
    private PersonalPointsEventLeaderboardLoader personalLeaderboard;

    [SerializeField]
    private KingdomPointsEventLeaderboardLoader kingdomLeaderboard;

    [SerializeField]
    private PointsEventPositionPanel positionPanel;

    public override void Populate(PointsEventDialog dialog, PointsEvent pointsEvent, long timeStamp)
    {
        base.Populate(dialog, pointsEvent, timeStamp);

        // Both loaders start hidden; at most one is turned back on below, and neither when the
        // event has no leaderboard.
        GameObjectUtils.SetAllActive(false, personalLeaderboard, kingdomLeaderboard);

        if (pointsEvent.hasLeaderboard)
        {
            if (pointsEvent.eventType == LeaderboardEventType.Kingdom)
            {
                if (kingdomLeaderboard != null)
                {
                    // SetPointsEvent populates at once only when the loader is active in the
                    // hierarchy, and here it runs before SetActive(true).
                    kingdomLeaderboard.SetPointsEvent(pointsEvent);
                    kingdomLeaderboard.gameObject.SetActive(true);
                }
            }
            else if (personalLeaderboard != null)
            {
                personalLeaderboard.SetPointsEvent(pointsEvent);
                personalLeaderboard.gameObject.SetActive(true);
            }
        }

        if (positionPanel != null)
        {
            positionPanel.Populate(pointsEvent, timeStamp);
        }
    }
    
    // Override the event that occurs every second, to refresh the group and member leaderboard's rows given the player's score may have just changed
    public override void Refresh(PointsEvent eventData, long timeStamp)
    {
        base.Refresh(eventData, timeStamp);

        if (positionPanel != null)
        {
            // Passes the tab's stored pointsEvent, not the eventData argument.
            positionPanel.Refresh(pointsEvent, timeStamp);
        }
    }
}
