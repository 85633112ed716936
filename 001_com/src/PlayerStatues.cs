/*
 * Keeps the player's statue collection and applies statue rewards to it. The collection is an
 * array of records (statue id plus experience) stored on the profile's extra data, with at most
 * one record per upgrade path once rewards go through ClaimReward. GetStatueLevels creates the
 * container and an empty array on demand, so callers can search without null checks. ClaimReward
 * adds a record, jumps it to a higher level, turns duplicate XP into level-ups, or grants a
 * duplicate material at the top level, then raises OnPlayerStatuesChanged. Static helpers map a
 * statue level onto the UI config's rarity table for banners, colours and plinths, and format XP
 * progress text.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using UnityEngine;

public class PlayerStatues : PlayerComponent
{
	public Action OnPlayerStatuesChanged = null;
	
	public com.torvinex.wolf.model.StatueLevelsTO GetStatueLevels()
	{
        var extraTO = Profile.profileExtraTo;
        // Missing pieces are created and written back onto the profile, so the first call also
        // changes the stored data.
        if (extraTO.statueLevels == null)
        {
            extraTO.statueLevels = new com.torvinex.wolf.model.StatueLevelsTO();
        }
        var statueInfo = extraTO.statueLevels;

        if (statueInfo.levels == null)
        {
            statueInfo.levels = new com.torvinex.wolf.model.StatueLevelTO[]{};
        }
        return statueInfo;
	}
	
    public int GetNumStatues()
    {
        var statues = GetStatueLevels();

        // GetStatueLevels fills in an empty array, so with no records this returns 0 through the
        // Length branch.
        if (statues == null || statues.levels == null)
        {
            return 0;
        }
        else
        {
            return statues.levels.Length;
        }
    }
    
    public com.torvinex.wolf.model.StatueLevelTO GetStatueLevelByTemplate(com.torvinex.wolf.config.Statue statueTemplate)
    {
        var statue = GetStatueLevels();
        // Matches the exact statue id only; owning another level of the same path gives null.
        var statueObj = Array.Find(statue.levels, x => x.statueId == statueTemplate.id);
        return statueObj;
    }
    
    public com.torvinex.wolf.model.StatueLevelTO GetStatueLevelByUpgradePath(string upgradePath)
    {
        var statue = GetStatueLevels();
        // Matches by upgrade path instead, so it finds whichever level of that path is owned;
        // records whose id config does not know are skipped.
        var statueObj = Array.Find(statue.levels, x =>
        {
            var statueTemplate = Config.Shared.GetStatueById(x.statueId);
            return statueTemplate != null && statueTemplate.upgradePath.id == upgradePath;
        } );
        return statueObj;
    }

    public void ClaimReward(StatueReward statueReward, UserInventory inventory)
    {
        var statueTemplate = Config.Shared.GetStatueById(statueReward.statue_id);
        // This reads the profile directly instead of through GetStatueLevels. If no levels object
        // exists, a new one is built here and attached to the profile, so the claim is
        // stored.
        var statueInfo = Profile.profileExtraTo.statueLevels;
        if (statueInfo == null)
        {
            statueInfo = new com.torvinex.wolf.model.StatueLevelsTO();
            Profile.profileExtraTo.statueLevels = statueInfo;
        }

        StatueLevelTO ownedLevel = null;
        if (statueInfo.levels != null)
        {
            // Looks for an owned record on the same upgrade path as the reward, so each path keeps
            // one record that moves between levels.
            ownedLevel = Array.Find(statueInfo.levels, x =>
            {
                var level = Config.Shared.GetStatueById(x.statueId);
                return level != null && level.upgradePath_id == statueTemplate.upgradePath_id;
            } );
        }

        if (ownedLevel != null)
        {
            var level = Config.Shared.GetStatueById(ownedLevel.statueId);
            var nextLevel = GetNextLevel(level);
            
            // The owned statue is at the top of its path. The reward becomes the duplicate
            // material if one is configured; otherwise nothing is added.
            if (nextLevel == null)
            {
                if(statueTemplate.duplicateMaterial != null)
                {
                    var materialReward = new MaterialReward(Config.GameHandle.Root)
                    {
                        material_id = statueTemplate.duplicateMaterial.id
                    };

                    inventory.Add(materialReward, 0);
                }
            }
            else if(statueTemplate.level > level.level)
            {
                // The reward outranks the owned level, so the record jumps straight to it.
                // Experience resets to 0 unless the "statueUpgradeKeepXP" flag is on (default
                // false).
                ownedLevel.statueId = statueTemplate.id;
                if(!FeatureFlags.CheckFlag("statueUpgradeKeepXP", false))
                {
                    ownedLevel.experience = 0;
                }
            }
            else
            {
                // For an equal or lower level, the reward's duplicateXp feeds the owned record.
                // Example: owned level needs 100 and has 70, xp is 50. needXP is 30, the record
                // moves up with 0 experience and 20 xp is left; if the new level needs 80,
                // experience becomes 20. XP still left when no next level exists is dropped.
                int xp = statueTemplate.duplicateXp;
                
                while(xp > 0)
                {
                    var templateUpgrade = Array.Find(Config.Shared.statues, x =>
                    {
                        return x.upgradePath.id == level.upgradePath.id && x.level == level.level+1;
                    } );

                    if (templateUpgrade == null)
                    {
                        break;
                    }

                    int needXP = level.upgradeXp - ownedLevel.experience;

                    if (xp >= needXP)
                    {
                        ownedLevel.statueId = templateUpgrade.id;
                        ownedLevel.experience = 0;

                        level = templateUpgrade;
                        xp -= needXP;
                    }
                    else
                    {
                        ownedLevel.experience += xp;
                        xp = 0;
                    }
                }
            }
        }
        else
        {
            // No record exists on this path, so one is appended with 0 experience; Array.Resize
            // allocates a longer array and assigns it back to the field.
            ownedLevel = new com.torvinex.wolf.model.StatueLevelTO();
            ownedLevel.statueId = statueTemplate.id;
            ownedLevel.experience = 0;

            if (statueInfo.levels == null)
            {
                statueInfo.levels = new com.torvinex.wolf.model.StatueLevelTO[] { ownedLevel };
            }
            else
            {
                Array.Resize(ref statueInfo.levels, statueInfo.levels.Length + 1);
                statueInfo.levels[statueInfo.levels.Length - 1] = ownedLevel;
            }
        }

        // Listeners are told after every branch, including the top-level case where nothing was
        // granted.
        if (OnPlayerStatuesChanged != null)
        {
            OnPlayerStatuesChanged();
        }
    }
    
    public static com.torvinex.wolf.config.Statue GetNextLevel(com.torvinex.wolf.config.Statue statue)
    {
        var path = statue.upgradePath.id;
        // The next level is the config statue on the same path with level + 1; null at the top of
        // the path.
        var next = Array.Find(Config.Shared.statues, x =>
        {
            return x.upgradePath.id == path && x.level == (statue.level + 1);
        } );

        return next;
    }

    public static string GetStatueRarityKey(int rarity)
    {
        var rarityInfos = Config.Shared.uiConfig.statueRarityInfos;
        if (rarityInfos.Length > 0)
        {
            // The statue level is clamped into the table: with 4 entries, level 7 uses entry 3 and
            // -1 uses entry 0. An empty table yields an empty string.
            int mappedIndex = Mathf.Clamp(rarity, 0, rarityInfos.Length - 1);
            return rarityInfos[mappedIndex].name;
        }
        
        return string.Empty;
    }
    
    public static Color GetStatueRarityColor(int rarity)
    {
        var rarityInfos = Config.Shared.uiConfig.statueRarityInfos;
        if (rarityInfos.Length > 0)
        {
            int mappedIndex = Mathf.Clamp(rarity, 0, rarityInfos.Length - 1);
            string colorString = rarityInfos[mappedIndex].color;
            if (colorString != null)
            {
                return UnityStringUtils.GetColorFromHexString(colorString);
            }
        }
        
        // Black is returned when the table is empty or the entry has no colour.
        return Color.black;
    }
    
    public static void PopulateStatueRarityBanner(int rarity, UISprite background, UILabel label)
    {
        PopulateUtil.Populate(label, Lang.Tran(GetStatueRarityKey(rarity)).ToUpper());

        if (background != null)
        {
            var bannerColor = GetStatueRarityColor(rarity);
            
            background.color = bannerColor;
            // Label contrast uses the plain mean of RGB: (1, 0.8, 0) averages 0.6 and gets black
            // text, while 0.5 or below gets white.
            float gs = (bannerColor.r + bannerColor.g + bannerColor.b) * (1f/3f);

            if (label != null)
            {
                label.color = gs > 0.5f ? Color.black : Color.white;
            }
        }
    }
    
    public static void SetStatueSprites(com.torvinex.wolf.config.Statue statue, SpriteRenderer plinthSprite, SpriteRenderer statueSprite)
    {
        var rarityInfos = Config.Shared.uiConfig.statueRarityInfos;
        
        if (plinthSprite != null && rarityInfos.Length > 0)
        {
            // The plinth uses the same level-to-rarity clamp; the sprite changes only if the
            // loaded asset is a Sprite.
            int mappedIndex = Mathf.Clamp(statue.level, 0, rarityInfos.Length-1);
            var plinthPrefab = ResourceLoader.Instance.Load(rarityInfos[mappedIndex].baseImage, true);
            if (plinthPrefab is Sprite)
            {
                plinthSprite.sprite = plinthPrefab as Sprite;
            }
        }

        if(statueSprite != null && statue.tintedImage != null)
        {
            var statuePrefab = ResourceLoader.Instance.Load(statue.tintedImage, true);
            if(statuePrefab is Sprite)
            {
                statueSprite.sprite = statuePrefab as Sprite;
                // The tint is applied only together with a tinted image that loaded as a Sprite.
                statueSprite.color = CmsConverter.ParseColor(statue.tint);
            }
        }
    }
    
    public static string GetExperienceProgressString(com.torvinex.wolf.config.Statue statue, int amount)
    {
        var upgrades = Array.FindAll(Config.Shared.statues, x =>
        {
            return x.upgradePath.id == statue.upgradePath.id;
        } );

        var next = Array.Find(upgrades, x =>
        {
            return x.level == (statue.level + 1);
        } );

        // No next level means the statue is maxed, and the "done" text is shown. Otherwise the cap
        // is this level's upgradeXp, the XP needed to leave it.
        if (next == null)
        {
            return Lang.Tran("statue-xp-progress-done");
        }

        var context = new Dictionary<string, string>
        {
            { "amount", amount.ToString() },
            { "cap", statue.upgradeXp.ToString() }
        };
        return Lang.Tran("statue-xp-progress", context);
    }
}
