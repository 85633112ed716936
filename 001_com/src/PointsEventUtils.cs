/*
 * Decides which points events are shown and in which phase, and reads battle details from world
 * setups. The visibility filter checks, in order, that the event exists, that it has a totaliser
 * or leaderboard, its live status, an optional drop requirement for personal events, an optional
 * show requirement, and finally a time window taken from the server clock. Time windows are
 * half-open: the start time counts as inside and the end time as outside. The battle helpers treat
 * PVP and replay setups alike, reading replay values from the stored result.
 */
using System.Collections.Generic;
using System.Linq;

public static class PointsEventUtils
{
    public enum EventStates
    {
        Inactive,
        PreActive,
        Active,
        PostActive
    }

    /// <summary>
    /// Outside the visible window the state is Inactive; inside it, the event window splits it into
    /// PreActive, Active and PostActive. With a visible window of 0–100 and an event window of
    /// 20–80, timestamps 10, 50, 80 and 100 give PreActive, Active, PostActive and Inactive.
    /// </summary>
    public static EventStates GetPointsEventState(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent, ulong timeStamp)
    {
        if(timeStamp >= pointsEvent.visibleStartTime && timeStamp < pointsEvent.visibleEndTime)
        {
            if(timeStamp >= pointsEvent.eventStartTime && timeStamp < pointsEvent.eventEndTime)
                return EventStates.Active;
            else if(timeStamp < pointsEvent.eventStartTime)
                return EventStates.PreActive;
            else if(timeStamp >= pointsEvent.eventEndTime)
                return EventStates.PostActive;
        }
        return EventStates.Inactive;
    }

    public static List<com.torvinex.wolf.liveconfig.PointsEvent> GetPointsEventsToShow()
    {
        // Uses the shared config and accepts any event inside its visible window, whether or not
        // it is running.
        return GetPointsEventsToShow(Config.Shared, false);
    }

    public static List<com.torvinex.wolf.liveconfig.PointsEvent> GetPointsEventsToShow(com.torvinex.wolf.config.GameConfig gameConfig, bool mustBeRunning, bool debugMode = false)
    {
        // Filters every event in the live config into a new list, so callers can change the list
        // without touching the config.
        return Config.LiveConfig.pointsEvents.Where(bundle => ShouldPointsEventBeDisplayed(bundle, gameConfig, mustBeRunning, debugMode)).ToList();
    }

    public static bool ShouldPointsEventBeDisplayed(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent, com.torvinex.wolf.config.GameConfig gameConfig, bool mustBeRunning, bool debugMode = false)
    {
        if(pointsEvent == null) return false;
        if(pointsEvent.hasTotaliser == false && pointsEvent.hasLeaderboard == false) return false;
        
        // Staging events pass only in debug mode; any status other than Staging or Live is
        // rejected.
        if(pointsEvent.liveStatus == com.torvinex.wolf.liveconfig.LiveStatus.Staging)
        {
            if(!debugMode)
                return false;
        }
        else if(pointsEvent.liveStatus != com.torvinex.wolf.liveconfig.LiveStatus.Live)
            return false;

        // Personal events with a resource drop are hidden when their drop requirement evaluates
        // false.
        if(pointsEvent.eventType == com.torvinex.wolf.liveconfig.LeaderboardEventType.Personal && pointsEvent.hasResourceDrop && !string.IsNullOrEmpty(pointsEvent.dropRequirement))
        {
            com.torvinex.wolf.config.RequirementTemplate requirementTemplate = Config.Shared.GetRequirementById(pointsEvent.dropRequirement);
            // A requirement id with no matching template does not hide the event.
            if(requirementTemplate != null)
            {
                bool localCanDrop = Requirements.Eval(requirementTemplate);
                if(!localCanDrop)
                    return false;
            }
        }

        if(!string.IsNullOrEmpty(pointsEvent.showRequirements))
        {
            com.torvinex.wolf.config.RequirementTemplate requirementTemplate = Config.Shared.GetRequirementById(pointsEvent.showRequirements);
            if(requirementTemplate != null)
            {
                bool localMustBeSeen = Requirements.Eval(requirementTemplate);
                if(!localMustBeSeen)
                    return false;
            }
        }

        bool allowBasedOnTimestamp = true;

        // mustBeRunning narrows the allowed window from the visible span to the event span.
        if(mustBeRunning)
            allowBasedOnTimestamp = IsEventRunning(pointsEvent);
        else
            allowBasedOnTimestamp = IsEventVisible(pointsEvent);

        return allowBasedOnTimestamp;
    }

