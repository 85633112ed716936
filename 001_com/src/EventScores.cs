/*
 * Keeps the player's score for each points event, keyed by event id, and reports every change
 * through OnChange. Scores come in from server transfer objects, single change messages and local
 * stat updates, and go back out as an array. A local stat update reaches every points event
 * returned for that stat at the given time, so one call can change several entries. Each mutation
 * calls OnChange with the points event and the new score, but only when a handler is attached.
 */
using System;
using System.Collections.Generic;
using YG = com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using System.Linq;
using com.torvinex.wolf.model;
using com.torvinex.wolf.liveconfig;
using LC=com.torvinex.wolf.liveconfig;

public class EventScores
{

  /// <summary>
  /// Note the arguments may be null if the score map has been cleared.
  /// </summary>
  public event Action<LC.PointsEvent, long> OnChange;

  /// <summary>
  /// Gross to iterate small in small scale.
  /// But PointsEvent could be any event - a quest, trial, event, etc.
  /// We need to be able to get at it directly rather than iterate - 
  /// </summary>
  private Dictionary<String, YG.EventScoreTO> scoreMap = new Dictionary<string, YG.EventScoreTO>();

  public EventScores()
  {
  }

  public void PopulateFromTO(YG.EventScoreTO[] to)
  {
    // Entries are overwritten by event id and the map is not cleared first, so ids missing from to
    // keep their earlier scores.
    foreach (var score in to)
    {
      scoreMap[score.eventId] = score;
      if (OnChange != null)
      {
        // The points event is looked up only when a handler exists, so populating with no
        // listeners does no config lookups.
        var pe = Config.LiveConfig.GetPointsEventById(score.eventId);
        OnChange(pe, score.score);
      }
    }
  }

  public void PopulateToTO(ref YG.EventScoreTO[] to)
  {
    // The ref argument is replaced with a new array of the map's values, in dictionary enumeration
    // order.
    to = scoreMap.Values.ToArray();
  }

  public void ApplyChangeTO(EventScoreChangeTO to)
  {
    var score = to.eventScore;
    // The stat id is validated before the map is written.
    PlayerStats.ValidateStatId(score.eventStatId);
    scoreMap[score.eventId] = score;
    if (OnChange != null)
    {
      var pe = Config.LiveConfig.GetPointsEventById(score.eventId);
      OnChange(pe, score.score);
    }
  }

  public long GetScore(PointsEvent pointsEvent)
  {
    var statId = pointsEvent.statId;
    PlayerStats.ValidateStatId(statId);
    YG.EventScoreTO score;
    // An event with no stored entry reads as 0, so unscored and zero-scored events look the same.
    if (scoreMap.TryGetValue(pointsEvent.id, out score))
    {
      return score.score;
    }
    return 0;
  }

  public void AddScore(string statId, Int64 timeStamp, int value = 1)
  {
    PlayerStats.ValidateStatId(statId);

    // Example: if two events track this stat at this time, with scores 3 and absent, value 2 gives
    // 5 and 2, and OnChange fires twice.
    var events = PointsEventExtension.GetAllEventsForStat(statId, timeStamp);

    foreach (var pe in events)
    {
      YG.EventScoreTO existing;
      if (scoreMap.TryGetValue(pe.id, out existing))
      {
        // The stored object is changed in place, so no map write is needed.
        existing.score += value;
      }
      else
      {
        // A new entry starts at value with rank -1.
        existing = new YG.EventScoreTO() {
          eventId = pe.id,
          eventStatId = statId,
          score = value,
          rank = -1,
        };
        scoreMap.Add(pe.id, existing);
      }

      if (OnChange != null)
      {
        OnChange(pe, existing.score);
      }
    }
  }

  public void SetScoreForEvent(PointsEvent pointsEvent, int value)
  {
    PlayerStats.ValidateStatId(pointsEvent.statId);
    YG.EventScoreTO existing;

    if (scoreMap.TryGetValue(pointsEvent.id, out existing))
    {
      existing.score = value;
    }
    else
    {
      existing = new YG.EventScoreTO() {
        eventId = pointsEvent.id,
        eventStatId = pointsEvent.statId,
        score = value,
        rank = -1,
      };
      scoreMap.Add(pointsEvent.id, existing);
    }

    if (OnChange != null)
    {
      // Receives value directly, which equals the stored score in both branches.
      OnChange(pointsEvent, value);
    }
  }

  public void SetScore(string statId, Int64 timeStamp, int value)
  {
    PlayerStats.ValidateStatId(statId);
    var events = PointsEventExtension.GetAllEventsForStat(statId, timeStamp);

    foreach (var pe in events)
    {
      YG.EventScoreTO existing;
      if (scoreMap.TryGetValue(pe.id, out existing))
      {
        // Overwrites instead of adding, unlike AddScore.
        existing.score = value;
      }
      else
      {
        existing = new YG.EventScoreTO() {
          eventId = pe.id,
          eventStatId = statId,
          score = value,
          rank = -1,
        };
        scoreMap.Add(pe.id, existing);
      }

      if (OnChange != null)
      {
        OnChange(pe, existing.score);
      }
    }
  }

  /// <summary>
  /// Clear all the kingdom scores to zero.
  /// </summary>
  public void ClearKingdomScores()
  {
    // Only fields of stored values change, not the key set, so enumerating while zeroing is
    // allowed; ids the live config does not return are skipped.
    foreach (var kvp in scoreMap)
    {
      var pe = Config.LiveConfig.GetPointsEventById(kvp.Key);
      if (pe != null
          && pe.eventType == LeaderboardEventType.Kingdom)
      {
        var score = kvp.Value;
        score.score = 0;

        if (OnChange != null)
        {
          OnChange(pe, 0);
        }
      }
    }
  }

}
