/*
 * Members tab of the points event dialog: it fills the position panel, hands the event to the
 * alliance member leaderboard loader, and refreshes the panel on each Refresh.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

public class PointsEventMembersTab : PointsEventDialogTab
{
    [SerializeField]
    private PointsEventMemberLeaderbordLoader leaderboardLoader;

    [SerializeField]
    private PointsEventPositionPanel positionPanel;

    public override void Populate(PointsEventDialog dialog, PointsEvent eventData, long timeStamp)
    {
        base.Populate(dialog, eventData, timeStamp);

        if (positionPanel != null)
        {
            positionPanel.Populate(eventData, timeStamp);
        }
        
        if (leaderboardLoader != null)
        {
            // Passes the tab's pointsEvent field rather than the eventData argument.
            leaderboardLoader.SetPointsEvent(pointsEvent);
        }
    }

    public override void Refresh(PointsEvent eventData, long timeStamp)
    {
        base.Refresh(eventData, timeStamp);

        if (positionPanel != null)
        {
            positionPanel.Refresh(pointsEvent, timeStamp);
        }
    }
}
