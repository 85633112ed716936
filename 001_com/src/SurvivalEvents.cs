/*
 * Tracks survival-event streaks per event id: the current streak, the best streak and the titans
 * already used, kept in a dictionary that is loaded from and written back to the player's
 * profileExtra. Read methods look entries up without creating them and return zero or empty values
 * when one is missing, while the mutators create an entry on first use. Reward amounts come from
 * the survival battle config, chosen by castle level and streak position.
 */
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.liveconfig;

public class SurvivalEvents : PlayerComponent
{
	/// <summary>
	/// One entry per event id. Loading overwrites entries with the same id, so the last duplicate
	/// in the TO wins, and it does not remove entries already in the map.
	/// </summary>
	private Dictionary<string, SurvivalEventTO> eventMap = new Dictionary<string, SurvivalEventTO>();
	public event System.Action<PointsEvent, long> OnChange;

	public override void PopulateFromTO(PlayerTO to)
	{
		if (to.profileExtra.survivalEvents != null)
		{
			foreach (SurvivalEventTO info in to.profileExtra.survivalEvents)
			{
				eventMap[info.eventId] = info;
			}
		}
	}

	public override void PopulateToTO(PlayerTO to)
	{
		if (to.profileExtra != null)
		{
			// Writes every entry in the map, but only when profileExtra exists.
			to.profileExtra.survivalEvents = eventMap.Values.ToArray();
		}
	}

	public void SetSurvivalEventInfo(SurvivalEventTO info)
	{
		eventMap[info.eventId] = info;
	}

	public SurvivalEventTO GetSurvivalEventInfo(string eventId, bool allowCreate)
	{
		// A null or empty id returns null even when allowCreate is true.
		if (string.IsNullOrEmpty(eventId))
		{
			return null;
		}

		SurvivalEventTO info;
		// A new entry starts at streak 0 and best 0, with an empty titan list, and is added to the
		// map so later calls return the same object.
		if (!eventMap.TryGetValue(eventId, out info) && allowCreate)
		{
			info = new SurvivalEventTO();
			info.eventId = eventId;
			info.streak = 0;
			info.bestStreak = 0;
			info.usedTitanIds = new string[0];
			eventMap.Add(eventId, info);
		}

		return info;
	}

	public void IncrementStreak(string eventId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, true);

		// Best streak follows the current one. Example: streak 3 with best 3 becomes streak 4 with
		// best 4 after a win.
		survivalEventInfo.streak++;

		if (survivalEventInfo.streak > survivalEventInfo.bestStreak)
		{
			survivalEventInfo.bestStreak = survivalEventInfo.streak;
		}
	}

	public void EndStreak(string eventId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, true);
		// Resets only the current streak and the used titans; bestStreak is kept.
		survivalEventInfo.streak = 0;
		survivalEventInfo.usedTitanIds = new string[0];
	}

	public int GetCurrentStreak(string eventId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, false);
		return survivalEventInfo == null ? 0 : survivalEventInfo.streak;
	}

	public int GetBestStreak(string eventId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, false);
		return survivalEventInfo == null ? 0 : survivalEventInfo.bestStreak;
	}

	public string[] GetUsedTitans(string eventId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, false);
		// Never returns null; a missing entry or a missing list gives an empty array.
		return survivalEventInfo == null || survivalEventInfo.usedTitanIds == null ? new string[0] : survivalEventInfo.usedTitanIds;
	}

	public void SetTitanUsed(string eventId, string titanId)
	{
		SurvivalEventTO survivalEventInfo = GetSurvivalEventInfo(eventId, true);

		if (survivalEventInfo.usedTitanIds == null)
		{
			survivalEventInfo.usedTitanIds = new string[] { titanId };
		}
		else
		{
			// No duplicate check, so the same titan id can be added more than once.
			ArrayUtils.AddToArray(ref survivalEventInfo.usedTitanIds, titanId);
		}
	}

	public Dictionary<string, WarContestStage.TitanUsedData> GetUsedTitansDict(string survivalEventId)
	{
		string[] usedTitans = GetUsedTitans(survivalEventId);
		Dictionary<string, WarContestStage.TitanUsedData> result = new Dictionary<string, WarContestStage.TitanUsedData>();
		foreach (var titan in usedTitans)
		{
			// Every used titan is marked as won. Dictionary.Add throws on a repeated key, so a
			// titan id stored twice makes this call throw.
			result.Add(titan, new WarContestStage.TitanUsedData() { TitanId = titan, Won = true });
		}

		return result;
	}

	/// <summary>
	/// Gets the reward for winning during the current streak.
	/// </summary>
	/// <returns>The next reward amount.</returns>
	/// <param name="eventId">Event identifier.</param>
	public int GetNextRewardAmount(string eventId)
	{
		// The current streak is passed as the zero-based fight index, so a streak of 0 prices the
		// first fight.
		return GetRewardAmount(eventId, GetCurrentStreak(eventId));
	}

	/// <summary>
	/// Gets the reward for winning during a given streak.
	/// </summary>
	/// <returns>The reward amount.</returns>
	/// <param name="eventId">Event identifier.</param>
	/// <param name="streak">The place in the streak we are against, 
	/// i.e. if this is the 4th fight in the event, streak should be 3.</param>
	public int GetRewardAmount(string eventId, int streak)
	{
		int playerCastleLevel = Profile.CastleLevel;
		// With no config for this castle level and streak the reward is 0.
		PVPBattleConfig config = ConfigUtils.FindSurvivalBattleConfig(playerCastleLevel, streak);
		if(config != null)
		{
			return config.attackerWinEventPoints;
		}

		return 0;
	}

	public IEnumerable<Resource> ExtractWinResourcesForEvents(ResourceFromEventTO[] resourceFromEvent)
	{
		// Lazy iterator: a null array yields nothing, and resources are produced in array order,
		// event by event.
		if (resourceFromEvent != null)
		{
			foreach (ResourceFromEventTO resourcesList in resourceFromEvent)
			{
				foreach (Resource res in resourcesList.resources)
				{
					yield return res;
				}
			}
		}
	}

	public bool IsEventStillRunningAtTime(string eventId, ulong timestamp)
	{
		PointsEvent pointsEvent = Config.LiveConfig.GetPointsEventById(eventId);

		if (pointsEvent == null)
		{
			return false;
		}

		// Unknown events count as not running; the end time itself counts as ended.
		return  timestamp < pointsEvent.eventEndTime;
	}
}
