/*
 * Extension methods over reward, template and asset config types that turn them into UI text,
 * tooltips, sprites and validity checks. Most methods type-test or null-check the receiver, look
 * up the linked template by id in Config.Shared, and then translate names through Lang.Tran or
 * fetch sprites through ResourceLoader.Instance. The two reward methods, GetRewardMessage and
 * PopulateTooltip, branch on the concrete reward subclass. Both call GetChestDropRateTranslation
 * for chests. PopulateTooltip also uses the MaterialReward helpers further down. The IsRewardValid
 * dispatcher routes a BaseReward to the overload for its runtime type. Asset methods read
 * Config.SharedBaked to decide which bundle an asset lives in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using JsonFx.Json;
using UnityEngine;

public static class ConfigExtensions
{
    /// <summary>
    /// Builds the notification text for a granted reward, or returns null when no message key
    /// applies. A non-empty template message key always wins over the per-type default key. The
    /// defaults only fill the [Name] placeholders collected in replacements, and Lang.Tran receives
    /// defaultText as the fallback text.
    /// </summary>
    public static string GetRewardMessage(this BaseReward rewardTemplate, UserProfile profile)
    {
        string messageId = rewardTemplate.message;
        // An empty message key is treated like a missing one, so the per-type default key below
        // gets picked instead of translating "".
        if (messageId != null && messageId.Length == 0)
        {
            messageId = null;
        }
        string defaultText = null;
        var replacements = new Dictionary<string, string>();

        if (rewardTemplate is CurrencyReward)
        {
            var resource = ((CurrencyReward)rewardTemplate).resource;
            if (messageId == null)
            {
                messageId = "reward-resource-received";
                defaultText = "[Amount] [Currency] received!";
            }
            // Both placeholders are filled even when the template supplied its own message key, so
            // custom keys can also use [Amount] and [Currency].
            replacements["Currency"] = WolfLang.GetName(resource.type);
            replacements["Amount"] = StringUtils.AddCommasToNumber(resource.amount);
        }
        else if (rewardTemplate is TitanLevelReward)
        {
            string templateId = ((TitanLevelReward)rewardTemplate).titan_id;
            TitanTemplate template = Config.Shared.GetTitanById(templateId);
            // The level is read from the profile at call time, not from the reward, so the text
            // reflects the titan's current level after the reward was applied.
            int level = profile.Titans.GetTitanLevel(templateId);
            if (messageId == null)
            {
                // Level 1 means the reward just unlocked the titan. For example, level 3 picks the
                // upgrade key, and [Level] becomes "3".
                if (level == 1)
                {
                    messageId = "reward-titan-level-unlocked";
                    defaultText = "Titan [Titan] Unlocked!";
                }
                else
                {
                    messageId = "reward-titan-level-received";
                    defaultText = "Titan [Titan] upgraded to level [Level]!";
                }
            }
            // Falls back to the raw titan id when the template lookup fails, so the message still
            // names something.
            replacements["Titan"] = template != null ? Lang.Tran(template.name) : templateId;
            replacements["Level"] = level.ToString();
        }
        else if (rewardTemplate is BattleBoosterReward)
        {
            string templateId = ((BattleBoosterReward)rewardTemplate).boost_id;
            BaseBoost template = Config.Shared.GetBoostById(templateId);
            // With no boost template, no default key is set and [Booster] stays unfilled. The
            // result is then null unless the reward carried its own message key.
            if (template != null)
            {
                if (messageId == null)
                {
                    messageId = "reward-battle-booster-received";
                    defaultText = "Booster: [Booster] received!";
                }
                replacements["Booster"] = Lang.Tran(template.name);
            }
        }
        else if (rewardTemplate is LeagueLevelReward)
        {
            if (messageId == null)
            {
                // A positive level counts as promotion. Zero or negative counts as demotion.
                if (((LeagueLevelReward)rewardTemplate).level > 0)
                {
                    messageId = "reward-league-gained";
                    defaultText = "You were promoted in league!";
                }
                else
                {
                    messageId = "reward-league-lost";
                    defaultText = "You were demoted in league!";
                }
            }
        }
        else if (rewardTemplate is CraftingRecipeReward)
        {
            // Unlike the other branches, this one replaces any template-provided message key
            // unconditionally.
            messageId = "reward-recipe-unlocked";
            defaultText = "A new recipe has been unlocked!";
        }
        else if (rewardTemplate is ChestReward)
        {
            var reward = rewardTemplate as ChestReward;
            if(reward.chestId != null)
            {
                // Chest rewards bypass the key/replacement path entirely and return the translated
                // description followed directly by the drop-rate lines. With a null chestId the
                // method falls through to the final return, which uses only the template message
                // key.
                return Lang.Tran(reward.chestId.descr) + reward.chestId.GetChestDropRateTranslation();
            }
        }
        else
        {
            // Unrecognised reward types are logged with their serialized form. A template-provided
            // message key is still translated below.
            Logger.WarnCh("notification", "Unknown reward " + JsonWriter.Serialize(rewardTemplate));
        }

        return messageId != null ? Lang.Tran(messageId, replacements, defaultText) : null;
    }

    /// <summary>
    /// Concatenates one translated line per drop-rate entry, in array order, with no separator
    /// added between them. Each entry's category is used as the translation key, with [rate]
    /// replaced by that entry's rate. For example, two entries produce Tran(cat1) followed
    /// immediately by Tran(cat2). A chest without dropRate yields an empty string, never null.
    /// </summary>
    public static string GetChestDropRateTranslation(this ClientChestTemplate chest)
    {
        string dropRateTranslation = string.Empty;
        if(chest.dropRate == null)
        {
            return dropRateTranslation;
        }

        Dictionary<string, string> replacements = new Dictionary<string, string>();

        DropRate[] rates = chest.dropRate.rates;
        for(int i = 0; i < rates.Length; i++)
        {
            // One dictionary is reused across iterations, so it is cleared first to keep only the
            // current entry's rate.
            replacements.Clear();
            replacements.Add("rate", rates[i].rate.ToString());

            dropRateTranslation += Lang.Tran(rates[i].category, replacements);
        }

        return dropRateTranslation;
    }

    /// <summary>
    /// Only battle boosters count as having a rarity here. A null reward or any other subclass
    /// returns false.
    /// </summary>
    public static bool HasRarity(this BaseReward baseReward)
    {
        if (baseReward != null && baseReward is BattleBoosterReward)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Fills a text tooltip with a header and description for the reward's concrete subclass. Each
    /// branch resolves the linked template by id and leaves both strings untouched when the lookup
    /// fails. Reward types with no branch keep header and desc as empty strings.
    /// </summary>
    public static bool PopulateTooltip(this BaseReward rewardTemplate, CustomTextTooltipAnchor tooltip)
    {
        string header = string.Empty;
        string desc = string.Empty;

        if (rewardTemplate is CurrencyReward)
        {
            var resource = ((CurrencyReward)rewardTemplate).resource;
            header = WolfLang.GetName(resource.type);

            // Despite the variable name, this is the translation key, with [Number] and [Resource]
            // filled below.
            string defaultText = "number-of-resource";
            Dictionary<string, string> replacement = new Dictionary<string, string>();
            replacement.Add("Number", StringUtils.AddCommasToNumber(resource.amount));
            replacement.Add("Resource", WolfLang.GetName(resource.type));
            desc = Lang.Tran(defaultText,replacement);
        }
        else if (rewardTemplate is TimeLimitedPerkReward)
        {
            string templateId = ((TimeLimitedPerkReward)rewardTemplate).perk_id;
            PerkTemplate template = Config.Shared.GetPerkById(templateId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description);
            }
        }
        else if (rewardTemplate is RewardSubscriptionReward)
        {
            string templateId = ((RewardSubscriptionReward)rewardTemplate).rewardSubscription_id;
            RewardSubscriptionTemplate template = Config.Shared.GetRewardSubscriptionById(templateId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description);
            }
        }
        else if(rewardTemplate is CraftingResourceReward)
        {
            CraftingResourceReward reward = (CraftingResourceReward)rewardTemplate;
            var template = Config.Shared.GetCraftingResourceById(reward.craftingResource_id);
            if (template != null)
            {
                // Crafting resources, time-limited ancients and statues show only a description
                // line. Their header is deliberately empty.
                header = String.Empty;
                desc = Lang.Tran(template.name);
            }
        }
        else if (rewardTemplate is TitanLevelReward)
        {
            string templateId = ((TitanLevelReward)rewardTemplate).titan_id;
            TitanTemplate template = Config.Shared.GetTitanById(templateId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description);
            }
        }
        else if (rewardTemplate is EvolutionMaterialReward)
        {
            EvolutionMaterialReward reward = (EvolutionMaterialReward)rewardTemplate;
            EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById(reward.evolutionMaterial_id);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                // Evolution material descriptions take extra placeholders from
                // TitanUtils.GetEvoReplacements.
                desc = Lang.Tran(template.description, TitanUtils.GetEvoReplacements(template));
            }
        }
        else if (rewardTemplate is TimeLimitedAncientReward)
        {
            TimeLimitedAncientReward reward = (TimeLimitedAncientReward)rewardTemplate;
            if (reward.ancient != null)
            {
                header = String.Empty;
                desc = Lang.Tran(reward.ancient.name);
            }
        }
        else if (rewardTemplate is RelicReward)
        {
            RelicReward reward = (RelicReward)rewardTemplate;
            // Relics are looked up in the evolution-material table, keyed by relicId_id.
            EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById(reward.relicId_id);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description);
            }
        }
        else if (rewardTemplate is BattleBoosterReward)
        {
            string templateId = ((BattleBoosterReward)rewardTemplate).boost_id;
            BaseBoost template = Config.Shared.GetBoostById(templateId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description);
            }
        }
        else if (rewardTemplate is MaterialReward)
        {
            MaterialReward matReward = (MaterialReward)rewardTemplate;
            EnhanceMaterialTemplate matTemp = Config.Shared.GetEnhanceMaterialById(matReward.material_id);
            if (matTemp != null)
            {
                header = Lang.Tran(matTemp.name);
                // Translation key for the material line. If it is missing, the fallback "[name]
                // [quant]" renders as the material name followed by its comma-formatted experience
                // amount.
                var defaultText = "primus-plus-quantity";
                Dictionary<string, string> replacement = new Dictionary<string, string>();
                // GetName and GetExperienceAmount below read the reward's resolved material
                // object, not matTemp, so they return null and 0 if that object is missing.
                replacement.Add("name", matReward.GetName());
                replacement.Add("quant", StringUtils.AddCommasToNumber(matReward.GetExperienceAmount()));
                desc = Lang.Tran(defaultText, replacement, "[name] [quant]");
            }
        }
        else if (rewardTemplate is StatueReward)
        {
            StatueReward statueReward = (StatueReward)rewardTemplate;
            Statue statue = Config.Shared.GetStatueById(statueReward.statue_id);
            if (statue != null)
            {
                Dictionary<string, string> replacements = new Dictionary<string, string>();
                // The statue level selects the rarity key through
                // PlayerStatues.GetStatueRarityKey, and that key is then translated for the
                // [rarity] placeholder.
                replacements.Add("rarity", Lang.Tran(PlayerStatues.GetStatueRarityKey(statue.level)));
                replacements.Add("statue", Lang.Tran(statue.upgradePath.name));
                header = String.Empty;
                desc = Lang.Tran("statue-with-rarity", replacements);
            }
        }
        else if (rewardTemplate is ChestReward)
        {
            // This branch resolves the chest by chestId_id through Config.Shared, whereas
            // GetRewardMessage uses the already resolved chestId object.
            string chestId = ((ChestReward)rewardTemplate).chestId_id;
            ClientChestTemplate template = Config.Shared.GetClientChestById(chestId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.descr) + template.GetChestDropRateTranslation();
            }
        }
        else if (rewardTemplate is TimeLimitedEvolutionMaterialReward)
        {
            string materialId = ((TimeLimitedEvolutionMaterialReward)rewardTemplate).evolutionMaterial_id;
            EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById(materialId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                desc = Lang.Tran(template.description, TitanUtils.GetEvoReplacements(template));
            }
        }
        else if (rewardTemplate is CraftingRecipeReward)
        {
            string recipeId = ((CraftingRecipeReward)rewardTemplate).craftingRecipe_id;
            CraftingRecipeTemplate template = Config.Shared.GetCraftingRecipeById(recipeId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                // Recipes have a header only.
                desc = string.Empty;
            }
        }
        else if (rewardTemplate is TitanGearReward)
        {
            string gearId = ((TitanGearReward)rewardTemplate).gear_id;
            TitanGearTemplate template = Config.Shared.GetTitanGearById(gearId);
            if (template != null)
            {
                header = Lang.Tran(template.name);
                // Gear descriptions come pre-built from TitanGear rather than from a translation
                // key.
                desc = TitanGear.CreateDescriptionWithEquippableTitans(template);
            }
        }

        // The tooltip is only updated, and true returned, when at least one string is non-null.
        if (header != null || desc != null)
        {
            tooltip.Set(header, desc);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Splits the required resource amount into donationChunks equal pieces, rounding up. For
    /// example, amount 1000 with 3 chunks gives (1000 + 2) / 3 = 334, so three donations always
    /// cover the total. A null template or missing resourceRequired gives 0.
    /// </summary>
    public static int DonationChunkAmount(this AllianceProjectTemplate template)
    {
        if (template != null && template.resourceRequired != null)
        {
            int chunkAmount = (template.resourceRequired.amount + template.donationChunks - 1) / template.donationChunks; // round up
            return chunkAmount;
        }
        return 0;
    }

    /// <summary>
    /// Base experience granted by the material, truncated to int. A null reward or unresolved
    /// material yields 0.
    /// </summary>
    public static int GetExperienceAmount(this MaterialReward matReward)
    {
        if(matReward != null && matReward.material != null)
        {
            return (int)matReward.material.experienceGiven;
        }

        return 0;
    }

    /// <summary>
    /// Returns the base experience and reports the element-match bonus separately through
    /// bonusAmount, which callers must add themselves. For example, experienceGiven 100 with
    /// materialMatchBonus 0.25 on a matching element returns 100 with bonusAmount 25. bonusAmount
    /// is reset to 0 first, so every exit path leaves it defined.
    /// </summary>
    public static int GetExperienceAmountWithBonus(this MaterialReward matReward, out int bonusAmount, TitanElementType element)
    {
        bonusAmount = 0;
        if (matReward != null && matReward.material != null)
        {
            int amount = (int)matReward.material.experienceGiven;
            // The wildcard element never earns the match bonus, even though ElementsMatch is not
            // consulted for it.
            if (element != TitanElementType.TitanElementWildcard && ConfigUtils.ElementsMatch(element, matReward.material.materialElement))
            {
                // FloorToInt truncates fractional bonuses. For example, 0.25 × 10 = 2.5 becomes 2.
                bonusAmount = Mathf.FloorToInt(amount * Config.Shared.globals.materialMatchBonus);
            }
            return amount;
        }

        return 0;
    }

    /// <summary>
    /// Unused is the sentinel returned when no material is resolved.
    /// </summary>
    public static TitanElementType GetElementType(this MaterialReward matReward)
    {
        if (matReward != null && matReward.material != null)
        {
            return matReward.material.materialElement;
        }

        return TitanElementType.Unused;
    }

    /// <summary>
    /// The image getters for MaterialReward and TimeLimitedEvolutionMaterialReward return sprites
    /// already stored on the resolved material. Several others below resolve a sprite id through
    /// ResourceLoader at call time.
    /// </summary>
    public static UnityAsset GetUiImage(this MaterialReward matReward)
    {
        if(matReward != null && matReward.material != null)
        {
            return matReward.material.uiImage;
        }

        return null;
    }

    public static ScalingSprite GetScalingSprite(this MaterialReward matReward)
    {
        if (matReward != null && matReward.material != null)
        {
            return matReward.material.uiScalingSprite;
        }

        return null;
    }

    /// <summary>
    /// Returns the translated material name, or null when the material is unresolved.
    /// PopulateTooltip passes this value into its [name] placeholder.
    /// </summary>
    public static string GetName(this MaterialReward matReward)
    {
        if (matReward != null && matReward.material != null)
        {
            return Lang.Tran(matReward.material.name);
        }

        return null;
    }

    /// <summary>
    /// Resolves the full-size sprite by id. The reward overloads below delegate here, so they
    /// resolve the sprite the same way.
    /// </summary>
    public static ScalingSprite GetScalingSprite(this EvolutionMaterialTemplate evolutionMaterial)
    {
        if (evolutionMaterial != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(evolutionMaterial.uiScalingSprite_id);
        }
        return null;
    }

    /// <summary>
    /// Same as GetScalingSprite but for the icon-sized sprite id.
    /// </summary>
    public static ScalingSprite GetIconScalingSprite(this EvolutionMaterialTemplate evolutionMaterial)
    {
        if (evolutionMaterial != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(evolutionMaterial.uiIconScalingSprite_id);
        }
        return null;
    }

    /// <summary>
    /// Null-guards the reward and its material, then delegates to the template extension above.
    /// </summary>
    public static ScalingSprite GetScalingSprite(this EvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.GetScalingSprite();
        }
        return null;
    }

    public static ScalingSprite GetIconScalingSprite(this EvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.GetIconScalingSprite();
        }
        return null;
    }

    /// <summary>
    /// Each GetName overload returns the translated name of the linked object, or null when the
    /// reward or its link is missing.
    /// </summary>
    public static string GetName(this EvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return Lang.Tran(matReward.evolutionMaterial.name);
        }

        return null;
    }

    /// <summary>
    /// Returns the evolution prefab asset stored on the material, without a loader lookup.
    /// </summary>
    public static UnityAsset GetEvoPrefab(this EvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.evoPrefab;
        }
        return null;
    }

    /// <summary>
    /// Reads the already stored sprite from the time-limited material's object, unlike the
    /// EvolutionMaterialReward overload, which resolves by id.
    /// </summary>
    public static ScalingSprite GetScalingSprite(this TimeLimitedEvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.uiScalingSprite;
        }
        return null;
    }

    public static ScalingSprite GetIconScalingSprite(this TimeLimitedEvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.uiIconScalingSprite;
        }
        return null;
    }

    public static string GetName(this TimeLimitedEvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return Lang.Tran(matReward.evolutionMaterial.name);
        }

        return null;
    }

    public static UnityAsset GetEvoPrefab(this TimeLimitedEvolutionMaterialReward matReward)
    {
        if (matReward != null && matReward.evolutionMaterial != null)
        {
            return matReward.evolutionMaterial.evoPrefab;
        }
        return null;
    }

    public static string GetName(this CraftingResourceReward matReward)
    {
        if (matReward != null && matReward.craftingResource != null)
        {
            return Lang.Tran(matReward.craftingResource.name);
        }

        return null;
    }

    /// <summary>
    /// Translated description of the linked crafting resource, or null when unresolved.
    /// </summary>
    public static string GetDescription(this CraftingResourceReward matReward)
    {
        if (matReward != null && matReward.craftingResource != null)
        {
            return Lang.Tran(matReward.craftingResource.description);
        }

        return null;
    }

    /// <summary>
    /// Crafting resource sprites are resolved by id. The CraftingResourceReward overloads further
    /// down delegate to these two methods after null-checking the link.
    /// </summary>
    public static ScalingSprite GetIconScalingSprite (this CraftingResourceTemplate craftingResource)
    {
        if (craftingResource != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(craftingResource.uiIconScalingSprite_id);
        }
        return null;
    }

    public static ScalingSprite GetPortraitScalingSprite(this CraftingResourceTemplate craftingResource)
    {
        if (craftingResource != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(craftingResource.portraitPanelSprite_id);
        }
        return null;
    }

    public static ScalingSprite GetIconScalingSprite(this CraftingResourceReward craftingResourceReward)
    {
        if (craftingResourceReward != null && craftingResourceReward.craftingResource != null)
        {
            return craftingResourceReward.craftingResource.GetIconScalingSprite();
        }
        return null;
    }

    public static ScalingSprite GetPortraitScalingSprite(this CraftingResourceReward craftingResourceReward)
    {
        if (craftingResourceReward != null && craftingResourceReward.craftingResource != null)
        {
            return craftingResourceReward.craftingResource.GetPortraitScalingSprite();
        }
        return null;
    }

    /// <summary>
    /// Uses the subscription template's image_id as the scaling sprite id.
    /// </summary>
    public static ScalingSprite GetScalingSprite(this RewardSubscriptionReward rewardSubscription)
    {
        if (rewardSubscription != null && rewardSubscription.rewardSubscription != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(rewardSubscription.rewardSubscription.image_id);
        }
        return null;
    }

    /// <summary>
    /// Gear, boost and titan sprite getters all follow one pattern: a null template gives null,
    /// otherwise the stored id is looked up through ResourceLoader.
    /// </summary>
    public static ScalingSprite GetScalingSprite(this TitanGearTemplate gearTemplate)
    {
        if (gearTemplate != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(gearTemplate.uiScalingSprite_id);
        }

        return null;
    }

    public static ScalingSprite GetIconScalingSprite(this TitanGearTemplate gearTemplate)
    {
        if (gearTemplate != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(gearTemplate.uiIconScalingSprite_id);
        }

        return null;
    }

    public static ScalingSprite GetScalingSprite(this BaseBoost boostTemplate)
    {
        if (boostTemplate != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(boostTemplate.uiImage_id);
        }

        return null;
    }

    public static ScalingSprite GetPortraitScalingSprite(this TitanTemplate titanTemplate)
    {
        if (titanTemplate != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(titanTemplate.portrait_id);
        }
        return null;
    }

    public static ScalingSprite GetRoostScalingSprite(this TitanTemplate titanTemplate)
    {
        if (titanTemplate != null)
        {
            return ResourceLoader.Instance.GetScalingSpriteByID(titanTemplate.roostSelectPortrait_id);
        }
        return null;
    }

    /// <summary>
    /// Load Streaming Small Icon into the UIScalingSprite
    /// </summary>
    /// <param name="titanTemplate">Titan Config</param>
    /// <param name="sprite">UIScalingSprite</param>
    /// <returns>Return true if sprite was found else return back false</returns>
    public static bool LoadSmallIconInto(this TitanTemplate titanTemplate, UIScalingSprite sprite)
    {
        if (titanTemplate != null)
        {
            // Uses the generic missing-live-image sprite from uiConfig as the fallback when the
            // streaming icon id does not resolve.
            return LoadStreamingSpriteInto(sprite, titanTemplate.streamingSmallIcon_id, Config.Shared.uiConfig.liveImageMissingGeneric);
        }
        return false;
    }

    /// <summary>
    /// Load Streaming Large Portrait into the UIScalingSprite
    /// </summary>
    /// <param name="titanTemplate">Titan Config</param>
    /// <param name="sprite">UIScalingSprite</param>
    /// <returns>Return true if sprite was found else return back false</returns>
    public static bool LoadLargePortraitInto(this TitanTemplate titanTemplate, UIScalingSprite sprite)
    {
        if (titanTemplate != null)
        {
            return LoadStreamingSpriteInto(sprite, titanTemplate.streamingLargePortrait_id, Config.Shared.uiConfig.liveImageMissingGeneric);
        }
        return false;
    }

    /// <summary>
    /// Get Streaming Large Portrait as ScalingSprite
    /// </summary>
    /// <param name="titanTemplate">Titan Config</param>
    /// <returns>Return ScalingSprite if found else return back null</returns>
    public static object GetLargePortrait(this TitanTemplate titanTemplate)
    {
        if (titanTemplate != null)
        {
            // Returns the resolved sprite typed as object, or null when the template is null or
            // the id does not resolve.
            return ResourceLoader.Instance.GetScalingSpriteByID(titanTemplate.streamingLargePortrait_id);
        }
        return null;
    }

    /// <summary>
    /// Responsible for searching scalingSpriteId streaming sprite and if found load the streaming sprite else load the fallback unity sprite
    /// </summary>
    /// <param name="UIScalingSprite">UIScalingSprite</param>
    /// <param name="scalingSpriteId">Streaming Scaling Sprite ID</param>
    /// <param name="fallback">Fallback sprite</param>
    private static bool LoadStreamingSpriteInto(UIScalingSprite sprite, string scalingSpriteId, ScalingSprite fallback)
    {
        // Without a target sprite nothing is loaded and the result is false, even if the id would
        // resolve.
        if (sprite == null)
        {
            return false;
        }
        // The streaming sprite takes priority. The fallback is only loaded when the id does not
        // resolve. False means neither could be loaded.
        ScalingSprite scalingSprite = ResourceLoader.Instance.GetScalingSpriteByID(scalingSpriteId);
        if (scalingSprite != null)
        {
            ResourceLoader.Instance.LoadInto(sprite, scalingSprite);
            return true;
        }
        if (fallback != null)
        {
            ResourceLoader.Instance.LoadInto(sprite, fallback);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Load streaming UI image else fallback to bundle UI Image if the streaming feature flag is disabled.
    /// </summary>
    /// <param name="spellTemplate">Titan Spell Template</param>
    /// <param name="sprite">UIScalingSprite</param>
    public static void LoadUiImageInto(this SpellTemplate spellTemplate, UIScalingSprite sprite)
    {
        // The feature flag defaults to off, in which case no streaming lookup is attempted at all.
        bool isSpellIconFlagOn = FeatureFlags.CheckFlag("streamingTitanSpellIcons", false);
        ScalingSprite scalingSprite = isSpellIconFlagOn ? ResourceLoader.Instance.GetScalingSpriteByID(spellTemplate.streamingUiImage_id) : null;
        if (scalingSprite != null)
        {
            ResourceLoader.Instance.LoadInto(sprite, scalingSprite);
        }
        else
        {
            // Also taken when the flag is on but the streaming id does not resolve, so the bundled
            // uiImage is always the final source.
            ResourceLoader.Instance.LoadInto(sprite, spellTemplate.uiImage);
        }
    }

    /// <summary>
    /// Resolves the bundle an asset belongs to using the baked config. The asset is matched by id,
    /// not by reference, so a live-config asset with the same id maps to the baked entry's bundle.
    /// Returns null when the asset, its baked entry or the bundle is missing.
    /// </summary>
    public static UnityAssetBundle GetBakedBundle(this UnityAsset asset)
    {
        if (asset == null)
        {
            return null;
        }
        UnityAsset bakedAsset = Config.SharedBaked.GetUnityAssetById(asset.id);
        if (bakedAsset == null)
        {
            return null;
        }
        return Config.SharedBaked.GetUnityAssetBundleById(bakedAsset.bundle_id);
    }

    /// <summary>
    /// Decide if this asset is in a core download vs. a feature download
    /// </summary>
    /// <param name="asset">the asset config</param>
    /// <returns>true if its a core bundle, false if its a feature bundle</returns>
    public static bool IsCore(this UnityAsset asset)
    {
        // When asset bundles are disabled, every asset is treated as core.
        if (!AppConfig.ASSET_BUNDLES)
        {
            return true; // if no bundles are being downloaded everything is core
        }

        // An asset with no baked bundle is not rejected here. It falls into the re-check below
        // together with the core case, while a known non-core bundle returns false directly.
        bool isCore = (asset.GetBakedBundle() != null && BundleLoader.IsBundleCore(asset.GetBakedBundle()));
        bool checkAlternative = isCore || asset.GetBakedBundle() == null;
        if (checkAlternative)
        {
            // The re-check looks the asset up again by id in the baked config and requires that
            // entry's bundle to exist and be core.
            UnityAsset bakedAsset = Config.SharedBaked.GetUnityAssetById(asset.id);
            return bakedAsset != null && bakedAsset.GetBakedBundle() != null && BundleLoader.IsBundleCore(bakedAsset.GetBakedBundle());
        }

        return false;
    }

    /// <summary>
    /// Live projects are always active. Staging projects count as active only for a debug profile
    /// in the current session.
    /// </summary>
    public static bool IsStatusActive(this TemporaryAllianceProject project)
    {
        return project.liveStatus == LiveStatus.Live ||
            ((project.liveStatus == LiveStatus.Staging) && Session.Instance.Profile.IsDebug);
    }

    /// <summary>
    /// Both time bounds are inclusive. A timestamp equal to startTime or donationEndTime still
    /// allows donating, provided the status check also passes.
    /// </summary>
    public static bool CanDonate(this TemporaryAllianceProject project, long timestamp)
    {
        return timestamp >= (long)project.startTime &&
            timestamp <= (long)project.donationEndTime && IsStatusActive(project);
    }

    public static AllianceProjectTemplate GetNextLevel(this AllianceProjectTemplate template)
    {
        // Linear scan over all alliance projects for the same upgrade path at level + 1. Returns
        // null at the top level, and the first match if several share a level.
        return Config.Shared.allianceProjects.FirstOrDefault(t => t.upgradePath_id == template.upgradePath_id && t.level == template.level + 1);
    }

    public static AllianceProjectTemplate GetPreviousLevel(this AllianceProjectTemplate template)
    {
        // Mirror of GetNextLevel for level - 1, so it returns null at the lowest level.
        return Config.Shared.allianceProjects.FirstOrDefault(t => t.upgradePath_id == template.upgradePath_id && t.level == template.level - 1);
    }

    /// <summary>
    /// Dispatches on the runtime type to the matching overload below. The checks run in order and
    /// the first matching type test wins. Reward types not listed, and a null reward, which matches
    /// no type test, are treated as valid.
    /// </summary>
    public static bool IsRewardValid(this BaseReward reward)
    {
        if (reward is AllianceCurrencyReward)
 			return IsRewardValid(reward as AllianceCurrencyReward);
        if (reward is AllianceRoleReward)
 			return IsRewardValid(reward as AllianceRoleReward);
        if (reward is BattleBoosterReward)
 			return IsRewardValid(reward as BattleBoosterReward);
        if (reward is BundleReward)
 			return IsRewardValid(reward as BundleReward);
        if (reward is BuildingReward)
 			return IsRewardValid(reward as BuildingReward);
        if (reward is ChestReward)
 			return IsRewardValid(reward as ChestReward);
        if (reward is CraftingRecipeReward)
 			return IsRewardValid(reward as CraftingRecipeReward);
        if (reward is CraftingResourceReward)
 			return IsRewardValid(reward as CraftingResourceReward);
        if (reward is CurrencyReward)
 			return IsRewardValid(reward as CurrencyReward);
        if (reward is EvolutionMaterialReward)
 			return IsRewardValid(reward as EvolutionMaterialReward);
        if (reward is GiftReward)
 			return IsRewardValid(reward as GiftReward);
        if (reward is MaterialReward)
 			return IsRewardValid(reward as MaterialReward);
        if (reward is RelicReward)
 			return IsRewardValid(reward as RelicReward);
        if (reward is RewardSubscriptionReward)
 			return IsRewardValid(reward as RewardSubscriptionReward);
        if (reward is StatueReward)
 			return IsRewardValid(reward as StatueReward);
        if (reward is SwitchReward)
 			return IsRewardValid(reward as SwitchReward);
        if (reward is TimeLimitedAncientReward)
 			return IsRewardValid(reward as TimeLimitedAncientReward);
        if (reward is TimeLimitedEvolutionMaterialReward)
 			return IsRewardValid(reward as TimeLimitedEvolutionMaterialReward);
        if (reward is TimeLimitedPerkReward)
 			return IsRewardValid(reward as TimeLimitedPerkReward);
        if (reward is TitanLevelReward)
 			return IsRewardValid(reward as TitanLevelReward);
        return true;
    }
    /// <summary>
    /// Each overload below is valid only when the reward is non-null and its resolved link object
    /// is present. Calling an overload with a statically typed subclass skips the dispatcher and
    /// goes straight to that check.
    /// </summary>
    public static bool IsRewardValid(this AllianceCurrencyReward reward)
    {
        return reward != null && reward.resource != null;
    }
    public static bool IsRewardValid(this AllianceRoleReward reward)
    {
        return reward != null && reward.role != null;
    }
    public static bool IsRewardValid(this BattleBoosterReward reward)
    {
        return reward != null && reward.boost != null;
    }
    public static bool IsRewardValid(this BundleReward reward)
    {
        return reward != null && reward.bundleId != null;
    }
    public static bool IsRewardValid(this BuildingReward reward)
    {
        return reward != null && reward.building != null;
    }
    public static bool IsRewardValid(this ChestReward reward)
    {
        return reward != null && reward.chestId != null;
    }
    public static bool IsRewardValid(this CraftingRecipeReward reward)
    {
        return reward != null && reward.craftingRecipe != null;
    }
    public static bool IsRewardValid(this CraftingResourceReward reward)
    {
        return reward != null && reward.craftingResource != null;
    }
    public static bool IsRewardValid(this CurrencyReward reward)
    {
        return reward != null && reward.resource != null;
    }
    public static bool IsRewardValid(this EvolutionMaterialReward reward)
    {
        return reward != null && reward.evolutionMaterial != null;
    }
    public static bool IsRewardValid(this GiftReward reward)
    {
        return reward != null && reward.gift != null;
    }
    public static bool IsRewardValid(this MaterialReward reward)
    {
        return reward != null && reward.material != null;
    }
    public static bool IsRewardValid(this RelicReward reward)
    {
        return reward != null && reward.relicId != null;
    }
    public static bool IsRewardValid(this RewardSubscriptionReward reward)
    {
        return reward != null && reward.rewardSubscription != null;
    }
    public static bool IsRewardValid(this StatueReward reward)
    {
        return reward != null && reward.statue != null;
    }
    public static bool IsRewardValid(this SwitchReward reward)
    {
        return reward != null && reward.playerSwitch != null;
    }
    public static bool IsRewardValid(this TimeLimitedEvolutionMaterialReward reward)
    {
        return reward != null && reward.evolutionMaterial != null;
    }
    public static bool IsRewardValid(this TimeLimitedAncientReward reward)
    {
        return reward != null && reward.ancient != null;
    }
    public static bool IsRewardValid(this TimeLimitedPerkReward reward)
    {
        return reward != null && reward.perk != null;
    }
    public static bool IsRewardValid(this TitanLevelReward reward)
    {
        return reward != null && reward.titan != null;
    }

    /// <summary>
    /// Resolves the gear template for a gear transfer object by its titanGearId. The result is
    /// whatever Config.Shared.GetTitanGearById returns for that id.
    /// </summary>
    public static TitanGearTemplate GearTemplate(this TitanGearTO g)
    {
        return Config.Shared.GetTitanGearById(g.titanGearId);
    }
}