    public static bool IsEventRunning(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent)
    {
        if(pointsEvent != null)
        {
            ulong timeStamp = GetTimestamp();
            return (timeStamp >= pointsEvent.eventStartTime && timeStamp < pointsEvent.eventEndTime);
        }
        return false;
    }

    public static bool IsEventVisible(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent)
    {
        if(pointsEvent != null)
        {
            ulong timeStamp = GetTimestamp();
            return (timeStamp >= pointsEvent.visibleStartTime && timeStamp < pointsEvent.visibleEndTime);
        }
        return false;
    }

    static ulong GetTimestamp()
    {
        // Server time in milliseconds, cast so it compares directly with the ulong event times.
        return (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
    }

    public static bool GetBattleTypeFromSetup(WorldSetup worldSetup, out com.torvinex.wolf.config.BattleType battleType, out string eventId)
    {
        // The defaults are set first so the out values are defined when false is returned for
        // other setup types.
        battleType = com.torvinex.wolf.config.BattleType.BTUnknown;
        eventId = null;

        if(worldSetup is PVPWorldSetup)
        {
            PVPWorldSetup pvpWorldSetup = (PVPWorldSetup)worldSetup;
            battleType = pvpWorldSetup.GetBattleType();
            eventId = pvpWorldSetup.survivalEventId;
            return true;
        }
        else if(worldSetup is ReplayWorldSetup)
        {
            ReplayWorldSetup replayWorldSetup = (ReplayWorldSetup)worldSetup;
            battleType = replayWorldSetup.GetBattleType();
            // Replay setups read the event id from their stored result.
            eventId = replayWorldSetup.resultTo.survivalEventId;
            return true;
        }

        return false;
    }
    
    public static string GetBattleIdFromSetup(WorldSetup worldSetup)
    {
        if(worldSetup is PVPWorldSetup)
        {
            PVPWorldSetup pvpWorldSetup = (PVPWorldSetup)worldSetup;
            return pvpWorldSetup.battleId;
        }
        else if(worldSetup is ReplayWorldSetup)
        {
            ReplayWorldSetup replayWorldSetup = (ReplayWorldSetup)worldSetup;
            return replayWorldSetup.resultTo.battleId;
        }

        return null;
    }

    public static Sound.Music GetBattleMusic(WorldSetup worldSetup, Sound.Music defaultMusic)
    {
        if(worldSetup is PVPWorldSetup)
        {
            PVPWorldSetup pvpWorldSetup = (PVPWorldSetup)worldSetup;
            // Only survival contests change the music: extreme mode picks BattleExtreme and
            // otherwise BattleSurvival, while every other case falls through to defaultMusic.
            if(pvpWorldSetup.GetBattleType() == com.torvinex.wolf.config.BattleType.BTSurvivalContest)
            {
                if(pvpWorldSetup.IsSurvivalExtremeMode())
                    return Sound.Music.BattleExtreme;
                else
                    return Sound.Music.BattleSurvival;
            }
        }
        else if(worldSetup is ReplayWorldSetup)
        {
            ReplayWorldSetup replayWorldSetup = (ReplayWorldSetup)worldSetup;
            if(replayWorldSetup.GetBattleType() == com.torvinex.wolf.config.BattleType.BTSurvivalContest)
            {
                if(replayWorldSetup.IsSurvivalExtremeMode())
                    return Sound.Music.BattleExtreme;
                else
                    return Sound.Music.BattleSurvival;
            }
        }

        return defaultMusic;
    }
}
