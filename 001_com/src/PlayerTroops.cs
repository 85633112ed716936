/*
 * Keeps the player's troop levels, troop upgrade progress, saved battle setup and cached power
 * figures, all stored in profileExtraTo. Owned troops are TroopLevelTO entries keyed by upgrade
 * path id, and GetOwnedTroopLevelTO is the lookup shared by the level queries, upgrade start and
 * finish, unlocking and unlock-time reads. It can also append a new entry. An upgrade is marked by
 * StartTroopUpgrade writing upgradeTargetId and a start time, and completed through
 * FinishTroopUpgrade, which calls UnlockTroopLevel to overwrite the entry and clear those fields.
 * GetSquads pairs available banners with saved squads by position, and the power values are
 * computed on first read and then cached.
 */
using System.Collections.Generic;
using System.Linq;
using WarMonkey.Insured.State;
using comms;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Fabric;
using UI.Squads;
using Wolf;

public class PlayerTroops : PlayerComponent
{
	public event System.Action BattleSetupChanged;

	public ISquadSelectedProvider	InProgressSquadSelection;

	/// <summary>
	/// Profile switch read by ShouldPrefillSquadSlots and set, with a server send, by
	/// ChangedSquadSelection.
	/// </summary>
	private static string SWITCH_ID_PREFILL_SQUADS = "ui-hasConfirmedSquad";

	private float _defensivePower;
	private float _offensivePower;
	/// <summary>
	/// Starts true so the first read of either power property runs RefreshPowerLevels. Within this
	/// class it is only ever set to false, in RefreshPowerLevels, so once computed the values stay
	/// cached.
	/// </summary>
	private bool powerLevelsInvalid = true;

	#region TroopUpgrade
	public event System.Action<TroopTemplate> UpgradeStarted;
	public event System.Action<TroopTemplate> UpgradeFinished;
	public event System.Action TroopUnlocked;

	/// <summary>
	/// Returns list of troops that player unlocked. They are arranged by
	/// level from lowest to highest.
	/// </summary>
	/// <returns>The troops available.</returns>
	public List<TroopTemplate> GetTroopsAvailable()
	{
		List<TroopTemplate> result = new List<TroopTemplate>();

		// A missing troopLevels object or an empty levels array yields an empty list. Entries
		// whose troopId is not in config are logged and skipped rather than added as null.
		if (profileExtraTo.troopLevels != null && profileExtraTo.troopLevels.levels.Length > 0)
		{
			foreach (TroopLevelTO troopLevelTO in profileExtraTo.troopLevels.levels)
			{
				TroopTemplate troopTemplate = Config.Shared.GetTroopById(troopLevelTO.troopId);

				if (troopTemplate != null)
				{
					result.Add(troopTemplate);
				}
				else
				{
					Logger.WarnCh("config", "Could not find owned troop id: " + troopLevelTO.troopId);
				}
			}
		}

		// GetSquads takes index 0 of this sorted list as its fallback troop, so the sort order
		// decides that default.
		EntityConfigUtils.Sort(result);

		return result;
	}

	/// <summary>
	/// Gets player owned troop level for given troop upgrade path ID.
	/// </summary>
	public int GetOwnedTroopLevel (UpgradePath upgradePath)
	{
		TroopLevelTO troopLevelTO = GetOwnedTroopLevelTO(upgradePath);
		// A path with no entry counts as level 0, meaning not owned.
		return troopLevelTO != null ? troopLevelTO.level: 0;
	}

	/// <summary>
	/// Gets player owned troop template based on troop's upgrade path ID.
	/// </summary>
	public TroopTemplate GetOwnedTroopTemplate (UpgradePath upgradePath)
	{
		int level = GetOwnedTroopLevel(upgradePath);
		return EntityConfigUtils.FindTroopByPathAndLevel(upgradePath, level);
	}

