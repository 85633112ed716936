/*
 * Works out how spell towers in a defender's village layout weaken titans in battle. Every public
 * query first calls SpellTowerSupressionEnabled, which needs the "titanSuppression" flag, a
 * finished tutorial and the battle type listed in the global suppression modes; otherwise nothing
 * is suppressed. A titan counts as suppressed when an entity in the layout is a TitanDefence
 * building whose titanId matches it. The reduction comes from the titan's own suppression config
 * or the global default, matched by rarity id against the titan's rarity from the player's titan
 * levels. CalculateSuppressedTitanLevel subtracts that reduction but never goes below
 * MinimumTitanLevel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

//
// A Service class that helps with looking up the effects of 
// subduing towers. 
//
public static class SpellTowerSupression
{
 	/// <summary>
 	/// Floor for a suppressed level, e.g. level 3 with reduction 5 gives Math.Max(-2, 1) = 1.
 	/// </summary>
 	public const int MinimumTitanLevel = 1;
	
	/// <summary>
	/// Adds one id per spell tower holding a titan, so two towers with the same titan give a
	/// duplicate; returns an empty list when suppression is off for this battle type.
	/// </summary>
	public static List<string> GetAllSuppressedTitans(VillageLayout layout, BattleType battleType)
	{
		var titanIds = new List<string>();
		if(SpellTowerSupressionEnabled(battleType))
		{
			foreach(LayoutEntity entity in layout.entities)  
			{  
				if(IsSpellTower(entity))
				{
					if(!string.IsNullOrEmpty(entity.building.titanId))
					{
						titanIds.Add(entity.building.titanId);
					}
				}
			}
		}

		return titanIds;
	}

	public static bool IsTitanSupressed(TitanTemplate titan, VillageLayout layout, BattleType battleType)
	{
		List<string> titanIds = GetAllSuppressedTitans(layout, battleType);
		if(titan != null && titanIds != null)
		{
			for(int i = 0; i<titanIds.Count; i++)
			{
				// Returns true on the first matching id; false when the titan is null or no tower
				// holds it.
				if(titan.id == titanIds[i])
				{
					return true;
				}
			}      
		}
		return false;
	}

	/// <summary>
	/// Returns the unclamped reduction of the first rarity entry matching the titan's rarity, or 0
	/// when suppression is off, the titan is on no tower, or no rarity or config entry matches.
	/// </summary>
	public static int CalculateAmountOfSuppressionForTitan(TitanTemplate titan, VillageLayout layout, TitanLevelsTO titanLevels, BattleType battleType)
	{
		if(SpellTowerSupressionEnabled(battleType))
		{
			if(titan == null || layout == null)
			{
				return 0;
			}
			
			foreach(LayoutEntity entity in layout.entities)
			{
				if(IsSpellTower(entity))
				{
					if(titan.id == entity.building.titanId)
					{
						TitanSuppressionRarityConfig[] raritySupressions = GetSupressionForTitan(titan);
						Rarity titanRarity = GetRarityForTitan(titan.id, titanLevels);
						if(titanRarity != null)
						{
							if(raritySupressions != null && titan != null)
							{
								for(int i = 0; i<raritySupressions.Length;i++)
								{
									TitanSuppressionRarityConfig raritySuppression = raritySupressions[i]; 
									if((raritySuppression != null) && titanRarity != null)
									{
										if(raritySuppression.rarity_id == titanRarity.id )
										{
											return (int)raritySuppression.reduction;
										}
									}
								}     
							}     
						}
					}
				}
			} 
		}
		return 0;
	}

	/// <summary>
	/// Finds the titan's entry in titanLevels and returns its stored rarity; null when inputs are
	/// missing or the titan has no entry.
	/// </summary>
	private static Rarity GetRarityForTitan(string titanID, TitanLevelsTO titanLevels)
	{
		if(String.IsNullOrEmpty(titanID) || titanLevels == null || titanLevels.levels == null)
		{
			return null;
		}
		for(int i = 0; i<titanLevels.levels.Length; i++)
		{
			if(titanLevels.levels[i].titanId == titanID)
			{
				Rarity result = null;
				if(!String.IsNullOrEmpty(titanLevels.levels[i].rarity))
				{
					result = Config.Shared.GetRarityById(titanLevels.levels[i].rarity);
				}                
				// An empty or unknown rarity id falls back to the titan template's base rarity.
				if(result == null)
				{
                    TitanTemplate template = Config.Shared.GetTitanById(titanLevels.levels[i].titanId);
                    if(template != null)
                    {
                        result = template.baseRarity;
                    }
				}
				return result;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns titanLevel unchanged when suppression is off, titan or layout is null, no tower
	/// holds the titan, or its rarity is unknown.
	/// </summary>
	public static int CalculateSuppressedTitanLevel(TitanTemplate titan, int titanLevel, VillageLayout layout, TitanLevelsTO titanLevels, BattleType battleType)
	{
		if(SpellTowerSupressionEnabled(battleType))
		{
			if(titan == null || layout == null)
			{
				return titanLevel;
			}
			
			foreach(LayoutEntity entity in layout.entities)
			{
				if(IsSpellTower(entity))
				{
					if(titan.id == entity.building.titanId)
					{
						TitanSuppressionRarityConfig[] raritySupressions = GetSupressionForTitan(titan);
						Rarity titanRarity = GetRarityForTitan(titan.id, titanLevels);
						if(titanRarity != null)
						{
							return CalculateTitanLevelWithSpellTowerSuppression(raritySupressions, titan, titanLevel, titanRarity);
						}
					}
				}
			} 
		}
		return titanLevel;
	}

	/// <summary>
	/// Uses the first entry whose rarity_id equals the titan's rarity, e.g. level 10 with reduction
	/// 3 gives 7; no match leaves the level as is.
	/// </summary>
	public static int CalculateTitanLevelWithSpellTowerSuppression(TitanSuppressionRarityConfig[] raritySupressions, TitanTemplate titan, int titanLevel, Rarity titanRarity)
	{
		if(raritySupressions != null && titan != null)
		{
			for(int i = 0; i<raritySupressions.Length;i++)
			{
				TitanSuppressionRarityConfig raritySuppression = raritySupressions[i]; 
				if((raritySuppression != null) && titanRarity != null)
				{
					if(raritySuppression.rarity_id == titanRarity.id )
					{
						return Math.Max(titanLevel-(int)raritySuppression.reduction,SpellTowerSupression.MinimumTitanLevel);
					}
				}
			}     
		}     
		return titanLevel;
	}

	/// <summary>
	/// The titan's own config wins; the global default is only used when the titan has no config,
	/// so a config with null raritySuppressions yields null.
	/// </summary>
	public static TitanSuppressionRarityConfig[] GetSupressionForTitan(TitanTemplate titan)
	{
		if(titan != null)
		{
			TitanSuppressionConfig supressionConfig = titan.titanSuppressionConfig;
			if(supressionConfig != null)
			{
				return supressionConfig.raritySuppressions;
			}
			else if(Config.Globals.defaultTitanSuppressionConfig != null)
			{
				return Config.Globals.defaultTitanSuppressionConfig.raritySuppressions;
			}
		}     
		return null;
	}

    /// <summary>
    /// Only layout buildings whose template from game data has type TitanDefence count as spell
    /// towers.
    /// </summary>
    public static bool IsSpellTower(LayoutEntity entity)
    {
        if(entity == null)
        {
            return false;
        }
        if(entity.type != LayoutEntityType.Building)
        {
            return false;
        }
        BuildingTemplate buildingTemplate = Config.GameHandle.Data.GetBuildingById(entity.entityId);
        if(buildingTemplate == null)
        {
            return false;
        }
        if(buildingTemplate.type != BuildingType.TitanDefence)
        {
            return false;
        }
        return true;
    }
	
	public static bool SpellTowerSupressionFeatureEnabled()
	{
        // Counts as done when the device tutorial setting is off, or when the profile carries the
        // "tutorialfinished" switch.
        bool tutorialCompleted = !DeviceSettings.Tutorial;
        if(Session.HasProfile && Session.Instance.Profile.Info.HasSwitch("tutorialfinished"))
        {
            tutorialCompleted = true;
        }

        // The flag defaults to false, and a null or empty battle-mode list turns the feature off.
        if (FeatureFlags.CheckFlag("titanSuppression", false) && tutorialCompleted && Config.Globals.titanSuppressionBattleModes != null && Config.Globals.titanSuppressionBattleModes.Length > 0)
		{
			return true;
		}
		return false;
	}

	public static bool SpellTowerSupressionEnabled(BattleType battleType)
	{
		bool titansReducedBattleType = false;
		if(SpellTowerSupression.SpellTowerSupressionFeatureEnabled())
        {
            BattleType[] battleModes = Config.Globals.titanSuppressionBattleModes;
            // Safe to loop because the feature check above guarantees a non-empty array; true if
            // battleType appears anywhere in it.
            for(int i = 0; i < battleModes.Length; i++)
            {
                if(battleModes[i] == battleType)
                {
                    titansReducedBattleType = true;
                }
            }
        }
        return titansReducedBattleType;
	}  
}
