/*
 * Holds the amount symbol of one HUD balance entry and opens the related event screen. When the
 * pointsEvents flag is on it opens the points event dialog; otherwise it opens the event tied to
 * the configured resource-drop stat.
 */
using UnityEngine;

public class ResourceDropBalance : MonoBehaviour
{
    [SerializeField]
    private ResourceAmountSymbol resourceAmountSymbol = null;

    public ResourceAmountSymbol GetResourceAmountSymbol()
    {
        return resourceAmountSymbol;
    }

    public void ShowTutorialSlide()
    {
        if (FeatureFlags.CheckFlag("pointsEvents"))
        {
            PointsEventDialog.Show();
        }
        else
        {
            // Old system.
            LaunchResourceDropLeaderboardEvent();
        }
    }

    /// <summary>
    /// A leaderboard event for the stat takes precedence over a points event. When neither exists,
    /// or the stat id is unset, it only logs and opens nothing.
    /// </summary>
    private void LaunchResourceDropLeaderboardEvent()
    {
        if (!string.IsNullOrEmpty(Config.Globals.statForResourceDrop_id))
        {
            com.torvinex.wolf.liveconfig.LeaderboardEvent leaderboardEvent = Config.LiveHandle.GetLeaderboardEventForStat(Config.Globals.statForResourceDrop_id);
            com.torvinex.wolf.liveconfig.PointsEvent pointsEvent = Config.LiveHandle.GetPointsEventForStat(Config.Globals.statForResourceDrop_id);

            if (leaderboardEvent != null)
            {
                HonorLeaderboard.Show(leaderboardEvent.id);
            }
            else if (pointsEvent != null)
            {
                PointsEventDialog.ShowEvent(pointsEvent);
            }
            else
            {
                Logger.InfoCh("config", "Can't find leaderboard event for stat " + Config.Globals.statForResourceDrop_id);
            }
            
        }
        else
        {
            Logger.InfoCh("config", "Config.Globals.statForResourceDrop_id not set");
        }
        
    }

}