	/// <summary>
	/// Finds the next level troops for currently owned troops, if user can upgrade.
	/// </summary>
	/// <returns>The upgradable troops.</returns>
	/// <param name="includeFailedRequirements">Also include troops whose upgrade requirements are not met.</param>
	public List<TroopTemplate> FindUpgradableTroops(bool includeFailedRequirements = false)
	{
		List<TroopTemplate> result = new List<TroopTemplate>();
		HashSet<TroopTemplate>	successes = new HashSet<TroopTemplate>();

		foreach (TroopTemplate troopTemplate in GetTroopsAvailable())
		{
			// Troops with no next level return null and are left out.
			TroopTemplate nextLevelTroop = EntityConfigUtils.FindNextLevel(troopTemplate);

			if (nextLevelTroop != null)
			{
				// Each requirement is evaluated once, and passing troops are remembered in
				// successes so the sort below can group them without evaluating again.
				bool success = Requirements.Eval(nextLevelTroop.requirement);

				if (success || includeFailedRequirements)
				{
					if (success)
						successes.Add(nextLevelTroop);

					result.Add(nextLevelTroop);
				}
			}
		}

		// Passing troops come before failing ones, then ascending upgradePath.sortOrder, with a
		// missing path counting as 1000. Example: a passes with order 5 and b fails with order 1,
		// so a comes first; if both pass, 5 - 1 = 4 puts b first.
		result.Sort((a, b) => {
			bool aSuccess = successes.Contains(a);
			bool bSuccess = successes.Contains(b);

			if (aSuccess == bSuccess)
			{
				int aOrder = a.upgradePath != null ? a.upgradePath.sortOrder : 1000;
				int bOrder = b.upgradePath != null ? b.upgradePath.sortOrder : 1000;

				return aOrder - bOrder;
			}
			else
			{
				return aSuccess ? -1 : 1;
			}
		});

		return result;
	}

	#endregion

	public List<Squad> GetSquads()
	{
		// Rewrites saved squad troop ids to the owned level of their path first, so the lookups
		// below resolve to owned troops.
		ValidateSquads();

		List<Squad> result = new List<Squad>();

		List<TroopTemplate> troopsAvailable = GetTroopsAvailable();

		if (troopsAvailable.Count == 0)
		{
			return result;
		}

		// Used when the saved setup has fewer squads than there are banners, or when a saved slot
		// is null.
		TroopTemplate fallbackTroop = troopsAvailable[0];

		// Banners and saved squads are walked together by position, one squad per banner; saved
		// squads beyond the banner count are ignored. Example: 3 banners and 2 saved squads give
		// the third banner the fallback troop.
		using (List<BannerTemplate>.Enumerator lhs = GetBannersAvailable().GetEnumerator())
		{
			System.Collections.IEnumerator rhs = BattleSetup.squads.GetEnumerator();

			while (lhs.MoveNext())
			{
				// If a saved troopId is not in config the lookup gives null and that banner gets
				// no squad, so the result can be shorter than the banner list.
				TroopTemplate portalTroop = (rhs.MoveNext() && rhs.Current != null) ? Config.Shared.GetTroopById(((BattleBannerSetupTO)rhs.Current).troopId) : fallbackTroop;

				if (portalTroop != null)
				{
					result.Add(new Squad(BattleSquadTO.DeployType.TroopPortal, lhs.Current, 0)
					{
						PortalTroop = portalTroop
					});
				}
			}
		}

		return result;
	}

	public void ValidateSquads()
	{
		if (BattleSetup == null)
			return;

		foreach (var squad in BattleSetup.squads)
		{
			// Ids not found in config return the null fallback and are left unchanged in the
			// setup.
			TroopTemplate validatedTroop = GetMyTroopLevel(squad.troopId, null);
			if (validatedTroop != null)
			{
				squad.troopId = validatedTroop.id;
			}
		}
	}

	public TroopTemplate GetMyTroopLevel(string troopId, TroopTemplate fallback = null)
	{
		TroopTemplate troopTemplate = Config.Shared.GetTroopById(troopId);

		if (troopTemplate == null)
		{
			troopTemplate = fallback;
		}
		else
		{
			int level = GetOwnedTroopLevel(troopTemplate.upgradePath);

			// Swaps only when the path is owned and the level differs, which can move the id up or
			// down to the owned level. If no template exists at that level, the requested template
			// is returned as is.
			if (level > 0 && troopTemplate.level != level)
			{
				TroopTemplate leveledTroop = EntityConfigUtils.FindTroopByPathAndLevel(troopTemplate.upgradePath, level);

				if (leveledTroop != null)
					troopTemplate = leveledTroop;
			}
		}

		return troopTemplate;
	}

