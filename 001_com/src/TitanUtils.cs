/*
 * Static helpers that turn titan templates from the shared config and the current session's player
 * data into values for gameplay and UI. Most of the level-based lookups walk the template's
 * upgrade path levels, clamping the requested level to the last entry, and either read one entry
 * or scan downward from it. The star, trial, prestige and upgrade checks combine template
 * thresholds with player state read through Session.Instance.Profile, so they need a live session.
 * The portrait helpers build child widgets under a given parent and size them with the shared
 * 1280x720 bottom-left layout. Rarity-specific UI extras come from the first matching entry in
 * uiConfig.titanRarityAdditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;

/// <summary>
/// Utilities for interacting with titans
/// </summary>
public static class TitanUtils {
    //-- Spells -------------------------------------------------------------------------------------------------------//
    public static List<Spell> GetSpells(this TitanTemplate titan, int level, Rarity titanRarity, bool includeLevelZero = false) {
        // Builds one Spell for each spell slot that has a level at the given titan level. The
        // spell templates and the per-level spellLevels array are matched by index.
        List<Spell> spells = new List<Spell>();
        TitanUpgradePath titanUpgrade = titan.upgradePath;
        // Levels past the end of the path fall back to the last entry. For example, with 5 levels
        // a request for level 9 reads entry 4. A negative level skips the loop, so the list comes
        // back empty.
        level = Mathf.Min(level, titanUpgrade.levels.Length - 1);
        if (level >= 0) {
            SpellTemplate[] spellTemplates = titan.spells;
            uint[] levels = titanUpgrade.levels[level].spellLevels;
            for (int i = 0; i < levels.Length; i++) {
                // Only slots present in both arrays are used. Extra spellLevels entries with no
                // template are skipped, and templates with no level entry are never reached.
                if (i < spellTemplates.Length) {
                    SpellTemplate spellTemplate = spellTemplates[i];
                    uint spellLevel = levels[i];
                    // A slot at level 0 counts as not yet unlocked and is left out, unless the
                    // caller asks for level-zero spells, for example to preview them.
                    if (spellLevel > 0U || includeLevelZero) {
                        spells.Add(new Spell(spellTemplate, titanRarity, (int) spellLevel));
                    }
                }
            }
        }
        return spells;
    }

    public static TitanTemplate GetTitanThatUsesSpell(Spell spell) {
        // A null spell or a spell with no template matches no titan.
        if (spell == null || spell.Template == null) {
            return null;
        }

        foreach(TitanTemplate titan in Config.Shared.titans) {
            // Hidden titans are skipped, so a spell that only a hidden titan carries gives null.
            if (IsTitanHidden(titan)) {
                continue;
            }
            
            foreach(SpellTemplate spellTemplate in titan.spells) {
                // Spells are compared by template id, and the first visible titan in config order
                // that lists the id is returned.
                if (spellTemplate.id == spell.Template.id) {
                    return titan;
                }
            }
        }
        return null;
    }

    //-- Native Building effect ---------------------------------------------------------------------------------------//
    public static int CalcDefensiveBuildingRank(TitanTemplate titan, int level) {
        // The rank is the number of upgrade levels, from 0 up to the clamped level, that define
        // any defence building effects. For example, with effects at levels 1 and 3 and a titan at
        // level 4, the rank is 2. A negative level gives 0.
        int rank = 0;
        TitanUpgradePathLevel[] levelTemplate = titan.upgradePath.levels;
        for (int i = Mathf.Min(level, levelTemplate.Length - 1); i >= 0; i--) {
            TitanUpgradePathLevel titanUpgradePathLevel = levelTemplate[i];
            if (titanUpgradePathLevel.defenceBuildingEffects != null && titanUpgradePathLevel.defenceBuildingEffects.Length > 0) {
                rank = rank + 1;
            }
        }
        return rank;
    }

    public static int CalcBattleTroopRank(TitanTemplate titan, int level) {
        // Same counting as CalcDefensiveBuildingRank, applied to battle troop effects.
        int rank = 0;
        TitanUpgradePathLevel[] levelTemplate = titan.upgradePath.levels;
        for (int i = Mathf.Min(level, levelTemplate.Length - 1); i >= 0; i--) {
            TitanUpgradePathLevel titanUpgradePathLevel = levelTemplate[i];
            if (titanUpgradePathLevel.battleTroopEffects != null && titanUpgradePathLevel.battleTroopEffects.Length > 0) {
                rank = rank + 1;
            }
        }
        return rank;
    }
    
    public static EffectTemplate[] FindDefenceBuildingEffects(TitanTemplate titan, int level) {
        // Effects do not stack across levels. The nearest level at or below the given one that
        // defines defence building effects supplies the whole set.
        TitanUpgradePathLevel titanUpgradePathLevel = FindLevelDecendingFrom(titan, level, (TitanUpgradePathLevel l) => l.defenceBuildingEffects != null  && l.defenceBuildingEffects.Length > 0);
        // When no level qualifies, a new empty array is returned instead of null.
        return titanUpgradePathLevel != null ? titanUpgradePathLevel.defenceBuildingEffects : new EffectTemplate[0];
    }

    public static EffectTemplate[] FindBattleTroopEffects(TitanTemplate titan, int level) {
        // Same nearest-level lookup as FindDefenceBuildingEffects, for battle troop effects. An
        // empty array is returned when none is found.
        TitanUpgradePathLevel titanUpgradePathLevel = FindLevelDecendingFrom(titan, level, (TitanUpgradePathLevel l) => l.battleTroopEffects != null  && l.battleTroopEffects.Length > 0);
        return titanUpgradePathLevel != null ? titanUpgradePathLevel.battleTroopEffects : new EffectTemplate[0];
    }

    public static EffectTemplate[] FindBattleSquadEffects(TitanTemplate titan, int level) {
        // Squad effects are the titan's allTroopEffects followed by the squad effects of the
        // nearest qualifying level.
        TitanUpgradePathLevel titanUpgradePathLevel = FindLevelDecendingFrom(titan, level, (TitanUpgradePathLevel l) => l.battleSquadEffects != null  && l.battleSquadEffects.Length > 0);
        if (titanUpgradePathLevel != null) {
            // Merging happens only when both sources have entries. When one side is empty, the
            // other side's array is returned as is, which is the template's own field rather than
            // a copy.
            if (titan.allTroopEffects.Length > 0) {
                List<EffectTemplate> squadEffects = new List<EffectTemplate>(titan.allTroopEffects);
                squadEffects.AddRange(titanUpgradePathLevel.battleSquadEffects);
                return squadEffects.ToArray();
            }
            return titanUpgradePathLevel.battleSquadEffects;
        }
        // With no qualifying level, only the titan-wide troop effects apply.
        return titan.allTroopEffects;
    }

    private static TitanUpgradePathLevel FindLevelDecendingFrom(TitanTemplate titan, int level, Predicate<TitanUpgradePathLevel> predicate) {
        TitanUpgradePathLevel[] levelTemplate = titan.upgradePath.levels;
        // Scans downward from the clamped level to 0, so the highest level that satisfies the
        // predicate wins. It returns null when no level matches.
        for (int i = Mathf.Min(level, levelTemplate.Length - 1); i >= 0; i--) {
            if (predicate(levelTemplate[i])) {
                return levelTemplate[i];
            }
        }
        return null;
    }
    
    //-- Unit Stats ---------------------------------------------------------------------------------------------------//
    
    public static TitanUpgradePathLevel GetUpgradePathLevel(this TitanTemplate titan, int titanLevel) {
        TitanUpgradePathLevel[] levels = titan.upgradePath.levels; 
        // Unlike GetLevel, this does not clamp. A level at or past the end of the path gives null.
        return titanLevel < levels.Length ? levels[titanLevel] : null;
    }
    
    public static List<EntityStat> GetBattleTroopStats(this TitanTemplate titan, int titanLevel) {
        // A titan with no battle troop has no troop stats to show.
        if (titan.battleTroop == null) {
            return new List<EntityStat>();
        }
        EffectTemplate[] effects = FindBattleTroopEffects(titan, titanLevel);
        
        // Stats are measured on a real entity, so any available world will do. The session
        // profile's world is used when there is no primary one.
        TileWorld tileWorld = TileWorld.Primary;
        if (tileWorld == null) {
            tileWorld = UserProfile.Current.World;
        }
        
        // Create an entity of the titan's core unit
        TileEntity entity = tileWorld.Factory.Add(titan.battleTroop, tileWorld.Owners.UserOwner, 0, -100f, -100f);
        CastData data = CastData.CreateSelfCast(entity);
        foreach(EffectTemplate effect in effects) {
            // Each effect is self-cast on the temporary entity before stats are generated, so the
            // stats include the titan's troop bonuses at this level.
            tileWorld.EffectsCaster.Add(data, effect);
        }
        // The entity is removed right away so it does not stay in the world. It is still passed to
        // the stat generator through the settings below.
        entity.RemoveImmediately();
        
        // We don't need messages or secondaries., just the primary.
        EntityStatSettings entityStatSettings = new EntityStatSettings();
        entityStatSettings.Entity = entity;
        return EntityStatDisplayUtils.GenerateStats(titan.battleTroop, entityStatSettings, true);
    }

    //-- Floating portraits ---------------------------------------------------------------------------------------------//
    public static GameObject CreateFullScreenBackground(GameObject parent, TitanTemplate titan, Rarity rarity = null) {        
        // A titan-specific background prefab is tried first. When it carries a TitanBackground
        // component, that component is set up for this titan and rarity.
        GameObject background = ResourceLoader.Instance.LoadUIPrefabInto(parent, titan.backgroundPrefab);
        if (background && background.GetComponent<TitanBackground>() != null) {
            background.GetComponent<TitanBackground>().Setup(titan, rarity);
        }
        // The Unity boolean check covers a prefab that could not be loaded. In that case the
        // streaming large portrait is used as a full-size scaling sprite, if the titan has one.
        if (!background && titan.streamingLargePortrait != null) {
            background = parent.AddChild();
            UIScalingSprite uiSprite = background.AddComponent<UIScalingSprite>();
            SetWidgetForPortrait(uiSprite);
            ResourceLoader.Instance.LoadInto(uiSprite, titan.streamingLargePortrait, true);
        }

        if (background) {
            // Whatever was created is activated. The result is null when neither the prefab nor
            // the streaming portrait is available.
            background.SetActive(true);
        }
        return background;
    }
    
    public static GameObject CreateFloatingPortrait(GameObject parent, TitanTemplate titan, Rarity rarity = null, int depth = 10) {
        if (titan == null) {
            return null;
        }
        
        // The large portrait can be one of several asset kinds, and each kind gets a different
        // widget below.
        object obj = titan.GetLargePortrait();
        GameObject g = null;
        // A Sprite becomes a UI2DSprite, using the standard portrait size and the requested depth.
        if (obj is Sprite) {
            Sprite sprite = obj as Sprite;
            g = parent.AddChild();
            UI2DSprite uiSprite = g.AddComponent<UI2DSprite>();
            SetWidgetForPortrait(uiSprite);
            uiSprite.transform.localPosition = Vector3.zero;
            uiSprite.depth = depth;
            uiSprite.sprite2D = sprite;
        } else if (obj is Texture2D) {
            Texture2D texture = obj as Texture2D;
            g = parent.AddChild();
            UITexture uiTexture = g.AddComponent<UITexture>();
            SetWidgetForPortrait(uiTexture);
            uiTexture.transform.localPosition = Vector3.zero;
            uiTexture.pivot = UIWidget.Pivot.BottomLeft;
            uiTexture.depth = depth;
            g.AddComponent<AutoReleaseUITexture>().Set(texture);
            // This doubles the widget when its width is below 200 at this point. For example,
            // 150x100 becomes 300x200.
            if (uiTexture.width < 200) {
                uiTexture.width *= 2;
                uiTexture.height *= 2;
            }
            
        } else if (obj is GameObject) {
            // A prefab portrait is added as a child as it is, without the depth or size settings
            // the other kinds get.
            g = parent.AddChild(obj as GameObject);
        } else if (obj is ScalingSprite) {
            ScalingSprite sprite = obj as ScalingSprite;
            g = parent.AddChild();
            UIScalingSprite uiSprite = g.AddComponent<UIScalingSprite>();
            SetWidgetForPortrait(uiSprite);
            uiSprite.transform.localPosition = Vector3.zero;
            uiSprite.depth = depth;
            // A ScalingSprite is loaded into a UIScalingSprite through the resource loader.
            ResourceLoader.Instance.LoadInto(uiSprite, sprite, true);
        } else {
            // An unknown asset kind produces only a warning, and the method returns null.
            Logger.WarnCh("asset", "Missing appropriate portrait for titan: " + titan.id + " " + obj);
        }
        // The rarity overlay is added even when no portrait widget was created.
        if (rarity != null) {
            // add in additional overlay depending on the titan rarity
            UnityAsset vfxAddition = GetTitanVFXOverlayForRarity(rarity);
            if (vfxAddition != null) {
                UnityEngine.Object prefab = ResourceLoader.Instance.Load(vfxAddition, false);
                if (prefab != null) {
                    GameObject newObj = MonoBehaviour.Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
                    // The overlay is parented to the given parent, not to the portrait object, and
                    // is reset to the origin at unit scale.
                    newObj.transform.parent = parent.transform;
                    newObj.transform.localPosition = Vector3.zero;
                    newObj.transform.localScale = Vector3.one;
                    // so we can get the manual render queue of the parent titan who changes when locked/unlocked and apply it to this FX
                    RenderQueueDelayedChanger renderQueueDelayedChanger = newObj.GetComponent<RenderQueueDelayedChanger>();
                    // The overlay is linked to the portrait only when the portrait produced a
                    // UIWidget holder.
                    if (renderQueueDelayedChanger != null && g != null) {
                        renderQueueDelayedChanger.WidgetToUse = g.GetComponent<UIWidget>();
                    }
                }
            }
        }
        return g;
    }
    
    public static bool ShouldRarityHideTitanDetailsVFX(Rarity rarity) {
        // Returns the flag from the first rarity addition whose rarity_id equals this rarity's id.
        // It returns false for a null rarity, a missing list or no match.
        if (rarity != null && Config.Shared.uiConfig.titanRarityAdditions != null) {
            for (int i = 0; i < Config.Shared.uiConfig.titanRarityAdditions.Length; i++) {
                TitanPortraitRarityAddition titanPortraitAdditionObj = Config.Shared.uiConfig.titanRarityAdditions[i];
                if (titanPortraitAdditionObj.rarity_id == rarity.id) {
                    return titanPortraitAdditionObj.titanDetailsHideVFX;
                }
            }
        }
        return false;
    }
    
    public static UnityAsset GetTitanReplacementBGPrefabForRarity(Rarity rarity) {
        // Returns the extra background prefab from the first rarity addition that matches by id.
        // It returns null otherwise.
        if (rarity != null && Config.Shared.uiConfig.titanRarityAdditions != null) {
            for (int i = 0; i < Config.Shared.uiConfig.titanRarityAdditions.Length; i++) {
                TitanPortraitRarityAddition titanPortraitAdditionObj = Config.Shared.uiConfig.titanRarityAdditions[i];
                if (titanPortraitAdditionObj.rarity_id == rarity.id) {
                    return titanPortraitAdditionObj.replacementBGAdditionalPrefab;
                }
            }
        }
        return null;
    }
    
    public static UnityAsset GetTitanReplacementBGForRarity(Rarity rarity) {
        // Returns the replacement background from the first rarity addition that matches by id. It
        // returns null otherwise.
        if (rarity != null && Config.Shared.uiConfig.titanRarityAdditions != null) {
            for (int i = 0; i < Config.Shared.uiConfig.titanRarityAdditions.Length; i++) {
                TitanPortraitRarityAddition titanPortraitAdditionObj = Config.Shared.uiConfig.titanRarityAdditions[i];
                if (titanPortraitAdditionObj.rarity_id == rarity.id) {
                    return titanPortraitAdditionObj.replacementBG;
                }
            }
        }
        return null;
    }
    
    private static UnityAsset GetTitanVFXOverlayForRarity(Rarity rarity) {
        // Returns the overlay VFX from the first matching rarity addition. CreateFloatingPortrait
        // instantiates this overlay.
        if (rarity != null && Config.Shared.uiConfig.titanRarityAdditions != null) {
            for (int i = 0; i < Config.Shared.uiConfig.titanRarityAdditions.Length; i++) {
                TitanPortraitRarityAddition titanPortraitAdditionObj = Config.Shared.uiConfig.titanRarityAdditions[i];
                if (titanPortraitAdditionObj.rarity_id == rarity.id) {
                    return titanPortraitAdditionObj.overlayVFX;
                }
            }
        }
        return null;
    }
    
    private static void SetWidgetForPortrait(UIWidget widget) {
        // Every portrait widget uses the same bottom-left pivot and 1280x720 size, so portraits of
        // different asset kinds line up in the same frame.
        widget.pivot = UIWidget.Pivot.BottomLeft;
        widget.width = 1280;
        widget.height = 720;
    }
    
    public static void FlipFloatingPortrait(GameObject target, float scale = 1f) {
        // Mirrors the portrait horizontally at a uniform scale. For example, a scale of 0.5 sets
        // the local scale to (-0.5, 0.5, 1). Any existing scale is replaced.
        Vector3 s = new Vector3(scale, scale, 1f);
        s.x = -s.x;
        target.transform.localScale = s;
    }
    
    public static int GetMaxMana(TitanTemplate titan, int level) {
        // Max mana is now no longer updated by titan level, so it is just returning the max mana.
        return titan.maxMana;
    }
    
    public static int GetStartingMana(TitanTemplate titan, int level) {
        TitanUpgradePathLevel titanUpgradeLevel = GetLevel(titan, level);
        // Starting mana is the base amount plus the clamped level's bonus. For example, a base of
        // 3 and extraMana of 2 give 5. A titan with no upgrade path uses only the base.
        return titanUpgradeLevel != null ? titan.startingMana + titanUpgradeLevel.extraMana : titan.startingMana;
    }

    public static TitanUpgradePathLevel GetLevel(TitanTemplate titan, int level) {
        TitanUpgradePath titanUpgrade = titan.upgradePath;
        // The level is clamped into the path, so -1 reads entry 0 and an oversized level reads the
        // last entry. A titan with no upgrade path gives null.
        return titanUpgrade != null ? titanUpgrade.levels[Mathf.Clamp(level, 0, titanUpgrade.levels.Length - 1)] : null;
    }
    
    public static int GetNextLevel(TitanTemplate titan) {
        // Uses the signed-in player's titans from the current session.
        return GetNextLevel(Session.Instance.Profile.Titans, titan);
    }
    
    public static int GetNextLevel(PlayerTitans titans, TitanTemplate titan) {
        int curLevel = titans.GetTitanLevel(titan);
        int next = curLevel + 1;
        // Returns -1 when the titan is already at its last upgrade level or has no path. For
        // example, with 10 levels and the titan at level 9, next is 10, which is not below 10, so
        // the result is -1.
        return titan.upgradePath != null && next < titan.upgradePath.levels.Length ? next : -1;
    }
    
    public static TimeSpan GetTimeForNextPrestige() {
        return Session.Instance.Profile.Titans.GetTimeForNextPrestige();
    }
    public static bool IsPrestigingEnabledForTitan(TitanTemplate titanTemplate) {
        // Prestiging needs three things: the ancientPrestiging feature flag (off by default), a
        // positive global prestige allowance, and the titan's element set as prestigeable in
        // config.
        if (FeatureFlags.CheckFlag("ancientPrestiging", false)) {
            bool prestigingGloballyEnabled = Config.Shared.globals.defaultNumberOfPrestigesAllowed > 0;
            return prestigingGloballyEnabled && CanPrestigeTitanElement(titanTemplate.elementType);
        }
        return false;
    }

    public static bool IsPrestigingAvailableForTitan(TitanTemplate titanTemplate) {
        PlayerTitans playerTitans = Session.Instance.Profile.Titans;
        // Availability is per titan and depends on the player's remaining prestige allowance, not
        // only on config.
        int numPrestigesAllowed = playerTitans.GetNumPrestigesAllowed(titanTemplate);
        return numPrestigesAllowed > 0;
    }
    
    public static CraftingResourceTemplate GetPrestigingResult(TitanElementType titanElement) {
        var prestigeData = Config.Shared.globals.prestigeForElement;
        if (prestigeData != null) {
            // Entries are searched in config order. The first CraftingResourceReward found in a
            // matching element's rewards is returned. Other reward types are skipped, and null is
            // returned if none is found.
            for (int i = 0; i < prestigeData.Length; i++) {
                if (prestigeData[i].elementType == titanElement) {
                    for (int j = 0; j < prestigeData[i].resultRewards.Length; j++) {
                        if (prestigeData[i].resultRewards[j] is CraftingResourceReward) {
                            return (prestigeData[i].resultRewards[j] as CraftingResourceReward).craftingResource;
                        }
                    }
                }
            }
        }
        return null;
        
    }
    public static bool CanPrestigeTitanElement(TitanElementType titanElement) {
        var prestigeData = Config.Shared.globals.prestigeForElement;
        if (prestigeData != null) {
            for (int i = 0; i < prestigeData.Length; i++) {
                // The first entry for the element decides. Elements with no entry, or no prestige
                // data at all, cannot prestige.
                if (prestigeData[i].elementType == titanElement) {
                    return prestigeData[i].canPrestige;
                }
            }
        }
        return false;
    }
    
    
    public static bool TryIncreaseStars(TitanTemplate titan) {
        // Titans without a mastery path have no stars to earn.
        if (titan.masteryPath == null) {
            return false;
        }

        UserProfile profile = Session.Instance.Profile;
        int curStars = profile.Titans.GetTitanStars(titan.id) - 1; // 0 indexed
        int maxStars = titan.masteryPath.stars.Length;
        // The stored star count is treated as 1-based. Once the 0-based star reaches the last
        // template, no more stars can be earned.
        if (curStars >= (maxStars - 1)) {
            return false;
        }

        int nextStars = curStars + 1;
        TitanStarTemplate nextStarTemplate = titan.masteryPath.stars.ElementAtClamped(nextStars);
        bool requirementsMet = false;
        if (nextStarTemplate != null) {
            // Both requirements of the next star must hold: enough recorded offence wins and a
            // high enough titan level.
            int numWon = GetOffenceWon(titan);
            requirementsMet = numWon >= nextStarTemplate.battlesWon;
            requirementsMet &= profile.Titans.GetTitanLevel(titan) >= nextStarTemplate.titanLevel;
        }
        
        if (requirementsMet) {
            profile.Titans.IncrementTitanStars(titan.id);
        }
        
        // it is possible you get multiple stars when a new powerful titan is discovered
        if (requirementsMet) {
            // Each successful call grants one star and then checks the next one. The recursion
            // ends at the cap check or at the first unmet requirement. The return value only
            // reports whether the first star was granted.
            TryIncreaseStars(titan); // will try to increment more until you hit the cap and stops
        }
        return requirementsMet;
    }

    public static void RefreshTitanJunctions(TileWorld tileWorld, TitanTemplate titan) {
        if (tileWorld != null) {
            // Every building is visited, because the callback always returns true. Each junction
            // holding this titan, matched by id, has its passive effects recomputed, for example
            // after the titan's level changes.
            tileWorld.Entities.ForEachBuilding(building => {
                EntityTitanJunction junction = building.Entity.TitanJunction;
                if (junction != null && junction.Titan != null && junction.Titan.id == titan.id) {
                    junction.UpdatePassiveEffects();
                }
                return true;
            });
        }
    }

    public static float GetProgressToNextStar(TitanTemplate titan) {
        // Titans without a mastery path show no progress.
        if (titan.masteryPath == null) {
            return 0f;
        }

        UserProfile profile = Session.Instance.Profile;
        // A titan at level 0 shows no progress.
        if (profile.Titans.GetTitanLevel(titan) == 0) {
            return 0f;
        }
        
        int curStars = profile.Titans.GetTitanStars(titan.id) - 1; // 0 indexed
        int maxStars = titan.masteryPath.stars.Length;
        // A titan already at its last star shows full progress.
        if (curStars >= (maxStars - 1)) {
            return 1f;
        }

        int nextStars = curStars + 1;
        TitanStarTemplate nextStarTemplate = titan.masteryPath.stars.ElementAtClamped(nextStars);
        TitanStarTemplate curStarTemplate = titan.masteryPath.stars.ElementAtClamped(curStars);
        float progress = 0f;
        if (nextStarTemplate != null) {
            int numWon = GetOffenceWon(titan);
            int numRequirements = 0;
            // The wins requirement counts only when it rises above the current star's. It is
            // measured relative to the current star's threshold. For example, with thresholds 10
            // and 30 and 20 wins, this adds 10/20 = 0.5.
            if (nextStarTemplate.battlesWon > 0 && nextStarTemplate.battlesWon > curStarTemplate.battlesWon) {
                int diff = nextStarTemplate.battlesWon - curStarTemplate.battlesWon;
                int currDiff = numWon - curStarTemplate.battlesWon;
                progress += (float)currDiff / diff;
                numRequirements += 1;
            }
            
            // The level requirement, when it rises, is measured as an absolute ratio rather than
            // relative to the current star. For example, level 4 of a required 10 adds 0.4.
            if (nextStarTemplate.titanLevel > 0 && nextStarTemplate.titanLevel > curStarTemplate.titanLevel) {
                progress += (float)profile.Titans.GetTitanLevel(titan) / nextStarTemplate.titanLevel;
                numRequirements += 1;
            }
            if (numRequirements > 0) {
                // The result is the mean of the active requirement terms. With the two terms above
                // it is (0.5 + 0.4) / 2 = 0.45. The terms are not clamped to 0–1.
                progress /= numRequirements;
            }
            
        }
        return progress;
    }
    
    public static int GetOffenceWon(TitanTemplate titan) {
        // Without a session there is nowhere to read stats from, so wins count as 0.
        if (!Session.Exists) {
            return 0;
        }
        // Wins are stored as a session stat keyed by titan id. AddOffenceWon must build the same
        // key.
        return Session.Instance.Stats.GetStat("titan-offence-won-" + titan.id);
    }
    
    public static void AddOffenceWon(TitanTemplate titan) {
        // Without a session the win is not recorded.
        if (!Session.Exists) {
            return;
        }
        // Adds one win under the same per-titan key that GetOffenceWon and the star and trial
        // progress read.
        Session.Instance.Stats.AddStat("titan-offence-won-" + titan.id, 1);
    }

    public static void RemoveTitanFromSpellTowers(TileWorld world, TitanTemplate titan) {
        // Every targetable building whose junction holds this titan has it cleared through
        // ChangeBuildingCommand. The callback returns true to keep scanning.
        world.Entities.ForEachTargetableBuilding( otherIsActor => {
            EntityTitanJunction junction = otherIsActor.Entity.TitanJunction;
            if (junction != null && junction.Titan != null && junction.Titan.id == titan.id) {
                ChangeBuildingCommand.ChangeTitan(otherIsActor.Entity.Building, null, true);
            }
            return true;
        });
    }

    public static EntityTitanJunction GetTitanDefence(TileWorld world, TitanTemplate titan) {
        EntityTitanJunction result = null;
        // Returns the first targetable building junction holding this titan. Returning false from
        // the callback ends the scan at that match. It returns null when no junction holds the
        // titan.
        world.Entities.ForEachTargetableBuilding( otherIsActor => {
            EntityTitanJunction junction = otherIsActor.Entity.TitanJunction;
            if (junction != null && junction.Titan != null && junction.Titan.id == titan.id) {
                result = junction;
                return false;
            }
            return true;
        });
        return result;
    }
    
    //-- Evolve mechanic ----------------------------------------------------------------------------------------------//
    public static int GetMaterialCount(List<MaterialReward> materials) {
        int count = 0;
        if (materials != null) {
            for (int i = 0; i < materials.Count; i++) {
                // The total is the sum of experience amounts, not the number of material items. A
                // null list gives 0.
                count +=  materials[i].GetExperienceAmount();
            }
        }
        return count;
    }

    public static Resource CalculateUpgradeCost(int materialCount, TitanTemplate titanTemplate) {
        int titanLevel = Session.Instance.Profile.Titans.GetTitanLevel(titanTemplate);
        TitanUpgradePathLevel currTitanLevel = GetLevel(titanTemplate, titanLevel);
        // The cost rate comes from the titan's current clamped level. Null is returned when that
        // level has no cost defined.
        if (currTitanLevel != null && currTitanLevel.costPerEnhanceMaterialXP != null) {
            int resourceCost = 0;
            Resource currResourceCost = currTitanLevel.costPerEnhanceMaterialXP;
            // The cost is the rate amount × material XP × level multiplier, rounded down. For
            // example, 2 × 150 × 1.5 = 450.
            float totalXPForMaterialCount = currResourceCost.amount * materialCount * currTitanLevel.costPerEnhanceMaterialXPMultiplier;
            resourceCost = Mathf.FloorToInt(totalXPForMaterialCount);
            return ConfigUtils.CreateResource(currResourceCost.type, resourceCost);
        }
        return null;
    }
    
    
    public static int GetMaxLevelNumber(TitanTemplate titan) {
        Rarity rarity = GetRarity(titan);
        if (titan != null && rarity != null && rarity.maxTitanLevelRange != null) {
            // The max level is the top of the player's current rarity range for this titan. It is
            // 0 when there is no rarity or range.
            return rarity.maxTitanLevelRange.max;
        }
        return 0;
    }

    public static bool IsTitanHidden(TitanTemplate titanTemplate) {
        // A null template counts as hidden, so callers can skip it without a separate null check.
        if (titanTemplate == null) {
            return true;
        }
        
        // A titan is hidden if it has the hidden tag or one of the two hidden visibility types.
        if (titanTemplate.tags != null && titanTemplate.tags.Contains("hidden")) {
            return true;
        }

        return titanTemplate.visibility == TitanVisibilityType.HiddenInCarousel ||
               titanTemplate.visibility == TitanVisibilityType.DebugOnly;
    }

    public static TitanTemplate GetRandomTitan(TitanElementType element) {
        List<TitanTemplate> template = new List<TitanTemplate>();
        foreach(TitanTemplate titan in Config.Shared.titans) {
            // Candidates are the visible titans whose element matches, as decided by
            // ConfigUtils.ElementsMatch.
            if (!TitanUtils.IsTitanHidden(titan) && ConfigUtils.ElementsMatch(titan.elementType, element)) {
                template.Add(titan);
            }
        }
        if (template.Count > 0) {
            // Unity's integer Random.Range excludes the upper bound, so each candidate has an
            // equal chance. Null is returned when there are no candidates.
            int index = UnityEngine.Random.Range(0, template.Count);
            return template[index];
        }
        return null;
    }

    public static bool IsTitanUpgradeableRightNow(UserProfile profile, TitanTemplate titan, List<MaterialReward> mats = null) {
        if (mats == null) {
            // When no materials are passed, the player's whole inventory of materials is checked.
            mats = profile.Inventory.GetAllMaterials();
        }
        
        if (mats == null || mats.Count <= 0) {
            return false;
        }

        int titanLevel = profile.Titans.GetTitanLevel(titan);
        // The effective cap is the lower of the player's titan level cap and the rarity's max
        // level.
        int maxLevel = profile.Titans.TitanLevelCap;
        Rarity titanRarity = GetRarity(titan);
        if (titanRarity != null && titanRarity.maxTitanLevelRange != null) {
            maxLevel = Mathf.Min(maxLevel, titanRarity.maxTitanLevelRange.max);
        }
            
        // Titans at level 0 or already at the cap are never upgradeable.
        if (titanLevel < maxLevel && titanLevel > 0) {
            // This is the XP still needed to fill the current level, floored at 0 so a titan over
            // its cap needs nothing.
            int titanXp = Mathf.Max(profile.Titans.GetTitanXpCap(titan) - profile.Titans.GetTitanXp(titan), 0);
            int totalXPFromMaterials = 0;
            HashSet<TitanElementType> elementsSet = new HashSet<TitanElementType>();
            
            if (titan.allowedElementsForEnhance != null) {
                for (int i = 0; i < titan.allowedElementsForEnhance.Length; i++) {
                    if (!elementsSet.Contains(titan.allowedElementsForEnhance[i])) {
                        elementsSet.Add(titan.allowedElementsForEnhance[i]);
                    }
                }
            }
            
            foreach (MaterialReward i in mats) {
                EnhanceMaterialTemplate material = i.material;
                // Only materials whose element is exactly in the titan's allowed set count. The
                // wildcard rule of DoesElementMatch is not applied here.
                if (material != null && elementsSet.Contains(material.materialElement)) {
                    totalXPFromMaterials += (int)material.experienceGiven;
                }
            }
            // Material XP must be strictly greater than the remaining need. For example, with 500
            // XP needed, materials giving 300 and 250 (550) return true, but exactly 500 returns
            // false.
            if (totalXPFromMaterials > titanXp) {
                return true;
            }
        }
        return false;
    }
    
    public static bool DoesElementMatch(TitanElementType elementA, TitanElementType elementB) {
        // A wildcard on either side matches any element. Otherwise the two elements must be equal.
        return elementA == elementB || elementA == TitanElementType.TitanElementWildcard || elementB == TitanElementType.TitanElementWildcard;
    }
    
	//-- TITAN ELEMENT NAME STUFF
	public static string GetElementNameCaps(TitanElementType element) {
        // The translation key is the enum's name followed by "Category".
        return Lang.Tran(element + "Category");
	}
    
	public static string GetElementName(TitanElementType element) {
        // The enum's name is used directly as the translation key.
        return Lang.Tran("" + element);
	}

    // Titan Trials

    public static BaseReward GetFinalReward(this TitanTrial trialTemplate) {
        // The final reward is the one on the last threshold entry in array order.
        TitanTrialReward lastReward = trialTemplate.rewardThresholds.Last();
        if (lastReward != null) {
            return lastReward.reward;
        }
        return null;
    }

    public static int GetTrialScore(this TitanTrial trialTemplate, PlayerTitans playerTitans) {
        int score = 0;
        int numTitans = trialTemplate.titans.Length;
        for (int titleIndex = 0; titleIndex < numTitans; ++titleIndex) {
            TitanTemplate titanTemplate = trialTemplate.titans[titleIndex];
            // Each titan's value is capped at the per-titan target, so one titan far ahead cannot
            // make up for others. For example, in a win trial with amount 10 and wins of 4, 15 and
            // 10, the score is 4 + 10 + 10 = 24.
            int titleScore = GetTrialValueForTitan(trialTemplate.trialType, playerTitans, titanTemplate);
            switch (trialTemplate.trialType) {
                case TitanTrialType.TTTRarity:
                    // Rarity trials use the required rarity's order as the per-titan cap instead
                    // of amount.
                    titleScore = Mathf.Min(titleScore, trialTemplate.rarity.order);
                    break;
                default:
                    titleScore = Mathf.Min(titleScore, trialTemplate.amount);
                    break;
            }
            score += titleScore;
        }
        return score;
    }
    
    public static int GetTargetScore(this TitanTrial trialTemplate) {
        int targetScore = 0;
        switch (trialTemplate.trialType) {
            case TitanTrialType.TTTRarity:
                // The target is the per-titan cap times the number of titans. In the example above
                // it is 10 × 3 = 30.
                targetScore = trialTemplate.rarity.order * trialTemplate.titans.Length;
                break;
            default:
                targetScore = trialTemplate.amount * trialTemplate.titans.Length;
                break;
        }
        return targetScore;
    }
    public static float GetProgress(this TitanTrial trialTemplate, PlayerTitans playerTitans) {
        int currentScore = GetTrialScore(trialTemplate, playerTitans);
        int targetScore = GetTargetScore(trialTemplate);
        // Because each titan's value is capped, progress tops out at 1. For the 24 of 30 example
        // it is 0.8.
        float progress = (float)currentScore / targetScore;
        return progress;
    }
    
    public static TitanTrialReward GetClaimableReward(this TitanTrial trialTemplate, UserProfile profile) {
        float claimedProgress = profile.Quests.GetTitantTrialClaimedThreshold(trialTemplate.id);
        float progress = trialTemplate.GetProgress(profile.Titans);
        
        // Returns the first threshold in array order that is above the claimed progress and has
        // been reached. For example, with thresholds 0.25, 0.5 and 1, a claimed value of 0.25 and
        // progress of 0.8, the 0.5 entry is returned. Null is returned when nothing is claimable.
        return Array.Find(trialTemplate.rewardThresholds, x => claimedProgress < x.threshold && progress >= x.threshold);
    }

    public static int GetNextRewardIndex(this TitanTrial trialTemplate, UserProfile profile) {
        float claimedProgress = profile.Quests.GetTitantTrialClaimedThreshold(trialTemplate.id);
        // Returns the index of the first threshold not yet claimed, reached or not. It is -1 when
        // every threshold has been claimed.
        return Array.FindIndex(trialTemplate.rewardThresholds, x => claimedProgress < x.threshold);
    }

    private static int GetTrialValueForTitan(TitanTrialType trialTemplateType, PlayerTitans playerTitans, TitanTemplate titanTemplate) {
        switch (trialTemplateType) {
            case TitanTrialType.TTTWin:
                return GetOffenceWon(titanTemplate);
            case TitanTrialType.TTTMastery:
                return playerTitans.GetTitanStars(titanTemplate);
            case TitanTrialType.TTTLevel:
                return playerTitans.GetTitanLevel(titanTemplate);
            case TitanTrialType.TTTRarity:
                // An unowned titan scores 0 in a rarity trial. An owned titan scores its current
                // rarity's order.
                if (playerTitans.OwnsTitan(titanTemplate.id)) {
                    Rarity rarity = playerTitans.GetTitanRarity(titanTemplate);
                    return rarity != null ? rarity.order : 0;
                }
                break;
                default:
                    return 0;
        }
        return 0;
    }

    public static string GetRarityNameColoured(this Rarity rarity) {
        string rarityName = Lang.Tran(rarity.name);
        if (!string.IsNullOrEmpty(rarity.colour)) {
            // The translated name is wrapped in bracketed colour markup only when a colour is set.
            // For example, colour ff8800 gives "[ff8800]Name[-]".
            rarityName = "[" + rarity.colour + "]" + rarityName + "[-]";
        }
        return rarityName;
    }

    public static Rarity GetBaseRarity(TitanTemplate titan) {
        // This is the template's fixed starting rarity. GetRarity gives the player's current one.
        return titan.baseRarity;
    }
    
    public static Rarity GetRarity(this TitanTemplate titan) {
        // The rarity is read from the current session's player data, so it reflects the player's
        // progress rather than the template.
        return Session.Instance.Profile.Titans.GetTitanRarity(titan);
    }
    
    public static Rarity GetNextRarity(TitanTemplate titan) {
        return Session.Instance.Profile.Titans.GetNextTitanRarity(titan);
    }

    public static string GetTitanListString(TitanTemplate[] titanList) {
        int numTitans = titanList.Length;
        string[] titanNames = new string[numTitans];
        for (int i = 0; i < numTitans; ++i) {
            // Each titan name is translated before the names are joined by ConfigUtils into one
            // display string.
            titanNames[i] = Lang.Tran(titanList[i].name);
        }
        return ConfigUtils.CreateListString(titanNames);
    }
    
    
    public static Dictionary<string, string> GetEvoReplacements(this EvolutionMaterialTemplate evoMat) {
        // Builds named values for substitution into evolution material text. A key is present only
        // when its source is set.
        Dictionary<string, string> evoReplacements = new Dictionary<string, string>();
        if (evoMat.minRarity != null) {
            evoReplacements.Add("minRarity", evoMat.minRarity.GetRarityNameColoured());
        }
        if (evoMat.maxRarity != null) {
            evoReplacements.Add("maxRarity", evoMat.maxRarity.GetRarityNameColoured());
        }
        EvolutionTitanFilter titanFilter = evoMat.titansFilter;
        if (titanFilter != null) {
            // A titan-list filter adds a "titans" entry, and an element filter adds a
            // "titanElement" entry. Other filter kinds add neither.
            if (titanFilter is EvolutionTitansFilter) {
                evoReplacements.Add("titans", GetTitanListString((titanFilter as EvolutionTitansFilter).titans));
            } else if (titanFilter is EvolutionElementTypeFilter) {
                evoReplacements.Add("titanElement", GetElementName((titanFilter as EvolutionElementTypeFilter).titanElement));
            }
        }
        
        return evoReplacements;
    }
    
    
    public static bool IsGriffinCore(this TitanElementType titanElementType) {
        switch(titanElementType) {
            case TitanElementType.TitanElementFire:
            case TitanElementType.TitanElementIce:
            case TitanElementType.TitanElementLightning:
            case TitanElementType.TitanElementNature:
            case TitanElementType.TitanElementDeath:
            case TitanElementType.TitanElementWildcard:
            case TitanElementType.TitanElementPrism:
            case TitanElementType.TitanElementChaos: 
                // The plain titan elements are not GriffinCore.
                return false;
            
            case TitanElementType.GriffinCoreFire:
            case TitanElementType.GriffinCoreIce:
            case TitanElementType.GriffinCoreLightning:
            case TitanElementType.GriffinCoreNature:
            case TitanElementType.GriffinCoreDeath:
            case TitanElementType.GriffinCoreChaos:
            case TitanElementType.GriffinCoreWildcard:
                // Each GriffinCore element counts as GriffinCore.
                return true;
                
            default:
                // Any other value is logged as an error and treated as GriffinCore.
                Logger.Error(LogChannel.GENERAL, "Undefined TitanElementType " + titanElementType);
                return true;
        }
    }
    
    
    // For displaying titan etc., we need to convert.
    public static TitanElementType GetBaseElement(TitanTemplate template) {
        // Converts using the template's element type.
        return GetBaseElement(template.elementType);
    }
    
    public static TitanElementType GetBaseElement(TitanElementType elementType) {
        switch(elementType) {
            case TitanElementType.TitanElementFire:
            case TitanElementType.TitanElementIce:
            case TitanElementType.TitanElementLightning:
            case TitanElementType.TitanElementNature:
            case TitanElementType.TitanElementDeath:
            case TitanElementType.TitanElementWildcard:
            case TitanElementType.TitanElementPrism:
            case TitanElementType.TitanElementChaos: 
                // Plain titan elements are already base elements and come back unchanged.
                return elementType;
            
            case TitanElementType.GriffinCoreFire:
                // Each GriffinCore element maps to its matching plain element, for example
                // GriffinCoreFire to TitanElementFire.
                return TitanElementType.TitanElementFire;
            case TitanElementType.GriffinCoreIce:
                return TitanElementType.TitanElementIce;
            case TitanElementType.GriffinCoreLightning:
                return TitanElementType.TitanElementLightning;
            case TitanElementType.GriffinCoreNature:
                return TitanElementType.TitanElementNature;
            case TitanElementType.GriffinCoreDeath:
                return TitanElementType.TitanElementDeath;
            case TitanElementType.GriffinCoreChaos:
                return TitanElementType.TitanElementChaos;
            case TitanElementType.GriffinCoreWildcard:
                return TitanElementType.TitanElementWildcard;
            default:
                // This GetBaseElement is also used for equipping titans, so we might be looking at XXCoreArmour, which is considered Unused
                break;
        } 
        // Values with no base element come back as Unused.
        return TitanElementType.Unused;
    }
}
