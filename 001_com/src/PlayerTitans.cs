/*
 * Per-titan progress for a player is kept as an array of TitanLevelTO records under
 * profileExtraTo.titanLevels, and nearly every method reaches a record through GetTitanLevelTO,
 * which finds it by titan id and can create it on request. Most overloads that take a
 * TitanTemplate return a neutral value on null and forward to the string-id version. Level,
 * experience, stored and temporary rarity, prestige timing and stars are read or written on those
 * records, while templates, rarities and prestige durations come from Config.Shared. Prestige
 * state is a nonzero Unix-millisecond start time; completion adds a duration chosen from the
 * player's total prestige count and compares it with server time.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.Collections.Generic;
using Wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class PlayerTitans : PlayerComponent
{
	#region Instance Data

	/// <summary>
	/// Running star total for the player, kept in step with per-titan stars only by
	/// IncrementTitanStars; UpdateTitanXpAndLevel overwrites a titan's stars without touching it.
	/// </summary>
	public int TitanStars;

	#endregion// Instance Data

	#region Con(de)structors

	public PlayerTitans()
		: base()
	{
	}

	#endregion// Con(de)structors

	#region Methods

	#region PlayerComponent overrides

	/// <summary>
	/// Only the star total moves between this component and the transfer object; per-titan records
	/// are not copied here.
	/// </summary>
	public override void PopulateFromTO(PlayerTO to)
	{
		this.TitanStars = to.profile.titanStars;
	}

	public override void PopulateToTO(PlayerTO to)
	{
		to.profile.titanStars = this.TitanStars;
	}

	#endregion// PlayerComponent overrides

	/// <summary>
	/// Any existing record counts, including one created at level 0 by IncrementTitanStars,
	/// although GetSelectedTitan treats level 0 as not owned.
	/// </summary>
	public bool OwnsTitan(string titanId)
	{
		return GetTitanLevelTO(titanId) != null;
	}

	public int GetTitanLevel(TitanTemplate titan)
	{
		if (titan == null)
		{
			return 0;
		}
		return GetTitanLevel(titan.id);
	}

	/// <summary>
	/// While a temporary evolution is active (tempRarity non-empty) the boosted tempLevel is
	/// reported instead of the stored level; a titan with no record reports 0.
	/// </summary>
	public int GetTitanLevel(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		return titan != null ? (string.IsNullOrEmpty(titan.tempRarity) ? titan.level : titan.tempLevel) : 0;
	}

	/// <summary>
	/// This count drives GetTimeToPrestigeInSeconds, so raising it can change the completion time
	/// of a prestige already running.
	/// </summary>
	public void IncrementTotalNumberOfPrestiges()
	{
		this.profileExtraTo.totalNumberOfPrestiges += 1;
	}

	public int GetTitanXp(TitanTemplate titanTemplate)
	{
		if (titanTemplate == null)
		{
			return 0;
		}
		return this.GetTitanXp(titanTemplate.id);
	}

	public int GetTitanXp(string titanId)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null)
		{
			return titan.experience;
		}

		return 0;
	}

	/// <summary>
	/// Does nothing when the titan has no record, and neither clamps to the cap nor levels up;
	/// IncrementTitanExp handles level changes.
	/// </summary>
	public void AddTitanXp(string titanId, int amount)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null)
		{
			titan.experience += amount;
		}
	}
	
	/// <summary>
	/// The cap is the experience of the upgrade path entry indexed by the current level, so level 3
	/// reads levels[3]; at or past the end of the path it is 0. Because GetTitanLevel is used, an
	/// active temporary evolution changes which entry is read.
	/// </summary>
	public int GetTitanXpCap(TitanTemplate titanTemplate)
	{
		if (titanTemplate == null)
		{
			return 0;
		}
		TitanUpgradePath upgradePath = titanTemplate.upgradePath;
		int titanLevel = this.GetTitanLevel(titanTemplate);
		if (titanLevel < upgradePath.levels.Length)
		{
			TitanUpgradePathLevel pathLevel = upgradePath.levels[titanLevel];
			return (int)pathLevel.experience;
		}
		return 0;
	}

	public int GetTitanXpCap(string titanId)
	{
		TitanTemplate titan = Config.Shared.GetTitanById(titanId);
		return this.GetTitanXpCap(titan);
	}

	public void SetTitanRarity(TitanTemplate titan, Rarity nextRarity)
	{
		if (titan == null)
		{
			return;
		}
		SetTitanRarity(titan.id, nextRarity);
	}

	/// <summary>
	/// Writes only the stored rarity id; GetTitanRarity prefers tempRarity, so the change is not
	/// visible while a temporary evolution is active.
	/// </summary>
	public void SetTitanRarity(string titan, Rarity nextRarity)
	{
		TitanLevelTO titanLevelTO = GetTitanLevelTO(titan);
		if (titanLevelTO != null)
		{
			titanLevelTO.rarity = nextRarity.id;
		}
	}

	/// <summary>
	/// The boosted level is the larger of the current level cap and the titan's own level, e.g. cap
	/// 30 and level 12 gives 30, so the boost never lowers a titan. The end time stored here is
	/// what GetTitanForActiveEvoItem later matches against the item's expiry time.
	/// </summary>
	public void ActivateTempEvoMaterial(string titanId, InventoryItemTO item, long endTime)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			TimeLimitedEvolutionMaterialReward time = item.reward as TimeLimitedEvolutionMaterialReward;
			Rarity rarity = time.evolutionMaterial.maxRarity;
			titan.tempRarity = rarity.id;
			titan.tempLevel = UnityEngine.Mathf.Max(TitanLevelCap, titan.level);
			titan.tempRarityEndTime = endTime;
		}
	}

	/// <summary>
	/// Only tempRarity is checked, not the end time, so a boost past its end still counts as active
	/// until HandleTimedLimitedExpirations or DeactivateTempEvoMaterial clears it.
	/// </summary>
	public bool HasTempEvoActive(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			return !string.IsNullOrEmpty(titan.tempRarity);
		}
		return false;
	}

	public long GetTempEvoEndTime(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			return titan.tempRarityEndTime;
		}
		return 0L;
	}

	/// <summary>
	/// Links an item to a titan by matching the record's tempRarityEndTime to the item's
	/// expiryTime; an item with activationTime 0 or a profile with no records gives null, and if
	/// two titans share an end time the first record wins.
	/// </summary>
	public string GetTitanForActiveEvoItem(InventoryItemTO item)
	{
		if (item.activationTime > 0 && this.profileExtraTo.titanLevels != null)
		{
			TitanLevelTO evoTitan = Array.Find<TitanLevelTO>(this.profileExtraTo.titanLevels.levels, (TitanLevelTO x) => x.tempRarityEndTime == item.expiryTime);
			if (evoTitan != null)
			{
				return evoTitan.titanId;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Clears every boost whose end time is at or before timestamp and returns the earliest end
	/// time still pending, or long.MaxValue when none remain. Example: end times 100, 250 and 400
	/// at timestamp 200 clear the first and return 250.
	/// </summary>
	public long HandleTimedLimitedExpirations(long timestamp)
	{
		long soonestExpiringItemTimestamp = long.MaxValue;
		if (this.profileExtraTo.titanLevels != null)
		{
			// An end time of 0 marks a titan with no boost, so those records are skipped.
			TitanLevelTO[] boostedTitans = Array.FindAll<TitanLevelTO>(this.profileExtraTo.titanLevels.levels, (TitanLevelTO titan) => titan.tempRarityEndTime > 0L);
			for (int i = 0; i < boostedTitans.Length; i++)
			{
				TitanLevelTO titanLevelTO = boostedTitans[i];
				if (titanLevelTO.tempRarityEndTime <= timestamp)
				{
					// Same three fields that DeactivateTempEvoMaterial resets, returning the titan
					// to its stored level and rarity.
					titanLevelTO.tempLevel = 0;
					titanLevelTO.tempRarity = null;
					titanLevelTO.tempRarityEndTime = 0L;
				}
				else if (titanLevelTO.tempRarityEndTime < soonestExpiringItemTimestamp)
				{
					soonestExpiringItemTimestamp = titanLevelTO.tempRarityEndTime;
				}
			}
		}
		return soonestExpiringItemTimestamp;
	}

	public void DeactivateTempEvoMaterial(string titanId)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null)
		{
			titan.tempRarity = null;
			titan.tempLevel = 0;
			titan.tempRarityEndTime = 0L;
		}
	}

	public bool IsPrestiging(TitanTemplate titan)
	{
		if (titan == null)
		{
			return false;
		}
		return this.IsPrestiging(titan.id);
	}

	/// <summary>
	/// A zero prestigeStartTime means not prestiging; the first record with a nonzero start is
	/// returned, so only one prestiging titan is reported.
	/// </summary>
	public string GetPrestigingTitanId()
	{
		if (this.profileExtraTo.titanLevels == null || this.profileExtraTo.titanLevels.levels == null)
		{
			return null;
		}

		for (int i = 0; i < this.profileExtraTo.titanLevels.levels.Length; i++)
		{
			if (this.profileExtraTo.titanLevels.levels[i] != null && this.profileExtraTo.titanLevels.levels[i].prestigeStartTime != 0L)
			{
				return this.profileExtraTo.titanLevels.levels[i].titanId;
			}
		}

		return null;
	}
	
	public bool IsPrestiging(string titanId)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		return titan != null && titan.prestigeStartTime != 0L;
	}

	public int GetTotalNumPrestiges()
	{
		return this.profileExtraTo.totalNumberOfPrestiges;
	}

	/// <summary>
	/// Picks the configured duration whose prestigeCount is the smallest value at or above the
	/// player's total; because the comparison is &lt;=, a later entry with an equal count replaces
	/// an earlier one. Example: counts 1, 3 and 5 with a total of 2 choose the count-3 entry. With
	/// a total of 7 none qualifies and the entry with the highest count, the first one found on a
	/// tie, is used instead.
	/// </summary>
	public long GetTimeToPrestigeInSeconds()
	{
		int lowestDifference = int.MaxValue;
		int totalPrestiges = GetTotalNumPrestiges();
		int timeToPrestige = 0;
		bool prestigeCountFound = false;
		int highestPrestigeCount = 0;
		int highestPrestigeIndex = 0;
		for (int i = 0; i < Config.Shared.globals.prestigingDurations.Length; i++)
		{
			PrestigeDuration prestigeRequirement = Config.Shared.globals.prestigingDurations[i];

			if (prestigeRequirement.prestigeCount > highestPrestigeCount)
			{
				highestPrestigeCount = (int)prestigeRequirement.prestigeCount;
				highestPrestigeIndex = i;
			}

			if (totalPrestiges <= prestigeRequirement.prestigeCount)
			{
				int difference = (int)prestigeRequirement.prestigeCount - totalPrestiges;

				if (difference <= lowestDifference)
				{
					lowestDifference = difference;
					timeToPrestige = ConfigUtils.Resolve(prestigeRequirement.timeToPrestigeInSeconds);
					prestigeCountFound = true;
				}
			}
		}
		if (!prestigeCountFound)
		{
			timeToPrestige = ConfigUtils.Resolve(Config.Shared.globals.prestigingDurations[highestPrestigeIndex].timeToPrestigeInSeconds);
		}
		return timeToPrestige;
	}
	
	public TimeSpan GetTimeForNextPrestige()
	{
		// The seconds are cast to int before building the span.
		TimeSpan ret = new TimeSpan(0, 0, (int)GetTimeToPrestigeInSeconds());
		return ret;
	}

	public TimeSpan GetTimeUntilPrestigeCompletes(TitanTemplate titan, DateTime? currentTime = null)
	{
		if (titan == null)
		{
			return new TimeSpan();
		}
		return this.GetTimeUntilPrestigeCompletes(titan.id, currentTime);
	}

	/// <summary>
	/// Remaining time is completion minus now, so it goes negative once the prestige has passed,
	/// and is zero when the titan is not prestiging. An explicit currTime wins over server time;
	/// the DateTime.Now start value is replaced on both paths.
	/// </summary>
	public TimeSpan GetTimeUntilPrestigeCompletes(string titanId, DateTime? currTime = null)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null && titan.prestigeStartTime != 0L)
		{
			DateTime prestigeCompleteTime = DateUtils.UnixMsToDateTime(titan.prestigeStartTime);
			// The duration is worked out from the current total prestige count, not one saved when
			// prestige began.
			prestigeCompleteTime = prestigeCompleteTime.AddSeconds(GetTimeToPrestigeInSeconds());
			
			DateTime currentTime = DateTime.Now;
			if (currTime.HasValue)
			{
				currentTime = currTime.Value;
			}
			else
			{
				currentTime = BasicServerTime.Instance.GetCurrentTime();
			}

			return (prestigeCompleteTime - currentTime);
		}
		return new TimeSpan();
	}

	/// <summary>
	/// When the titan is not prestiging the local DateTime.Now is returned, not server time.
	/// </summary>
	public DateTime GetTitanPrestigeCompleteTime(string titanId)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null && titan.prestigeStartTime != 0L)
		{
			return DateUtils.UnixMsToDateTime(titan.prestigeStartTime).AddSeconds(GetTimeToPrestigeInSeconds());
		}

		return DateTime.Now;
	}

	public bool IsPrestigingComplete(TitanTemplate titan)
	{
		if (titan == null)
		{
			return false;
		}
		return this.IsPrestigingComplete(titan.id);
	}
	
	/// <summary>
	/// Completion is judged against server time, matching GetTimeUntilPrestigeCompletes without an
	/// explicit time.
	/// </summary>
	public bool IsPrestigingComplete(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		
		if (titan != null && titan.prestigeStartTime != 0L)
		{
			DateTime prestigeCompleteTime = DateUtils.UnixMsToDateTime(titan.prestigeStartTime);
			prestigeCompleteTime = prestigeCompleteTime.AddSeconds(GetTimeToPrestigeInSeconds());

			DateTime currentTime = BasicServerTime.Instance.GetCurrentTime();
			return currentTime >= prestigeCompleteTime;
		}
		return false;
	}

	public int GetNumPrestigesAllowed(TitanTemplate titan)
	{
		if (titan == null)
		{
			return 0;
		}
		return this.GetNumPrestigesAllowed(titan.id);
	}

	/// <summary>
	/// The configured default minus prestiges already used; the result is not clamped, and a titan
	/// with no record allows 0.
	/// </summary>
	public int GetNumPrestigesAllowed(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		return (titan != null) ? (Config.Shared.globals.defaultNumberOfPrestigesAllowed - titan.numPrestiges) : 0;
	}

	public void ResetNumPrestigesAllowed(TitanTemplate titan)
	{
		if (titan == null)
		{
			return;
		}
		this.ResetNumPrestigesAllowed(titan.id);
	}
	
	public void ResetNumPrestigesAllowed(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			titan.numPrestiges = 0;
		}
	}
	
	public int GetTitanStars(TitanTemplate titan)
	{
		if (titan == null)
		{
			return 0;
		}
		return this.GetTitanStars(titan.id);
	}

	public int GetTitanStars(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		return (titan != null) ? titan.stars : 0;
	}

	/// <summary>
	/// Creates the record when missing, starting at one star, so a first call leaves the titan at
	/// two stars, and raises the player total as well.
	/// </summary>
	public void IncrementTitanStars(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId, true);
		titan.stars += 1;
		this.TitanStars += 1;
	}

	/// <summary>
	/// Creates the record when missing, so a first call moves the titan from level 0 to 1.
	/// </summary>
	public void IncrementTitanLevel(string titanId)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId, true);
		titan.level += 1;
	}

	public void SetTitanLevel(string titanId, int lvl)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId, true);
		titan.level = lvl;
	}

	/// <summary>
	/// Falls back to 1 when there is no entity owner or no shrine.
	/// </summary>
	public int TitanShrineLevel
	{
		get { return (this.Profile.EntitiesOwner == null || this.Profile.EntitiesOwner.TitanShrine == null) ? 1 : this.Profile.EntitiesOwner.TitanShrine.Template.level; }
	}

	public int TitanLevelCap
	{
		get { return (this.Profile.EntitiesOwner == null) ? 1 : this.Profile.EntitiesOwner.TitanLevelCap; }
	}

	/// <summary>
	/// Tries the selected battle titan, then the stored adviser id if it is one of the configured
	/// adviser titans, then the first configured adviser titan; null only when that list is empty.
	/// GetSelectedTitan can rewrite the battle setup as a side effect.
	/// </summary>
	public TitanTemplate GetAdviserTitan()
	{
		TitanTemplate titan = this.Profile.Titans.GetSelectedTitan();
		TitanTemplate[] adviserTitans = Config.Shared.globals.adviserTitans;
		if (titan == null && !string.IsNullOrEmpty(this.profileExtraTo.adviserTitanId))
		{
			titan = Config.Shared.GetTitanById(this.profileExtraTo.adviserTitanId);
			if (titan != null && !adviserTitans.Contains(titan))
			{
				titan = null;
			}
		}
		if (titan == null && adviserTitans.Length > 0)
		{
			titan = adviserTitans[0];
		}
		return titan;
	}

	/// <summary>
	/// Drops the battle setup's titan when its level is 0 or less or it is prestiging, then takes
	/// the first visible owned non-prestiging titan in record order and writes its id back to the
	/// battle setup. If none qualifies the result is null and the stored id is left unchanged.
	/// </summary>
	public TitanTemplate GetSelectedTitan()
	{
		BattleSetupTO battleSetup = this.Profile.Troops.BattleSetup;
		TitanTemplate template = null;
		if (!string.IsNullOrEmpty(battleSetup.titanId))
		{
			template = Config.Shared.GetTitanById(battleSetup.titanId);
			int titanLevel = this.GetTitanLevel(template);
			if (titanLevel <= 0)
			{
				template = null;
				Logger.Info("Profile battle setup's titan is no longer valid, we'll try re-select.");
			}
			else if (this.Profile.Titans.IsPrestiging(battleSetup.titanId))
			{
				template = null;
				Logger.Info("Profile battle setup's titan is prestiging, we'll try re-select.");
			}
		}
		if (template == null)
		{
			// Only owned titans that are not prestiging can be chosen here.
			List<TitanTemplate> ownedTitans = this.FindTitansAvailable((TitanTemplate t) => this.GetTitanLevel(t) > 0 && !this.IsPrestiging(t), false);
			if (ownedTitans.Count > 0)
			{
				template = ownedTitans[0];
				battleSetup.titanId = template.id;
			}
		}
		return template;
	}
	
	/// <summary>
	/// Applies the same filters as FindTitansAvailable in the same order: template must exist and
	/// not be hidden, then the caller's filter, then, when upgradeableOnly is set, stored level
	/// below the maximum; the two must stay in step.
	/// </summary>
	public int GetNumberOfTitansAvailable(Predicate<TitanTemplate> filter = null, bool upgradeableOnly = false)
	{
		int count = 0;
		
		if (this.profileExtraTo.titanLevels == null)
		{
			return count;
		}
		
		foreach (TitanLevelTO titanLevel in this.profileExtraTo.titanLevels.levels)
		{
			TitanTemplate titanTmp = Config.Shared.GetTitanById(titanLevel.titanId);
			
			if (titanTmp == null || TitanUtils.IsTitanHidden(titanTmp))
			{
				continue;
			}
			
			if (filter != null)
			{
				if (!filter(titanTmp))
				{
					continue;
				}
			}
			
			if (upgradeableOnly)
			{
				// Compares the stored level, not the temporary boosted level.
				if (titanLevel.level >= TitanUtils.GetMaxLevelNumber(titanTmp))
				{
					continue;
				}
			}
			
			++count;
		}
		
		return (count);
	}

	/// <summary>
	/// Counts configured titans regardless of ownership, skipping hidden ones.
	/// </summary>
	public static int GetTotalNumberOfTitansAvailable(Predicate<TitanTemplate> filter = null)
	{
		int count = 0;

		foreach (TitanTemplate template in Config.Shared.titans)
		{
			if (template == null || TitanUtils.IsTitanHidden(template))
			{
				continue;
			}

			if (filter != null)
			{
				if (!filter(template))
				{
					continue;
				}
			}

			++count;
		}

		return (count);
	}

	public List<TitanTemplate> FindTitansAvailable(Predicate<TitanTemplate> filter = null, bool upgradeableOnly = false)
	{
		List<TitanTemplate> titans = new List<TitanTemplate>();
		if (this.profileExtraTo.titanLevels == null)
		{
			return titans;
		}

		foreach (TitanLevelTO titanLevel in this.profileExtraTo.titanLevels.levels)
		{
			TitanTemplate titanTmp = Config.Shared.GetTitanById(titanLevel.titanId);

			if (titanTmp == null || TitanUtils.IsTitanHidden(titanTmp))
			{
				continue;
			}

			if (filter != null)
			{
				if (!filter(titanTmp))
				{
					continue;
				}
			}

			if (upgradeableOnly)
			{
				if (titanLevel.level >= TitanUtils.GetMaxLevelNumber(titanTmp))
				{
					continue;
				}
			}

			titans.Add(titanTmp);
		}

		return (titans);
	}

	/// <summary>
	/// Ownership plays no part here; the list is sized to the full config array and filtered down.
	/// </summary>
	public static List<TitanTemplate> GetAllAvailableTitans(Predicate<TitanTemplate> filter = null)
	{
		List<TitanTemplate> titans = new List<TitanTemplate>(Config.Shared.titans.Length);
		foreach (TitanTemplate titanTmp in Config.Shared.titans)
		{
			if (titanTmp == null || TitanUtils.IsTitanHidden(titanTmp))
			{
				continue;
			}
			if (filter != null)
			{
				if (!filter(titanTmp))
				{
					continue;
				}
			}

			titans.Add(titanTmp);
		}
		return titans;
	}

	/// <summary>
	/// The rarity comes from the session's profile rather than this component; without a session
	/// the method still returns true with a null rarity.
	/// </summary>
	public bool GetHighestLevelTitanFromList(List<TitanTemplate> titans, out TitanTemplate template, out int level, out Rarity rarity)
	{
		rarity = null;
		if (!this.GetHighestLevelTitanFromList(titans, out template, out level))
		{
			return false;
		}
		if (Session.HasInstance)
		{
			rarity = Session.Instance.Profile.Titans.GetTitanRarity(template);
		}
		return true;
	}

	/// <summary>
	/// Only a strictly higher level replaces the current pick, so the first titan wins ties; an
	/// empty list returns false with level 0.
	/// </summary>
	public bool GetHighestLevelTitanFromList(List<TitanTemplate> titans, out TitanTemplate template, out int level)
	{
		template = null;
		level = 0;
		foreach (TitanTemplate titanTmp in titans)
		{
			int highestLevel = GetTitanLevel(titanTmp);
			if (template == null || highestLevel > level)
			{
				template = titanTmp;
				level = highestLevel;
			}
		}
		return template != null;
	}

	/// <summary>
	/// The container is created even on a plain lookup, so reads also mutate the profile. A new
	/// record starts at level 0 with one star and a server-time unlock stamp, and quests are told
	/// of the coming change before it is appended.
	/// </summary>
	public TitanLevelTO GetTitanLevelTO(string titanId, bool createIfRequired = false)
	{
		TitanLevelTO titan;
		if (this.profileExtraTo.titanLevels == null)
		{
			this.profileExtraTo.titanLevels = new TitanLevelsTO();
		}

		titan = Array.Find<TitanLevelTO>(this.profileExtraTo.titanLevels.levels, (TitanLevelTO a) => a.titanId == titanId);

		// Add a new one
		if (titan == null && createIfRequired)
		{
			Session.Instance.Quests.PreStateChange();
			titan = new TitanLevelTO();
			titan.titanId = titanId;
			titan.level = 0;
			titan.stars = 1;
			titan.unlockedTime = BasicServerTime.Instance.GetCurrentTimeLongMs();

			ArrayUtils.AddToArray<TitanLevelTO>(ref this.profileExtraTo.titanLevels.levels, titan);
		}

		return titan;
	}

	/// <summary>
	/// Each material reports a total and, through its out parameter, a bonus amount for this
	/// titan's element; only the summed bonus is applied below.
	/// </summary>
	public int IncrementTitanExp(TitanTemplate titanTemplate, List<MaterialReward> materials)
	{
		int levelsGained = 0;
		int extraExpGained = 0;
		int bonusExpGained = 0;

		if (materials != null)
		{
			foreach (MaterialReward material in materials)
			{
				int extraExpAmount = 0;
				extraExpGained += material.GetExperienceAmountWithBonus(out extraExpAmount, titanTemplate.elementType);
				bonusExpGained += extraExpAmount;
			}
		}

		int nextLvl = TitanUtils.GetNextLevel(titanTemplate);
		// While a next level exists and bonus remains, the gap to the cap is either filled partly,
		// ending the loop, or filled fully, which sets the next level and resets experience to 0.
		// Example: cap 100, experience 60, bonus 150 levels up with 110 left; a next cap of 200
		// then absorbs the 110. Bonus left when no next level exists is not applied.
		while (nextLvl > 0 &&  bonusExpGained > 0)
		{
			int xpNeededToLevelUp = this.GetTitanXpCap(titanTemplate) - this.GetTitanXp(titanTemplate);
			if (xpNeededToLevelUp > bonusExpGained)
			{
				
				this.AddTitanXp(titanTemplate.id, bonusExpGained);
				bonusExpGained = 0;
			}
			else
			{
				TitanLevelTO titanLevelTO = this.GetTitanLevelTO(titanTemplate.id, true);

				titanLevelTO.level = nextLvl;
				titanLevelTO.experience = 0;
				bonusExpGained -= xpNeededToLevelUp;

				nextLvl = TitanUtils.GetNextLevel(titanTemplate);

				levelsGained++;
			}
		}
		return levelsGained;
	}

	/// <summary>
	/// Copies level, experience and stars from the server response only when ids match; the record
	/// is created first even if the response is null, and the player star total is not adjusted.
	/// </summary>
	public void UpdateTitanXpAndLevel(RespEnhanceTitan enhanceTitan, TitanTemplate titanTemplate)
	{
		TitanLevelTO titanLevelTO = this.GetTitanLevelTO(titanTemplate.id, true);
		if (titanLevelTO != null && enhanceTitan != null && titanLevelTO.titanId == enhanceTitan.titan.titanId)
		{
			titanLevelTO.level = enhanceTitan.titan.level;
			titanLevelTO.experience = enhanceTitan.titan.experience;
			titanLevelTO.stars = enhanceTitan.titan.stars;
		}
	}

	/// <summary>
	/// Returns true only on the move from level 0 to 1; a titan already at level 1 or above is left
	/// alone and gives false.
	/// </summary>
	public bool ClaimTitanReward(string titan)
	{
		TitanLevelTO titanLevelTO = this.GetTitanLevelTO(titan, true);
		if (titanLevelTO.level == 0)
		{
			titanLevelTO.level += 1;
			return true;
		}
		return false;
	}

	public long GetTitanUnlockTime(TitanTemplate temp)
	{
		TitanLevelTO titan = GetTitanLevelTO(temp.id);
		if (titan != null)
		{
			return titan.unlockedTime;
		}

		return 0L;
	}

	public long GetLastUsedTime(TitanTemplate temp)
	{
		TitanLevelTO titan = GetTitanLevelTO(temp.id);
		if (titan != null)
		{
			return titan.lastUsed;
		}
		return 0L;
	}

	/// <summary>
	/// Measured against the device UTC clock rather than server time, and the record's prestige
	/// state is not checked first.
	/// </summary>
	public double GetNumberOfDaysTitanHasTakenToPrestige(string titanId)
	{
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		if (titan != null)
		{
			DateTime startPrestige = DateUtils.UnixMsToDateTime(titan.prestigeStartTime);
			return DateTime.UtcNow.Subtract(startPrestige).TotalDays;
		}
		return 0.0;
	}

	/// <summary>
	/// No record means no change; passing 0 ends prestiging as IsPrestiging sees it.
	/// </summary>
	public void SetPrestigeStartTime(string titanId, long timestamp)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			titan.prestigeStartTime = timestamp;
		}
	}

	public void SetLastUsedTime(string titanId, long timestamp)
	{
		TitanLevelTO titan = GetTitanLevelTO(titanId);
		if (titan != null)
		{
			titan.lastUsed = timestamp;
		}
	}

	/// <summary>
	/// Counts visible owned titans whose element matches through ElementsMatch.
	/// </summary>
	public int GetNumTitans(TitanElementType element)
	{
		int count = 0;
		List<TitanTemplate> titans = this.FindTitansAvailable();

		if (titans != null)
		{
			foreach (TitanTemplate titan in titans)
			{
				if (titan.elementType.ElementsMatch(element))
				{
					count++;
				}
			}
		}
		return count;
	}

	public int GetMaxNumTitans(TitanElementType element)
	{
		int count = 0;
		foreach (TitanTemplate titan in Config.Shared.titans)
		{
			if (TitanUtils.IsTitanHidden(titan))
			{
				continue;
			}
			if (titan.elementType.ElementsMatch(element))
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Sums owned titans' stars; GetMaxMastery sums the star count of each mastery path, so the two
	/// give progress out of a maximum per element.
	/// </summary>
	public int GetTotalMastery(TitanElementType element)
	{
		int mastery = 0;
		List<TitanTemplate> titans = this.FindTitansAvailable();

		if (titans != null)
		{
			foreach (TitanTemplate titan in titans)
			{
				if (titan.elementType.ElementsMatch(element))
				{
					mastery += this.GetTitanStars(titan);
				}
			}
		}

		return mastery;
	}

	public int GetMaxMastery(TitanElementType element)
	{
		int mastery = 0;
		List<TitanTemplate> titans = Config.Shared.titans.ToList<TitanTemplate>();

		foreach (TitanTemplate titan in titans)
		{
			if (TitanUtils.IsTitanHidden(titan))
			{
				continue;
			}
			if (titan.elementType.ElementsMatch(element))
			{
				mastery += titan.masteryPath.stars.Length;
			}
		}

		return mastery;
	}

	public Rarity GetTitanBaseRarity(TitanTemplate titan)
	{
		return titan.baseRarity;
	}

	/// <summary>
	/// Null when the id is not in the config.
	/// </summary>
	public Rarity GetTitanBaseRarity(string titan)
	{
		TitanTemplate titanLevelTO = Config.Shared.GetTitanById(titan);
		return titanLevelTO != null ? this.GetTitanBaseRarity(titanLevelTO) : null;
	}

	/// <summary>
	/// Gets the rarity that the given titan is currently at considering base rarity and player modifications.
	/// </summary>
	/// <returns>Null if there is no base rarity.</returns>
	public Rarity GetTitanRarity(TitanTemplate titan)
	{
		if (titan == null)
		{
			return null;
		}
		return this.GetTitanRarity(titan.id);
	}

	/// <summary>
	/// Gets the rarity that the given titan is currently at considering base rarity and player modifications.
	/// </summary>
	/// <returns>Null if there is no base rarity.</returns>
	public Rarity GetTitanRarity(string titanId)
	{
		// The temporary rarity takes priority, then the stored rarity, and when both are empty or
		// there is no record the template's base rarity is used.
		TitanLevelTO titan = this.GetTitanLevelTO(titanId);
		string rarityId = null;

		if (titan != null)
		{
			if (!string.IsNullOrEmpty(titan.tempRarity))
			{
				rarityId = titan.tempRarity;
			}
			else
			{
				rarityId = titan.rarity;
			}
		}

		if (string.IsNullOrEmpty(rarityId))
		{
			return this.GetTitanBaseRarity(titanId);
		}

		return Config.Shared.GetRarityById(rarityId);
	}

	/// <summary>
	/// Gets the rarity one order above the rarity the given titan is currently at.
	/// </summary>
	/// <returns>Null if there is no current rarity or no higher rarity.</returns>
	public Rarity GetNextTitanRarity(TitanTemplate titan)
	{
		if (titan == null)
		{
			return null;
		}
		return this.GetNextTitanRarity(titan.id);
	}

	/// <summary>
	/// Gets the rarity one order above the rarity the given titan is currently at.
	/// </summary>
	/// <returns>Null if there is no current rarity or no higher rarity.</returns>
	public Rarity GetNextTitanRarity(string titanId)
	{
		Rarity currentRarity = this.GetTitanRarity(titanId);
		if (currentRarity == null)
		{
			return null;
		}

		// The next rarity must have an order exactly one higher; a gap in the configured orders
		// gives null.
		Rarity nextRarity = Array.Find<Rarity>(Config.Shared.rarities, s => s.order == currentRarity.order + 1);

		return nextRarity;
	}

	/// <summary>
	/// A titan under a temporary evolution cannot be upgraded. The material's minimum rarity
	/// defaults to the titan's base rarity, and the current order must lie in the half-open range
	/// from minimum to maximum, e.g. minimum 1 and maximum 3 accept orders 1 and 2 but not 3.
	/// </summary>
	public bool CanUpgradeTitanRarity(TitanTemplate titan, EvolutionMaterialTemplate material)
	{
		if (titan == null || material == null)
		{
			return false;
		}
		if (HasTempEvoActive(titan.id))
		{
			// Can't upgrade titan hero rarity when it's already evolved temp evo item
			return false;
		}
		Rarity currTitanRarity = GetTitanRarity(titan);
		Rarity maxMaterialRarity = material.maxRarity;
		Rarity minMaterialRarity = material.minRarity ?? titan.baseRarity;
		if (currTitanRarity == null || maxMaterialRarity == null || minMaterialRarity == null)
		{
			return false;
		}
		return currTitanRarity.order >= minMaterialRarity.order && currTitanRarity.order < maxMaterialRarity.order;
	}
	
	#endregion// Methods
}