	public List<BannerTemplate> GetBannersAvailable()
	{
		List<BannerTemplate> result = new List<BannerTemplate>();

		Profile.World.Entities.ForEachTargetableBuilding((EntityBuilding building) => {
			if (building.ProvidesBanner != null && !building.BeingBuilt) 
				result.Add(building.ProvidesBanner); 
			return true;
		});

		return result;
	}

	public List<Squad> GetLatestSquads()
	{
		// An in-progress UI selection takes priority; with no provider, or a provider that returns
		// null, the saved setup is used.
		List<Squad>	squads = InProgressSquadSelection != null ? InProgressSquadSelection.GetSquads() : null;

		if (squads == null)
			squads = GetSquads();

		return squads;
	}

	/*
		Update Troop Helper
	*/

	/// <summary>
	/// Registers troop level as upgrading
	/// </summary>
	public void StartTroopUpgrade(UpgradePath upgradePath, System.DateTime startTime)
	{
		TroopLevelTO currentTroopLevelTO = GetOwnedTroopLevelTO(upgradePath);

		// An upgrade needs an existing entry for the path; otherwise it is logged and nothing
		// changes.
		if (currentTroopLevelTO == null)
		{
			Logger.Error(Error.GAME_STATE_INVALID, "StartTroopUpgrade: Troop is not unlocked yet: " + upgradePath.id + ". Troop should have been unlocked from upgrading barrack.");
			return;
		}

		TroopTemplate targetTroop = EntityConfigUtils.FindTroopByPathAndLevel(upgradePath, currentTroopLevelTO.level + 1);

		if (targetTroop == null)
		{
			Logger.Error(Error.GAME_STATE_INVALID, "StartTroopUpgrade: Troop does not have next level to upgrade to: " + currentTroopLevelTO.troopId);
			return;
		}

		// A non-empty upgradeTargetId is what FindUpgradingTroop and FindFinishUpgradeTime search
		// for. The start time is stored as a Unix millisecond timestamp.
		currentTroopLevelTO.upgradeTargetId = targetTroop.id;
		currentTroopLevelTO.upgradeStartTime = DateUtils.DateTimeToUnixMSTimestamp(startTime);

		if (UpgradeStarted != null)
			UpgradeStarted(targetTroop);
	}

	/// <summary>
	/// Finishs the current troop upgrade if possible. Note that this should not be called directly by
	/// client apps - just use FinishUpgradeCommand
	/// </summary>
	public void FinishTroopUpgrade(TroopTemplate targetTroop)
	{
		TroopLevelTO troopLevelTO = GetOwnedTroopLevelTO(targetTroop.upgradePath);

		// Finishes only when the entry's target matches, so a repeat call, or a call for a troop
		// that is not upgrading, is logged and ignored.
		if (troopLevelTO == null || troopLevelTO.upgradeTargetId != targetTroop.id)
		{
			Logger.Error(Error.GAME_STATE_INVALID, "FinishTroopUpgrade: Troop is not unlocked OR not upgrading: " + targetTroop.id);
			return;
		}

		UnlockTroopLevel(targetTroop);

		if (UpgradeFinished != null)
			UpgradeFinished(targetTroop);
	}

	public void UnlockTroopLevel(TroopTemplate template)
	{
		// Ownership must be checked before the creating call, because that call appends an entry,
		// after which the lookup is never null.
		bool wasOwned = GetOwnedTroopLevelTO(template.upgradePath) != null;
		TroopLevelTO troopLevelTO = GetOwnedTroopLevelTO(template.upgradePath, createIfRequired: true);

		// Never lowers a level: an owned path at the same or a higher level is left as is, and no
		// event is raised. Otherwise the upgrade fields are cleared and the entry takes the
		// template's id and level.
		if (!wasOwned || troopLevelTO.level < template.level)
		{
			troopLevelTO.upgradeStartTime = 0L;
			troopLevelTO.upgradeTargetId = string.Empty;
			troopLevelTO.troopId = template.id;
			troopLevelTO.level = template.level;

			if (TroopUnlocked != null)
				TroopUnlocked();
		}
	}

