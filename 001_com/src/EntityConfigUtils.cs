/*
 * Queries the shared config for entity templates. It finds the next, given or highest level along
 * an upgrade path, builds display names and descriptions, checks tags, classifies buildings and
 * picks their info template, and lists the troops a building level unlocks. Levels are linked only
 * by sharing an upgrade path and having consecutive level numbers, found by a linear scan of the
 * config list. Buildings and troops whose next level carries the hidden tag are treated as having
 * no next level unless showHidden is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using TorviNex.Collections;
using TorviNex.Lang;
using UnityEngine;

public static class EntityConfigUtils
{
	/// <summary>
	/// Dispatches on the runtime type; any template that is not a building, troop or banner yields
	/// null.
	/// </summary>
	public static T FindNextLevel<T>(T entityTemplate, bool showHidden = false) where T : EntityTemplate
	{
		if (entityTemplate is BuildingTemplate)
		{
			return FindNextBuildingLevel(entityTemplate as BuildingTemplate, showHidden) as T;
		}

		if (entityTemplate is TroopTemplate)
		{
			return FindNextTroopLevel(entityTemplate as TroopTemplate, showHidden) as T;
		}

		if (entityTemplate is BannerTemplate)
		{
			return FindNextBannerLevel(entityTemplate as BannerTemplate, showHidden) as T;
		}

		return null;
	}

	public static BuildingTemplate FindNextBuildingLevel(BuildingTemplate entityTemplate, bool showHidden = false)
	{
		if (entityTemplate == null)
		{
			return null;
		}

		BuildingTemplate nextTemplate = FindTemplateByPathAndLevel(Config.Shared.buildings, entityTemplate.upgradePath, entityTemplate.level + 1);
		// A hidden next level counts as no next level unless showHidden is set.
		return nextTemplate != null && (showHidden || !HasTag(nextTemplate, "hidden")) ? nextTemplate : null;
	}

	public static TroopTemplate FindNextTroopLevel(TroopTemplate entityTemplate, bool showHidden = false)
	{
		if (entityTemplate == null)
		{
			return null;
		}

		TroopTemplate nextTemplate = FindTemplateByPathAndLevel(Config.Shared.troops, entityTemplate.upgradePath, entityTemplate.level + 1);
		return nextTemplate != null && (showHidden || !HasTag(nextTemplate, "hidden")) ? nextTemplate : null;
	}

	public static BuildingTemplate FindBuildingByPathAndLevel(UpgradePath upgradePath, int level, bool showHidden = false)
	{
		return FindTemplateByPathAndLevel(Config.Shared.buildings, upgradePath, level);
	}

	public static BannerTemplate FindNextBannerLevel(BannerTemplate entityTemplate, bool showHidden = false)
	{
		if (entityTemplate == null)
		{
			return null;
		}

		return FindTemplateByPathAndLevel(Config.Shared.banners, entityTemplate.upgradePath, entityTemplate.level + 1);
	}

	public static BannerTemplate FindBannerByPathAndLevel(UpgradePath upgradePath, int level, bool showHidden = false)
	{
		return FindTemplateByPathAndLevel(Config.Shared.banners, upgradePath, level);
	}

	private static ConcreteTemplate FindTemplateByPathAndLevel<ConcreteTemplate>(System.Collections.Generic.IEnumerable<ConcreteTemplate> entities,
																				 UpgradePath upgradePath,
																				 int level)
																				 where ConcreteTemplate : EntityTemplate
	{
		if (upgradePath == null)
		{
			return null;
		}

		// Linear scan that returns the first template on the same path, compared with ==, at
		// exactly the requested level; a null path matches nothing.
		foreach (ConcreteTemplate entity in entities)
		{
			if (entity.upgradePath == upgradePath && entity.level == level)
			{
				return entity;
			}
		}
		return null;
	}

	public static EntityTemplate FindMaxLevel(EntityTemplate entityTemplate, bool showHidden = false)
	{
		EntityTemplate prevTemplate = null;
		// Walks next levels until none remains and returns the last one found; a null start
		// returns null. Example: with levels 1, 2 and a hidden 3, starting at 1 returns level 2,
		// because the walk uses the default showHidden of false.
		do
		{
			prevTemplate = entityTemplate;
			entityTemplate = FindNextLevel(entityTemplate);
		} while (entityTemplate != null);

		return prevTemplate;
	}

	public static string GetName(EntityTemplate template)
	{
		if (template == null)
		{
			return null;
		}

		UpgradePath upgradePath = template.upgradePath;
		// The upgrade path name is preferred when it has a translation, so all levels of one path
		// share a name; otherwise the template's own name is translated, or its config id is used
		// when that name is empty.
		if (upgradePath != null && Lang.HasTran(upgradePath.name))
		{
			return Lang.Tran(upgradePath.name);
		}

		return string.IsNullOrEmpty(template.name) ? ConfigUtils.GetId(template) : Lang.Tran(template.name);
	}

	public static string GetDesc(EntityTemplate template)
	{
		if (template == null)
		{
			return null;
		}

		// No name gives an empty string; otherwise an explicit description is translated, and
		// without one a description is derived from the name.
		return template.name == null ? string.Empty : string.IsNullOrEmpty(template.description) ? Lang.TranDesc(template.name) : Lang.Tran(template.description);
	}

	public static string GetLevelString(int level)
	{
		var levelString = level.ToString();
		// The level number is passed both as the Level substitution and as the third argument to
		// Lang.Tran.
		return Lang.Tran("level-n", new Dictionary<string, string> { { "Level", levelString } }, levelString);
	}

	public static bool IsWall(EntityTemplate template)
	{
		return HasTag(template, "wall");
	}

	public static bool IsRampart(EntityTemplate template)
	{
		return HasTag(template, "rampart");
	}

	public static bool ObscuresPathFinding(BuildingTemplate template)
	{
		// True when the physical radius reaches half the footprint width, for example width 4 with
		// a radius of 2 or more.
		return (template.physicalRadius >= (template.width * 0.5f));
	}

	public static bool HasAnyTag(EntityTemplate template, System.Collections.Generic.ICollection<string> tags)
	{
		return template.tags.Any(t => tags.Contains(t));
	}

	public static bool HasAnyOptionalTag(EntityTemplate template, System.Collections.Generic.ICollection<string> tags)
	{
		// A null or empty tag list matches every template, unlike HasAnyTag.
		return tags == null || tags.Count == 0 || template.tags.Any(t => tags.Contains(t));
	}

	public static bool HasTag(EntityTemplate template, string tag)
	{
		return template.tags.Contains(tag);
	}

	public static BuildingType GetBuildingType(BuildingTemplate template)
	{
		BuildingType templateType = template.type;

		// An explicitly set type wins; only Default is derived, from the first match in this
		// order. Example: a template tagged castle that also has maxTitanLevel above zero becomes
		// Castle.
		if (templateType == BuildingType.Default)
		{
			if (template.tags.Contains("castle"))
			{
				templateType = BuildingType.Castle;
			}
			else if (template.maxTitanLevel > 0)
			{
				templateType = BuildingType.Titan;
			}
			else if (template.banner != null && template.banner.numTroopSlots > 0)
			{
				templateType = BuildingType.TroopPortal;
			}
			else if (template.charges.Length > 0)
			{
				templateType = BuildingType.Chargeable;
			}
			else if (template.productionResource != ResourceType.NA)
			{
				templateType = BuildingType.Production;
			}
			else if (template.goldStorage > 0)
			{
				templateType = BuildingType.Storage;
			}
			else
			{
				templateType = BuildingType.Default;
			}
		}

		return templateType;
	}

	public static BuildingInfoTemplate FindInfoTemplate(BuildingTemplate template)
	{
		return FindInfoTemplate(GetBuildingType(template));
	}

	public static BuildingInfoTemplate FindInfoTemplate(BuildingType type)
	{
		if (type == BuildingType.Default)
		{
			type = BuildingType.Default;
		}

		// The mithril building types fall back to their plain counterparts unless the mithril
		// feature flag is on and the player's mithril cap is above zero.
		if (FeatureFlags.CheckFlag("mithril"))
		{
			if (Session.Instance.Profile.Resources.GetCap(ResourceType.Mithril) == 0)
			{
				if (type == BuildingType.MithrilUpgradeable)
				{
					type = BuildingType.Default;
				}
				else if (type == BuildingType.ChargeableAndMithrilUpgradeable)
				{
					type = BuildingType.Chargable;
				}
			}
		}
		else
		{
			if (type == BuildingType.MithrilUpgradeable)
			{
				type = BuildingType.Default;
			}
			else if (type == BuildingType.ChargeableAndMithrilUpgradeable)
			{
				type = BuildingType.Chargable;
			}
		}

		BuildingInfoTemplate result = Config.Shared.buildingInfoTemplates.FirstOrDefault(t => t.type == type);
		// Types with no info template fall back to the Default one; the recursion ends there
		// because Default never recurses again.
		if (result == null && type != BuildingType.Default)
		{
			result = FindInfoTemplate(BuildingType.Default);
		}

		return result;
	}

	public static TroopTemplate FindMostBasicTroop()
	{
		// Takes the first level-1 troop-unlock building in config order that provides a troop.
		BuildingTemplate template = Config.Shared.buildings.FirstOrDefault(b => b.type == BuildingType.TroopUnlock && b.providesTroop != null && b.level == 1);
		if (template != null)
		{
			return template.providesTroop;
		}
		else
		{
			return null;
		}
	}

	public static void Sort<T>(List<T> list) where T : EntityTemplate
	{
		// Sorts ascending by the upgrade path's sortOrder, with a missing path counted as 0;
		// List.Sort is not stable, so entries with equal orders may change places.
		list.Sort((a, b) => (a.upgradePath != null ? a.upgradePath.sortOrder : 0) - (b.upgradePath != null ? b.upgradePath.sortOrder : 0));
	}

	public static int GetMaxBuildingCountAtCastle(BuildingTemplate template, int targetCastleLevel)
	{
		int[] buildingCounts = template.upgradePath.maximumPerCastleLevel;

		if (buildingCounts.Length == 0)
		{
			return 0;
		}

		// Levels beyond the table reuse its last entry, so counts [1, 2, 3] at castle level 5 give
		// 3; an empty table gives 0.
		int idx = Mathf.Min(targetCastleLevel, buildingCounts.Length - 1);
		List<int> buildingCountsList = new List<int>(buildingCounts);
		int maxBuildings = buildingCountsList[idx];

		return maxBuildings;
	}

	public static TroopTemplate FindTroopByPathAndLevel(UpgradePath upgradePath, int level, bool showHidden = false)
	{
		return FindTemplateByPathAndLevel(Config.Shared.troops, upgradePath, level);
	}

	public static IList<TroopTemplate> FindTroopsUnlockedAtNextLevel(BuildingTemplate template)
	{
		// Hidden next building levels are still looked at here, since showHidden is passed as
		// true.
		BuildingTemplate nextBuildingTemplate = FindNextBuildingLevel(template, true);
		if (nextBuildingTemplate == null)
		{
			return new List<TroopTemplate>();
		}

		return FindTroopsUnlockedAtLevel(nextBuildingTemplate);
	}

	public static BuildingRequirement GetBuildingTroopRequirement(RequirementTemplate requirementTemplate)
	{
		if (requirementTemplate != null)
		{
			if (requirementTemplate is BuildingRequirement)
			{
				return requirementTemplate as BuildingRequirement;
			}
			else if (requirementTemplate is RequirementCombinator)
			{
				RequirementCombinator requirementCombinator = requirementTemplate as RequirementCombinator;
				if (requirementCombinator.requirements != null)
				{
					// Only the direct children of a combinator are checked, and the first building
					// requirement among them is returned.
					for (int i = 0; i < requirementCombinator.requirements.Length; i++)
					{
						if (requirementCombinator.requirements[i] is BuildingRequirement)
						{
							return requirementCombinator.requirements[i] as BuildingRequirement;
						}
					}
				}
			}
		}

		return null;
	}

	public static IList<TroopTemplate> FindTroopsUnlockedAtLevel(BuildingTemplate template, bool includeHidden = true)
	{
		List<TroopTemplate> troops = new List<TroopTemplate>();
		foreach (TroopTemplate troop in Config.Shared.troops)
		{
			BuildingRequirement requirement = GetBuildingTroopRequirement(troop.requirement);

			// A troop unlocks at this building level when its building requirement targets the
			// same upgrade path id and its level range starts exactly at this level.
			if (requirement != null && requirement.selector.upgradePath_id == template.upgradePath_id && requirement.selector.levelRange.min == template.level)
			{
				// Find an existing troop version that would be obsoleted by this one and remove it. 
				// This is used when swapping out a troop due to a research upgrade
				TroopTemplate existingTroop = troops.Find(t => t.upgradePath == troop.upgradePath);
				if (existingTroop != null && existingTroop.level < troop.level)
				{
					troops.Remove(existingTroop);
				}

				// The lower level is removed before this hidden check, so a hidden higher troop
				// still takes its lower version out of the list.
				if (includeHidden || !troop.tags.Contains("hidden"))
				{
					troops.Add(troop);
				}
			}
		}

		return troops;
	}

	public static bool TargetMatchesPreference(TileEntity target, string[] preferences)
	{
		return target.HasAnyOptionalTag(preferences);
	}
}
