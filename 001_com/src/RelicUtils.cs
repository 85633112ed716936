/*
 * Static relic and titan helpers. One group resolves relic config from an alliance or player,
 * lists relics in sort order or grouped by type, and tells whether a profile's alliance holds or
 * is bidding for a relic. A second group classifies a RelicWarStateTO as bidding, war or cooldown
 * from server time, donation times, league and holder. A third resolves the contest type and,
 * where a titan may be used only once, swaps the chosen titan for an unused allowed one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using Wolf;
using com.torvinex.wolf.model;

public abstract class RelicUtils
{
	protected RelicUtils()
	{
	}

	public static RelicData GetActiveRelic(Alliance alliance)
	{
		if (alliance != null)
		{
			string relicId = alliance.Info.RelicId;
			if (!string.IsNullOrEmpty(relicId))
			{
				return Config.Shared.GetRelicById(relicId);
			}
		}

		return null;
	}

	/// <summary>
	/// Prefers the loaded Alliance and falls back to the relicId on AllianceTO only when Alliance
	/// is null. Returns null when the player, both alliance forms or the relic are missing.
	/// </summary>
	public static RelicTypeData GetActiveRelicType(WorldPlayerInfo worldPlayerInfo)
	{
		RelicTypeData relicType = null;
		if (worldPlayerInfo != null)
		{
			if (worldPlayerInfo.Alliance != null)
			{
				RelicData relicData = GetActiveRelic(worldPlayerInfo.Alliance);
				if (relicData != null)
				{
					relicType = relicData.relicType;
				}
			}
			else if ((worldPlayerInfo.AllianceTO != null) && !string.IsNullOrEmpty(worldPlayerInfo.AllianceTO.relicId))
			{
				RelicData relicData = Config.Shared.GetRelicById(worldPlayerInfo.AllianceTO.relicId);
				if (relicData != null)
				{
					relicType = relicData.relicType;
				}
			}
		}

		return relicType;
	}

	public static RelicTypeData GetActiveRelicType(Alliance alliance)
	{
		RelicData activeRelic = GetActiveRelic(alliance);

		return activeRelic == null ? null : activeRelic.relicType;
	}

	/// <summary>
	/// Sorts a copy of the configured relics by GetRelicSort, so Config.Shared.relics itself keeps
	/// its order.
	/// </summary>
	public static List<RelicData> AllRelics()
	{
		var result = Config.Shared.relics.ToList();
		if (result != null)
		{
			result.Sort((a, b) => 
				{
					return GetRelicSort(a).CompareTo(GetRelicSort(b));
				});
		}

		return result;
	}

	/// <summary>
	/// Buckets relics by relicType_id, sorts each bucket by sortOrder, then orders the buckets by
	/// the relic type sortOrder of their first entry. For example, type A (order 2) with relics 5
	/// and 3, plus type B (order 1) with relic 7, gives [[7], [3, 5]].
	/// </summary>
	public static List<List<RelicData>> AllRelicsGroupedByType()
	{
		//group by type
		Dictionary<string, List<RelicData>> relicTypes = new Dictionary<string, List<RelicData>>();

		for (int i = 0, iMax = Config.Shared.relics.Length; i < iMax; i++)
		{
			RelicData relic = Config.Shared.relics[i];

			List<RelicData> matchingRelics = null;

			if (relicTypes.ContainsKey (relic.relicType_id))
			{
				matchingRelics = relicTypes [relic.relicType_id];
			}
			else
			{
				matchingRelics = new List<RelicData>();
				relicTypes.Add (relic.relicType_id, matchingRelics);
			}

			matchingRelics.Add (relic);
		}

		//populate result from the temporary dictionary
		List<List<RelicData>> result = new List<List<RelicData>>();
		foreach (var kvp in relicTypes)
		{
			List<RelicData> currentList = kvp.Value;
			currentList.Sort( (a,b) => {
				return a.sortOrder.CompareTo(b.sortOrder);
			});

			if (currentList.Count > 0)
			{
				result.Add(currentList);
			}
		}

		//last sort the result by the relic type sort order
		result.Sort ( (a,b) => {
			return a[0].relicType.sortOrder.CompareTo(b[0].relicType.sortOrder);
		});

		return result;
	}

	public static void OpenRelicsDialog()
	{
		RelicsDialog.Show();
	}

	/// <summary>
	/// Here &amp; binds before |, so the key is (sortOrder &lt;&lt; 12 masked to bits 12–23) OR
	/// (sortOrder masked to bits 0–11). For sortOrder 5 that is 20480 | 5 = 20485, and for values 0
	/// to 4095 the key rises with sortOrder.
	/// </summary>
	public static int GetRelicSort(RelicData relicData)
	{
		return ((int)relicData.sortOrder << 12) &  0xFFF000  |   (int)relicData.sortOrder & 0xFFF;
	}

	/// <summary>
	/// Only PVP and replay setups carry a contest type; any other setup, null included, gives War.
	/// </summary>
	public static ContestType GetContestTypeFromBattleSetup(WorldSetup setup)
	{
		if (setup is PVPWorldSetup)
		{
			PVPWorldSetup pvpSetup = (PVPWorldSetup)setup;
			return pvpSetup.ContestType;
		}
		else if (setup is ReplayWorldSetup)
		{
			ReplayWorldSetup replaySetup = (ReplayWorldSetup)setup;
			return replaySetup.resultTo.contestType;
		}
		return ContestType.War;
	}

	public static ContestType GetContestTypeForWarMap()
	{
		if (WarMap.Current != null)
		{
			return WarMap.Current.GetContestType();
		}
		return ContestType.War;
	}

	public static ContestType GetContestTypeForUIMagic()
	{
		if (WarMap.Current != null)
		{
			return WarMap.Current.GetContestType();
		}
		if (TileWorld.Primary != null)
		{
			return GetContestTypeFromBattleSetup(TileWorld.Primary.Setup);
		}
		return ContestType.War;
	}

	public static bool HasRelic(UserProfile profile, string relicId)
	{
		return !string.IsNullOrEmpty(relicId) && profile != null && profile.InAlliance 
			&& !string.IsNullOrEmpty(profile.Alliance.Info.RelicId) && profile.Alliance.Info.RelicId == relicId;
	}

	public static bool HasAnyRelic(UserProfile profile)
	{
		return profile != null && profile.InAlliance
			&& !string.IsNullOrEmpty(profile.Alliance.Info.RelicId);
	}

	public static RelicData GetAllianceRelic(UserProfile profile)
	{
		if (HasAnyRelic(profile))
		{
			return Config.Shared.GetRelicById (profile.Alliance.Info.RelicId);
		}

		return null;
	}

	/// <summary>
	/// A relic type with no registration requirements lets any alliance member bid. With
	/// requirements, the result is Requirements.Eval of the configured template, and false when
	/// that lookup returns null.
	/// </summary>
	public static bool IsRoleToBidWithRelic(UserProfile profile, RelicTypeData relicType)
	{
		if (relicType != null && profile != null && profile.InAlliance)
		{
			if (relicType.registrationRequirements == null)
			{
				return true;
			}
			else
			{
				RequirementTemplate requirement = Config.Shared.GetRequirementById(relicType.registrationRequirements.id);
				if (requirement != null)
				{
					return Requirements.Eval(requirement);
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses CurrentBiddingRelicId rather than the held RelicId; an empty id gives null.
	/// </summary>
	public static RelicData GetChallengingRelic(UserProfile profile)
	{
		if (profile != null && profile.InAlliance
			&& profile.Alliance.Info != null && !string.IsNullOrEmpty(profile.Alliance.Info.CurrentBiddingRelicId))
		{
			return Config.Shared.GetRelicById (profile.Alliance.Info.CurrentBiddingRelicId);
		}
		return null;
	}

	public static bool ChallengingForRelic(UserProfile profile, string relicId)
	{
		return !string.IsNullOrEmpty(relicId) && profile != null && profile.InAlliance 
			&& profile.Alliance.Info != null && profile.Alliance.Info.CurrentBiddingRelicId == relicId;
	}

	public static bool ChallengingForAnyRelic( UserProfile profile )
	{
		RelicData challengingRelic = GetChallengingRelic (profile);
		return challengingRelic != null;
	}

	/// <summary>
	/// Bidding is the half-open window donationStartTime &lt;= now &lt; donationEndTime in server
	/// milliseconds. For a window of 1000 to 2000, now = 2000 already returns false. A server time
	/// instance and a donation event are required.
	/// </summary>
	public static bool InBiddingPhase(RelicWarStateTO relicWarState)
	{
		if (ServerTime.Instance != null && relicWarState != null && relicWarState.donationEvent != null)
		{
			long currentTimeMs = BasicServerTime.Instance.GetCurrentTimeLongMs();
			UnityEngine.Debug.Log(relicWarState.relicId + " InBiddingPhase - TIME = " + currentTimeMs.UnixMsToDateTime().ToString() + " donationStartTime = " + relicWarState.donationEvent.donationStartTime.UnixMsToDateTime().ToString() + " donationEndTime = " + relicWarState.donationEvent.donationEndTime.UnixMsToDateTime().ToString());
			if (currentTimeMs >= relicWarState.donationEvent.donationStartTime && currentTimeMs < relicWarState.donationEvent.donationEndTime)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True once the donation window has ended and no league is set. It has no upper time bound, so
	/// it stays true until a league appears.
	/// </summary>
	public static bool IsBetweenBiddingAndWar(RelicWarStateTO relicWarState)
	{
		if (ServerTime.Instance != null && relicWarState != null && relicWarState.donationEvent != null)
		{
			long currentTimeMs = BasicServerTime.Instance.GetCurrentTimeLongMs();
			UnityEngine.Debug.Log(relicWarState.relicId + " InBiddingPhase - TIME = " + currentTimeMs.UnixMsToDateTime().ToString() + " donationStartTime = " + relicWarState.donationEvent.donationStartTime.UnixMsToDateTime().ToString() + " donationEndTime = " + relicWarState.donationEvent.donationEndTime.UnixMsToDateTime().ToString());
			if (currentTimeMs >= relicWarState.donationEvent.donationEndTime && relicWarState.league == null)
			{
				return true;
			}
		}
		return false;
	}

	public static bool InWarPhase(RelicWarStateTO relicWarState)
	{
		if (ServerTime.Instance != null && relicWarState != null && relicWarState.league != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Precondition: the war state and its league must be non-null, as InWarPhase ensures.
	/// </summary>
	public static long GetWarEndTime(RelicWarStateTO relicWarState)
	{
		long expectedEndTime = 0L;
		expectedEndTime = relicWarState.league.expectedEndTime;
		return expectedEndTime;
	}

	/// <summary>
	/// Cooldown needs a current holder and holds whenever there is neither a league nor an open
	/// donation window, so it also covers the time before the next donation start.
	/// </summary>
	public static bool InCooldownPhase(RelicWarStateTO relicWarState)
	{
		if (relicWarState != null && relicWarState.currentHolder != null)
		{
			return !RelicUtils.InWarPhase(relicWarState) && !RelicUtils.InBiddingPhase(relicWarState);
		}
		return false;
	}

	/// <summary>
	/// True only for a war contest whose AllianceWarConfig sets the only-use-once titan rule. A
	/// missing stage or template, or any other config type, gives false.
	/// </summary>
	public static bool ContestUsesTitanOnlyOnce(WarContestStage warStage)
	{
		return warStage != null && warStage.ContestTemplate != null && warStage.ContestTemplate.contestConfig is AllianceWarConfig &&
			(warStage.ContestTemplate.contestConfig as AllianceWarConfig).titanRuleType == ContestTitanRuleType.ContestTitanRuleOnlyUseOnce;
	}

	public static bool BattleUsesTitanOnlyOnce(PVPWorldSetup setup)
	{
		if (setup != null)
		{
			ContestType contestType = setup.ContestType;
			WarContestStage warStage = Session.Instance.Contests.GetWarStage(contestType);
			return ContestUsesTitanOnlyOnce(warStage);
		}
		return false;
	}

	/// <summary>
	/// War battles apply the rule only when their contest config asks for it, and exclude the
	/// titans the stage reports as used. Survival battles always exclude the titans used in the
	/// event and, when the event lists allowed titans, limit the choice to that list. Other battle
	/// types are left unchanged.
	/// </summary>
	public static void EnforceTitanRuleOnlyUseOnce(PVPWorldSetup setup)
	{
		UserProfile profile = Session.Instance.Profile;
		if (setup.GetBattleType() == BattleType.BTWar)
		{
			ContestType contestType = setup.ContestType;
			WarContestStage warStage = Session.Instance.Contests.GetWarStage(contestType);
			if (warStage != null)
			{
				AllianceWarConfig warConfig = warStage.ContestTemplate.contestConfig as AllianceWarConfig;
				if (warConfig != null && warConfig.titanRuleType == ContestTitanRuleType.ContestTitanRuleOnlyUseOnce)
				{
					List<string> usedTitans = warStage.GetAllTitansUsed(profile.Clide, profile.Alliance);
					ForceUnusedTitan(setup, profile.Titans, usedTitans.ToArray());
				}
			}
		}
		else if (setup.GetBattleType() == BattleType.BTSurvivalContest)
		{
			string[] usedTitans = profile.SurvivalEvents.GetUsedTitans(setup.survivalEventId);
			PointsEvent pointsEvent = Config.LiveConfig.GetPointsEventById(setup.survivalEventId);
			// An empty allowed list is passed as null, which ForceUnusedTitan treats as no
			// restriction.
			ForceUnusedTitan(setup, Session.Instance.Profile.Titans, usedTitans, pointsEvent != null && pointsEvent.survivalAllowedTitans.Length > 0 ? pointsEvent.survivalAllowedTitans : null);
		}
	}

	/// <summary>
	/// Leaves the setup alone when no titan is given, or when the given titan is unused and
	/// allowed. Otherwise it overwrites TitanGiven, TitanLevel and TitanRarity with the
	/// highest-level available titan that is unused and allowed. For example, with used [A] and
	/// allowed [A, B, C], a given A is swapped for the best of B and C.
	/// </summary>
	static void ForceUnusedTitan(PVPWorldSetup setup, PlayerTitans playerTitans, string[] usedTitans, string[] allowedTitans = null)
	{
		if (setup.TitanGiven != null)
		{
			bool notUsedOrAllowed = Array.IndexOf(usedTitans, setup.TitanGiven.id) >= 0 || allowedTitans != null && Array.IndexOf(allowedTitans, setup.TitanGiven.id) < 0;
			if (notUsedOrAllowed)
			{
				// Not allowed.
				List<TitanTemplate> titansNotUsed = playerTitans.FindTitansAvailable(x => Array.IndexOf(usedTitans, x.id) < 0 && (allowedTitans == null || Array.IndexOf(allowedTitans, x.id) >= 0));

				playerTitans.GetHighestLevelTitanFromList(titansNotUsed, out setup.TitanGiven, out setup.TitanLevel, out setup.TitanRarity);
				// Gear is refreshed only when a replacement titan was found and the global
				// updateTitanGearForDailyCampaigns flag is on.
				if (setup.TitanGiven != null && Session.HasProfile && Config.Shared.globals.updateTitanGearForDailyCampaigns)
				{
					setup.UpdateTitanGearFromTitanGiven(Session.Instance.Profile);
				}
			}
		}
	}

}