	public TroopTemplate FindUpgradingTroop()
	{
		// Array.Find returns the first entry that has a target, so only one upgrading path is
		// considered.
		TroopLevelTO upgradeTroopLevelTO = System.Array.Find(TroopLevels.levels, t => !string.IsNullOrEmpty(t.upgradeTargetId));
		return upgradeTroopLevelTO != null ? Config.Shared.GetTroopById(upgradeTroopLevelTO.upgradeTargetId) : null;
	}

	public System.DateTime FindFinishUpgradeTime()
	{
		TroopLevelTO upgradeTroopLevelTO = System.Array.Find(TroopLevels.levels, t => !string.IsNullOrEmpty(t.upgradeTargetId));

		if (upgradeTroopLevelTO != null)
		{
			TroopTemplate upgradeTroop = Config.Shared.GetTroopById(upgradeTroopLevelTO.upgradeTargetId);

			if (upgradeTroop != null)
			{
				// Finish time is the start time plus the target template's upgradeSecs. Example: a
				// start at 10:00 with upgradeSecs 3600 finishes at 11:00.
				return DateUtils.UnixTimeStampToDateTime(upgradeTroopLevelTO.upgradeStartTime).AddSeconds(upgradeTroop.upgradeSecs);
			}
		}

		// MinValue means nothing is upgrading, and FindUpgradeFinishTimeLeft then returns a large
		// negative span.
		return System.DateTime.MinValue;
	}

	public System.TimeSpan FindUpgradeFinishTimeLeft()
	{
		return FindFinishUpgradeTime() - BasicServerTime.Instance.GetCurrentTime();
	}

	public bool TryFinishUpgrade ()
	{
		TroopTemplate upgradingTroop = FindUpgradingTroop();
		// Strictly less than, so nothing finishes at the exact finish instant. Completion goes
		// through FinishUpgradeTroopCommand rather than calling FinishTroopUpgrade directly.
		if (upgradingTroop != null && FindFinishUpgradeTime() < BasicServerTime.Instance.GetCurrentTime())
		{
			FinishUpgradeTroopCommand.StartSequence(upgradingTroop);
			return true;
		}

		return false;
	}

	private TroopLevelTO GetOwnedTroopLevelTO (UpgradePath upgradePath, bool createIfRequired = false)
	{
		// The TroopLevels getter creates the container if it is missing, and entries are matched
		// by upgrade path id.
		TroopLevelTO result = System.Array.Find(TroopLevels.levels, t => t.troopUpgradePathId == upgradePath.id);

		if (result == null && createIfRequired)
		{
			// No entry exists at this point, so GetOwnedTroopLevel returns 0 and the level-1
			// template of the path is used.
			int playerTroopLevel = GetOwnedTroopLevel(upgradePath);
			TroopTemplate troopTemplate = EntityConfigUtils.FindTroopByPathAndLevel(upgradePath, playerTroopLevel > 0 ? playerTroopLevel : 1); // Could be zero during upgrades

			result = new TroopLevelTO()
			{
				level = troopTemplate.level,
				troopId = troopTemplate.id,
				troopUpgradePathId = upgradePath.id,
				unlockedTime = BasicServerTime.Instance.GetCurrentTimeLongMs()
			};

			// Appends to the profile's array, so the new entry is stored with the profile data.
			ArrayUtils.AddToArray(ref TroopLevels.levels, result);
		}

		return result;
	}

	/// <summary>
	/// Creates the container on first access, so callers never get a null TroopLevelsTO.
	/// </summary>
	private TroopLevelsTO			TroopLevels		{ get { if (profileExtraTo.troopLevels == null) { profileExtraTo.troopLevels = new TroopLevelsTO(); } return profileExtraTo.troopLevels; } }

	/// <summary>
	/// Creates an empty setup on first access, so this property never returns null.
	/// </summary>
	public BattleSetupTO	BattleSetup
	{
		get
		{
			ProfileExtraTO p = profileExtraTo;
			if (p.previousBattleSetup == null)
			{
				p.previousBattleSetup = new BattleSetupTO();
			}

			return p.previousBattleSetup;
		}
	}

	public void PopulateToBattleSetup (WorldSetup setup)
	{
		// The titan is applied only if an id is saved and found in config. Its level goes through
		// SpellTowerSupression using the setup's layout, defender titan levels and battle type.
		if (!string.IsNullOrEmpty(BattleSetup.titanId))
		{
			TitanTemplate titan = Config.Shared.GetTitanById(BattleSetup.titanId);

			if (titan != null)
			{
				setup.TitanGiven  = titan;
				setup.TitanStars  = Profile.Titans.GetTitanStars(titan);
				setup.TitanRarity = Profile.Titans.GetTitanRarity(titan);

				setup.TitanLevel  = SpellTowerSupression.CalculateSuppressedTitanLevel(
					setup.TitanGiven,
					Profile.Titans.GetTitanLevel(titan),
					setup.Layout,
					setup.GetEffectiveDefenderTitanLevels(),
					setup.GetBattleType());

			}
		}

		// Squads are set whether or not a titan was applied.
		setup.SquadsGiven	=	GetSquads();
	}

	public void SaveBattleSetup(BattleSetupTO setup)
	{
		BattleSetupTO originalSetup	=	profileExtraTo.previousBattleSetup;

		// A saved titan the player does not have, meaning level 0 or less, is replaced by the
		// previous setup's titan id, or by null if there was none.
		if (!string.IsNullOrEmpty(setup.titanId) && Profile.Titans.GetTitanLevel(setup.titanId) <= 0)
		{
			setup.titanId = originalSetup != null ? originalSetup.titanId : null;
		}

		// Replaces the whole stored setup. Listeners are notified before the setup is sent to the
		// server.
		profileExtraTo.previousBattleSetup = setup;

		if (BattleSetupChanged != null)
			BattleSetupChanged();

		Profile.SendPreviousBattleSetup();
	}

	public bool ShouldPrefillSquadSlots()
	{
		return Profile.Info.HasSwitch(SWITCH_ID_PREFILL_SQUADS);
	}

	public void ChangedSquadSelection()
	{
		Profile.Info.SetSwitch(SWITCH_ID_PREFILL_SQUADS, true, sendToServer: true);
	}

	public float DefensivePower
	{
		get
		{
			if (powerLevelsInvalid)
				RefreshPowerLevels();

			return _defensivePower;
		}

		private set
		{
			_defensivePower = value;
		}
		
	}

	public float OffensivePower
	{
		get
		{
			if (powerLevelsInvalid)
				RefreshPowerLevels();

			return _offensivePower;
		}

		private set
		{
			_offensivePower = value;
		}

	}

	public void RefreshPowerLevels()
	{
		// Without a world the old values are kept and the flag stays true, so the next read tries
		// again.
		if (Profile.World != null)
		{
			DefensivePower = PowerLevel.GetDefensivePower(Profile.World);
			OffensivePower = PowerLevel.GetOffensivePower(Profile.World);
			powerLevelsInvalid = false;
			Logger.InfoCh("analytics", "defensive: ", DefensivePower, "offensive: ", OffensivePower, Profile.Clide);
		}
		else
		{
			Logger.WarnCh("analytics", "can't determine power levels");
		}
	}

	public long GetTroopUnlockTime(string troopId)
	{
		TroopTemplate template = Config.Shared.GetTroopById(troopId);
		if (template != null)
		{
			TroopLevelTO troopLevel = GetOwnedTroopLevelTO(template.upgradePath);
			// Returns 0 for an unknown troop id, an unowned path or a level-0 entry.
			if (troopLevel != null && troopLevel.level > 0)
			{
				return troopLevel.unlockedTime;
			}
		}

		return 0L;
	}
}
