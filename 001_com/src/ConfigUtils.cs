using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using raksha;
using Bounds = com.torvinex.wolf.config.Bounds;

public static class ConfigUtils {

    /// <summary>
    /// Returns the fixed time used for updates. Use this instead of Time.fixedDeltaTime
    /// so it also works in headless clients.
    /// </summary>
    public static float fixedDeltaTime {
        get {
            // Headless clients have no Unity time settings, so a fixed step is used: 60/900 s is
            // about 0.0667 s, or 15 ticks per second.
            return Session.IsHeadless ? 60 / 900f : Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// A place to get the id/key for a config item and insulate us from
    /// the difference in types between e.g. TroopTemplate and TroopConfig.
    /// </summary>
    public static string GetId(EntityTemplate template) {
        if(template is BuildingTemplate) return ((BuildingTemplate)template).id;
        if(template is TroopTemplate) return ((TroopTemplate)template).id;
        if(template is ProjectileTemplate) return ((ProjectileTemplate)template).id;
        if(template is BannerTemplate) return ((BannerTemplate)template).id;
        // Unknown template types fall back to their ToString text, which is a type name rather
        // than an id.
        return template + "";
    }

    public static bool HasCost(List<BaseReward> prices) {
        if (prices != null) {
            for (int i = 0; i < prices.Count; i++) {
                if (HasCost(prices[i]))
                    return true;
            }
        }
        return false;
    }

    public static bool HasCost(BaseReward price) {
        if(price != null) {
            if(price is CurrencyReward) {
                CurrencyReward reward = price as CurrencyReward;
                if(reward != null) {
                    return HasCost(reward.resource);
                }
            } else if (price is CraftingResourceReward) {
                CraftingResourceReward reward = price as CraftingResourceReward;
                // Non-currency prices need a template and a positive quantity to count as a cost.
                if (reward != null && reward.craftingResource != null && reward.quantity > 0) {
                    return true;
                }
            } else if(price is BattleBoosterReward) {
                BattleBoosterReward reward = price as BattleBoosterReward;
                if (reward != null && reward.boost != null && reward.quantity > 0) {
                    return true;
                }
            } else if (price is EvolutionMaterialReward) {
                EvolutionMaterialReward reward = price as EvolutionMaterialReward;
                if (reward != null && reward.evolutionMaterial != null && reward.quantity > 0) {
                    return true;
                }
            }
        }
        return false;
    }

    public static bool HasCost(Resource res) {
        // NA-type or non-positive amounts count as free.
        return res != null && res.amount > 0 && !(res.type == ResourceType.NA);
    }

    /// <summary>
    /// Returns true if the resource type has a cap
    /// </summary>
    public static bool HasCap(ResourceType type) {
        // Only Gold and Astralite have storage caps.
        return type == ResourceType.Gold || type == ResourceType.Astralite;
    }

    /// <summary>
    /// The two bounds exclusive to min and max. You must use the result
    /// to know if the range is valid or not.
    /// </summary>
    public static bool HasRange(IntRange range) {
        // A range counts as set when either bound is non-zero. A deliberate 0 to 0 range therefore
        // reads as unset.
        return range != null && (range.min != 0 || range.max != 0);
    }

    /// <summary>
    /// The two bounds exclusive to min and max. You must use the result
    /// to know if the range is valid or not.
    /// </summary>
    public static bool HasRange(FloatRange range) {
        return range != null && (range.min != 0f || range.max != 0f);
    }

    /// <summary>
    /// Returns true if the resource type can be bought using premium currency.
    /// </summary>
    /// <param name="type">The resource type to query.</param>
    /// <returns>True if this resource can be bought, false otherwise</returns>
    public static bool CanBeTransferedFromPremium(ResourceType type, PointsEvent pointsEvent)
    {
        switch (type)
        {
            case ResourceType.Platinum:
            case ResourceType.Stones:
            case ResourceType.Gold:
                return true;
            case ResourceType.EventResource1:
                // Event resource is buyable only while an event sets a positive buy cost.
                if (pointsEvent != null && pointsEvent.resourceBuyCost > 0)
                {
                    return true;
                }
                break;
        }

        return false;
    }

    /// <summary>
    /// Create an empty bounds
    /// </summary>
    public static Bounds CreateBounds() {
        return new Bounds(Config.GameHandle.Root);
    }

    /// <summary>
    /// Create a bounds from a minimum coordinate and a size
    /// </summary>
    public static Bounds CreateBounds(Vector2f min, Vector2f size) {
        return new Bounds(Config.GameHandle.Root) { min = min, size = size };
    }

    /// <summary>
    /// Create a bounds from x and y coordinates and width and height sizes
    /// </summary>
    public static Bounds CreateBounds(float x, float y, float w, float h) {
        return CreateBounds(CreateVector2f(x, y), CreateVector2f(w, h));
    }

    /// <summary>
    /// Create a bounds from a rect with min coordinates and size
    /// </summary>
    public static Bounds CreateBounds(Rect rect) {
        return CreateBounds(CreateVector2f(rect.min.x, rect.min.y), CreateVector2f(rect.size.x, rect.size.y));
    }

    /// <summary>
    /// Create a rect from bounds
    /// </summary>
    public static Rect CreateRectFromBounds(Bounds bounds) {
        if(bounds == null) {
            return new Rect();
        }
        return new Rect(bounds.min.x, bounds.min.y, bounds.size.x, bounds.size.y);
    }

    /// <summary>
    /// Create a Vector2f from x and y values
    /// </summary>
    public static Vector2f CreateVector2f(float x, float y) {
        return new Vector2f(Config.GameHandle.Root){ x = x, y = y };
    }

    /// <summary>
    /// Create a resource
    /// </summary>
    public static Resource CreateResource(this ResourceType type, int amount) {
        return new Resource(Config.GameHandle.Root) { amount = amount, type = type };
    }

    /// <summary>
    /// Determines if two upgradePaths are the same
    /// Ignoring the level on the end. E.g. castle-1 and castle-2.
    /// </summary>
    public static bool SameUpgradePath(string id1, string id2) {
        return GetIdPrefix(id1) == GetIdPrefix(id2);
    }

    /// <summary>
    /// Matches against a BooleanOrDontCare type
    /// We Assume DontCare is picked because you don't care, so return true in that case
    /// </summary>
    public static bool MatchesBooleanOrDontCare(bool value, BooleanOrDontCare requirement) {
        if (requirement == BooleanOrDontCare.DontCare) {
            return true;
        }
        // Without DontCare, the flag must equal the requirement exactly.
        return requirement == BooleanOrDontCare.True && value == true || requirement == BooleanOrDontCare.False && value == false;
    }

    /// <summary>
    /// Get the current value or the new one depending if we care about it or not
    /// </summary>
    public static bool NewValueIfWeCare(bool currentValue, BooleanOrDontCare newValue) {
        switch (newValue) {
        case BooleanOrDontCare.DontCare:
            return currentValue;
        default:
            return newValue == BooleanOrDontCare.True;
        }
    }

    /// <summary>
    /// Gets the ID prefix of an item from the world, so removing the level at the end
    /// </summary>
    public static string GetIdPrefix(string id) {

        string idPrefix = id;
        int idx = id.LastIndexOf('-');

        if (idx >= 0) {

            // The substring keeps the '-', so it parses as a negative number. For "castle-2" it
            // parses "-2" and the prefix becomes "castle". For "fire-bolt" the parse fails and the
            // whole id is kept. A null id throws.
            string strLevel = id.Substring(idx, id.Length - idx);

            int level = 0;

            if (int.TryParse(strLevel, out level)) {
                idPrefix = id.Substring(0, idx);
            }
        }
        return idPrefix;
    }

    /// <summary>
    /// Gets the ID of an item with a level added to the end
    /// Making it a complete id for the next level
    /// </summary>
    public static string GetIdLevel(string idPrefix, int level) {
        // This is the inverse of GetIdPrefix: "castle" and 2 give "castle-2".
        return idPrefix + "-" + level;
    }

    public static EntityTemplate GetFirstLevelOfEntity(EntityTemplate template) {
        if(template is TroopTemplate) {
            return Config.Shared.troops.FirstOrDefault((TroopTemplate t) => {
                return t.upgradePath == template.upgradePath && t.level == 1;
            });
        }
        if(template is BuildingTemplate) {
            return Config.Shared.buildings.FirstOrDefault((BuildingTemplate t) => {
                return t.upgradePath == template.upgradePath && t.level == 1;
            });
        }
        return null;
    }

    /// <summary>
    /// Grabs all levels of the given troop template.
    /// </summary>
    /// <param name="sortFunc">
    /// You can provide a sort function that will sort the return list in any way.
    /// </param>
    public static List<TroopTemplate> GetAllLevelsBelow(TroopTemplate template, Func<TroopTemplate, TroopTemplate, int> sortFunc) {
        var list = Config.Shared.troops.Where(t => t.upgradePath == template.upgradePath && t.level <= template.level).ToList();
        var sortFuncToUse = sortFunc ?? GetAllLevelsBelowSortAscending;
        // Defaults to ascending level. The list includes the given level itself.
        list.Sort((a, b) => sortFuncToUse(a, b));
        return list;
    }

    static int GetAllLevelsBelowSortAscending(TroopTemplate a, TroopTemplate b) {
        return a.level - b.level;
    }

    /// <summary>
    /// Find the time taken to complete the battle result (by looking at the last timed event)
    /// </summary>
    public static TimeSpan GetTimeTaken(this BattleResultTO result, bool ignorePreBattleStage = true) {
        TimeSpan timeTaken = TimeSpan.Zero;
        // Reads inputs.Length without checking inputs for null. Only replay itself is checked.
        if (result.replay != null && result.replay.inputs.Length > 0) {
            PlayerInputTO lastInput = result.replay.inputs.Last();

            // Converts ticks to seconds. Worked example: tick 900 at 60/900 s per tick is 60 s.
            var inputTime = (float)lastInput.tickNumber * fixedDeltaTime;

            if (ignorePreBattleStage) {
                PlayerInputTO firstInput = result.replay.inputs.First();
                // With a single input there is no earlier stage to subtract, so the full time to
                // that input is kept.
                if(firstInput != lastInput) {
                    inputTime -= (float)firstInput.tickNumber * fixedDeltaTime;
                }
            }

            timeTaken = TimeSpan.FromSeconds(inputTime);
        }
        return timeTaken;
    }

    /// <summary>
    /// Creates a list of the raided resources from a battle result
    /// </summary>
    /// <param name="negateValues">Used when wanting to calculate the amount taken from the loser instead of the amount won </param>
    /// <returns></returns>
    public static List<Resource> GetRaidedResources(this BattleResultTO resultTo, bool negateValues = false) {
        var list = new List<Resource>
        {
            CreateResource(ResourceType.Gold, (resultTo.raidedGoldStorage + resultTo.raidedGoldMine) * (negateValues ? -1 : 1))
        };

        return list;
    }

    /// <summary>
    /// To retrieve the alliance portal requirment from the level
    /// </summary>
    public static AlliancePortalTemplate GetAlliancePortalLevel(int level) {
        return Config.Shared.alliancePortals.FirstOrDefault(p => p.portalLevel == level);
    }

    /// <summary>
    /// Builds the perk description lines for an alliance project
    /// </summary>
    public static string GetProjectPerkString(this AllianceProjectTemplate template) {
        List<string> displayedPerks = new List<string>();

        if (template.perks != null) {
            foreach (PerkTemplate perk in template.perks) {
                string perkLine = GetPerkLine(perk);
                if (!string.IsNullOrEmpty(perkLine)) {
                    displayedPerks.Add(perkLine);
                }
            }
        }

        if (template.famePoints > 0) {
            string famePointsKey = template.temporary ? "alliance-fame-reward-temp" : "alliance-fame-reward";
            displayedPerks.Add(Lang.Tran(famePointsKey, "Fame", StringUtils.AddCommasToNumber((long)template.famePoints)));
        }

        return string.Join("\n", displayedPerks.ToArray());
    }

    /// <summary>
    /// Create a string line for this Perk Reward
    /// </summary>
    /// <param name="perk"></param>
    /// <returns></returns>
    public static string GetPerkLine(PerkTemplate perk) {
        PerkModifierType perkType = GetPerkModifierType(perk);
        string langKey = "perk-" + perkType.ToString() + "-line";
        string lang = string.Empty;
        // Perk types with no translation produce an empty line, and GetProjectPerkString skips
        // those lines unless a role wording is added.
        if (Lang.HasTran(langKey)) {
            lang = Lang.Tran(langKey, "Value", getPerkValue(perk));
        }

        lang = AddRoleToPerkLine(perk, lang);

        return lang;
    }

    public static string AddRoleToPerkLine(PerkTemplate perk, string oldLine) {

        string newLine = oldLine;
        if (perk.requirement != null) {

            string langKey = null;
            string role = null;

            if (perk.requirement is AllianceRoleRequirement) {
                langKey = "perk-for-role";
                AllianceRoleRequirement req = perk.requirement as AllianceRoleRequirement;
                role = req.role_id;

            } else if (perk.requirement is RequirementCombinator) {
                RequirementCombinator combinator = perk.requirement as RequirementCombinator;
                // Only a NOT over exactly one role requirement gets a role wording. Other
                // combinations leave the line unchanged.
                if (combinator.Operator == RequirementOperator.Not && combinator.requirements.Length == 1) {
                    if (combinator.requirements[0] is AllianceRoleRequirement) {
                        langKey = "perk-for-not-role";
                        AllianceRoleRequirement req = combinator.requirements[0] as AllianceRoleRequirement;
                        role = req.role_id;
                    }
                }
            }

            // Without both a key and a role, the original line is returned untouched.
            if (!string.IsNullOrEmpty(langKey) && !string.IsNullOrEmpty(role)) {
                newLine = Lang.Tran(langKey, new Dictionary<string, string> { { "perk", oldLine }, { "role", AllianceUtils.GetLocalisedRolePlural(role) } });
            }
        }

        return newLine;
    }

    /// <summary>
    /// To retrieve the perkModifierType from the appropriate perk subclass
    /// </summary>
    /// <param name="perk"></param>
    /// <returns></returns>
    public static PerkModifierType GetPerkModifierType(PerkTemplate perk) {
        if (perk is ValueModifierPerk)
            return ((ValueModifierPerk)perk).perkType;
        if (perk is TitanValueModifierPerk)
            return ((TitanValueModifierPerk)perk).perkType;
        if (perk is TroopModifierPerk)
            return ((TroopModifierPerk)perk).perkType;
        return PerkModifierType.Unassigned;
    }

    /// <summary>
    /// calculate the value to be displayed
    /// </summary>
    public static string getPerkValue(PerkTemplate perk) {

        PerkModifierType perkType = GetPerkModifierType(perk);
        float origValue = perk is ValueModifierPerk ? ((ValueModifierPerk)perk).value : 0;

        switch (perkType) {
        // Cap perks show the resulting total rather than the increment: the perk value plus the
        // role's base maxLimit, which is 0 if no role uses this perk type.
        case PerkModifierType.AllianceChampionCapAdd:
            return (origValue + FindMaxLimit(PerkModifierType.AllianceChampionCapAdd)).ToString();
        case PerkModifierType.AllianceDefenderCapAdd:
            return (origValue + FindMaxLimit(PerkModifierType.AllianceDefenderCapAdd)).ToString();
        case PerkModifierType.AllianceLordCapAdd:
            return (origValue + FindMaxLimit(PerkModifierType.AllianceLordCapAdd)).ToString();
        case PerkModifierType.AllianceSquireCapAdd:
            return (origValue + FindMaxLimit(PerkModifierType.AllianceSquireCapAdd)).ToString();
        case PerkModifierType.AllianceTreasurerCapAdd:
            return (origValue + FindMaxLimit(PerkModifierType.AllianceTreasurerCapAdd)).ToString();
        case PerkModifierType.AllianceMemberCapAdd:
            return (origValue + Config.Shared.globals.allianceMaxMembers).ToString();
        case PerkModifierType.DefensiveHpMultiplier:
        case PerkModifierType.DefensiveHpMultiplierNonAlliance:
        case PerkModifierType.HarvestGoldBonus:
        case PerkModifierType.OffensiveGoldBonus:
            // These perks are stored as fractions and shown as percentages: 0.25 shows as 25.
            return (100 * origValue).ToString();
        case PerkModifierType.OffensivePlatinumBonus:
            return origValue.ToString();
        case PerkModifierType.ExtraOffensiveSquad:
            if (perk is TroopModifierPerk) {
                TroopModifierPerk troopPerk = (TroopModifierPerk)perk;

                // The squad size is how many of this troop fit on the banner. Worked example: 12
                // slots at 3 slots per troop gives 4. Integer division drops any remainder, and a
                // troop needing 0 slots throws.
                int value = troopPerk.banner.numTroopSlots / troopPerk.troopType.bannerSlotsRequired;
                return GetPerkSpawnedTroopString(troopPerk.troopType, value);
            }
            break;
        case PerkModifierType.ExtraDefensiveSquad:
            if (perk is TroopModifierPerk) {
                TroopModifierPerk troopPerk = (TroopModifierPerk)perk;

                int value = troopPerk.value;
                return GetPerkSpawnedTroopString(troopPerk.troopType, value);
            }
            break;
        }
        return origValue.ToString();
    }

    private static string GetPerkSpawnedTroopString(TroopTemplate troop, int amount) {

        string name = Lang.Tran(troop.name);
        string levelLabel = Lang.Tran("level-n", "Level", troop.level.ToString());
        return amount.ToString() + "x " + name + " (" + levelLabel + ")";
    }

    /// <summary>
    /// Find the max troop slot allowance you have provided with this perk to place on your banner
    /// </summary>
    /// <param name="perk"></param>
    /// <returns></returns>
    private static uint FindMaxLimit(PerkModifierType perk) {
        AllianceRole role = Config.Shared.allianceRoleConfigs.FirstOrDefault((AllianceRole r) => r.perkModifierType == perk);
        return role != null ? role.maxLimit : 0;
    }

    /// <summary>
    /// Picking a random item from this list using a seed.
    ///
    /// This method is fast, the linq methods where we used .ElementAt caused too much iterating.
    ///
    /// Each time this is called the seed is modified for next time.
    /// </summary>
    public static T PickSeeded<T>(ICollection<T> list, ref int seed) {
        // An empty list also leaves the seed unchanged, and the result is default(T). Callers that
        // read .id on the result would fail on a null.
        if (list.Count == 0) {
            return default(T);
        }
        // A single item returns without dividing, so the seed is left unchanged for the next pick.
        if (list.Count == 1) {
            return list.ElementAt(0);
        }

        // Treats the seed as a mixed-radix number: each pick consumes one digit in base
        // list.Count, so successive picks differ. Worked example: seed 17 with 5 items picks index
        // 2 and leaves seed 3 for the next call. A negative seed gives a negative index, so
        // callers must pass a non-negative seed.
        var idx = seed % list.Count;

        seed = seed / list.Count;

        return list.ElementAt(idx);
    }

    /// <summary>
    /// Generate a random flag from a seed.
    /// </summary>
    public static AllianceFlag RandomAllianceFlag(int seed) {

        // PickSeeded needs a non-negative seed. int.MinValue stays negative after negation, so it
        // is not covered by this step.
        if (seed < 0) {
            seed = -seed;
        }

        // The order of the three picks matters: each one consumes part of the seed. Reordering
        // them changes the flag produced for the same seed.
        var flag = new AllianceFlag(Config.GameHandle.Root) {
            emblem_id = PickSeeded(Config.Shared.emblems, ref seed).id,
            background_id = PickSeeded(Config.Shared.flagColours, ref seed).id,
            foreground_id = PickSeeded(Config.Shared.flagColours, ref seed).id
        };

        return flag;
    }

    /// <summary>
    /// Gets a random personal flag based at our current moment in time, with a seed from the name of the clide.
    /// Seed maybe null then use random
    /// </summary>
    public static PersonalFlag RandomPersonalFlag(string clide) {

        var flag = new PersonalFlag(Config.GameHandle.Root) {
            avatar_id = RandomAvatarId(clide)
        };

        return flag;
    }

    /// <summary>
    /// Gets a random personal flag based at our current moment in time, with a seed from the name of the clide.
    /// Seed maybe null then use random
    /// </summary>
    public static PersonalFlag RandomPersonalFlag(int seed) {

        var flag = new PersonalFlag(Config.GameHandle.Root) {
            avatar_id = RandomAvatarId(seed)
        };

        return flag;
    }

    /// <summary>
    /// Gets a random avatar based at our current moment in time, with a seed from the name of the clide.
    /// Seed maybe null then use random
    /// </summary>
    public static string RandomAvatarId(string clide) {
        if (string.IsNullOrEmpty(clide)) {
            // With no clide the avatar is picked at random, so repeated calls can differ.
            return RandomAvatarId(UnityEngine.Random.Range(0, 1000000));
        }
        // string.GetHashCode is not guaranteed to be stable across runtimes or platforms, so the
        // same clide may map to a different avatar elsewhere.
        return RandomAvatarId(clide.GetHashCode());
    }

    /// <summary>
    /// Gets a random id based at our current moment in time, with a seed from a clide hash code
    /// </summary>
    public static string RandomAvatarId(int seed) {

        var avatars = Config.Shared.avatars.Where(a => !a.hidden);

        if (!avatars.Any()) {
            return string.Empty;
        }

        // Mathf.Abs keeps the index non-negative for negative hash codes. Only non-hidden avatars
        // are counted, so hiding or adding an avatar shifts which id a given seed maps to.
        var i = Mathf.Abs(seed) % avatars.Count();

        return avatars.ElementAt(i).id;
    }

    public static bool IsFemale(PersonalFlag flag, string clide = null) {

        if (flag != null && !string.IsNullOrEmpty(flag.avatar_id)) {
            var template = Config.Shared.GetAvatarById(flag.avatar_id);
            return template != null && template.female;
        }

        // With no stored avatar, this derives the same avatar RandomAvatarId would pick for this
        // clide, keeping gender consistent with the displayed default.
        if (clide != null) {
            var template = Config.Shared.GetAvatarById(RandomAvatarId(clide.GetHashCode()));
            return template != null && template.female;
        }

        return false;
    }

    /// <summary>
    /// Finds the first PVP battle configuration for the given castle and battle stage.
    /// </summary>
    public static PVPBattleConfig FindPvpBattleConfig(int castleLevel, int battleStage) {
        return FindBattleConfig(Config.Shared.pvpBattleConfig, castleLevel, battleStage);
    }

    /// <summary>
    /// Finds the first survival battle configuration for the given castle and battle stage.
    /// </summary>
    public static PVPBattleConfig FindSurvivalBattleConfig(int castleLevel, int battleStage) {
        return FindBattleConfig(Config.Shared.survivalBattleConfig, castleLevel, battleStage);
    }

    /// <summary>
    /// Finds the first battle configuration for the given castle and battle stage.
    /// </summary>
    private static PVPBattleConfig FindBattleConfig(PVPBattleConfig[] list, int castleLevel, int battleStage) {
        PVPBattleConfig result = null;

        foreach (var config in list) {
            // Only entries at or below both the castle level and the stage are candidates. When
            // nothing qualifies, the result is null.
            if (config.castleLevel <= castleLevel && config.battleStage <= battleStage) {
                // Picks the entry with the highest castle level, and among those the highest
                // stage. The result does not depend on the order of the list. For castle 5, stage
                // 3 and entries (4,9), (5,1), (5,2), the result is (5,2); (4,9) loses because its
                // castle level is lower, even though its stage is higher.
                if (result == null || config.castleLevel > result.castleLevel || (config.castleLevel >= result.castleLevel &&  config.battleStage > result.battleStage)) {
                    result = config;
                }
            }
        }

        return result;
    }

    private static PVPBattleConfig FindNextBattleConfigWithChest(PVPBattleConfig[] battleConfig, Func<int, int, PVPBattleConfig> findBattleConfigFunc, int castleLevel, int currentStage) {
        // This asks for the config that applies at the next stage. Because the lookup is "at or
        // below", it can return the current stage's entry again if no entry exists for
        // currentStage + 1.
        PVPBattleConfig next = findBattleConfigFunc(castleLevel, currentStage + 1);
        if (next != null && next.chest == null) {
            // If the next battle config doesn't have a chest then we need to find the soonest that does
            next = battleConfig.Where(c => c.castleLevel == next.castleLevel && c.battleStage > next.battleStage && c.chest != null).OrderBy(c => c.battleStage).FirstOrDefault();
        }

        return next;
    }

    public static PVPBattleConfig FindNextPvpBattleConfigWithChest(int castleLevel, int currentStage) {
        return FindNextBattleConfigWithChest(Config.Shared.pvpBattleConfig, FindPvpBattleConfig, castleLevel, currentStage);
    }

    public static PVPBattleConfig FindNextSurvivalBattleConfigWithChest(int castleLevel, int currentStage) {
        return FindNextBattleConfigWithChest(Config.Shared.survivalBattleConfig, FindSurvivalBattleConfig, castleLevel, currentStage);
    }

    public static bool MatchesClientContext(BuildingSelector selector, BuildingSelector clientContextSelector) {
        Logger.InfoCh(
            "actions",
            "Testing selector "
            + JsonFx.Json.JsonWriter.Serialize((selector != null) ? selector : null)
            + " against client context "
            + JsonFx.Json.JsonWriter.Serialize((clientContextSelector != null) ? clientContextSelector : null)
        );

        // If exactly one selector is null, they do not match. If both are null, they match,
        // through the "|| selector == null" at the end.
        if ((selector == null) != (clientContextSelector == null))
            return false;

        return
            (
                selector != null &&
                (
                    selector.upgradePath == null ||
                    selector.upgradePath_id == clientContextSelector.upgradePath_id
                ) &&
                (
                    selector.underConstruction == clientContextSelector.underConstruction ||
                    selector.underConstruction == BooleanOrDontCare.DontCare
                ) &&
                (
                    selector.readyToFinish == clientContextSelector.readyToFinish ||
                    selector.readyToFinish == BooleanOrDontCare.DontCare
                ) &&
                (
                    selector.levelRange == null ||
                    (
                        clientContextSelector.levelRange.min >= selector.levelRange.min &&
                        clientContextSelector.levelRange.max <= selector.levelRange.max
                    )
                )
            ) || selector == null;
    }

    /// <summary>
    /// Scores one config entry against the running client. A result of 0 means the entry is
    /// rejected; otherwise it starts at 1 and gains a point for each field that is set and matches.
    /// Any field that is set but does not match rejects the entry outright.
    /// </summary>
    private static int MatchesEnv(string serverEnv, string clientEnv, DevicePlatform platform, string envGroup, string lang) {
        int score = 1;
        if (!string.IsNullOrEmpty(serverEnv)) {
            bool match = false;
            // Headless clients have no environment prefs, so they compare against the fixed name
            // instead.
            if (Session.IsHeadless) {
                match = serverEnv == "rivalkingdoms";
            } else {
                match = serverEnv == EnvironmentPrefs.environment;
            }

            if (match) score++;
            else return 0;
        }
        if (!string.IsNullOrEmpty(envGroup)) {
            string groupName = "rivalkingdoms";
            if (!Session.IsHeadless) {
                groupName = AppConfig.Selected().group;
            }

            if (envGroup == groupName) score++;
            else return 0;
        }

        // buildEnv must be either empty or exactly "rivalkingdoms". Any other value rejects the
        // entry, and a matching value adds a point.
        if (clientEnv == "rivalkingdoms") {
            score++;
        }
        else if (!string.IsNullOrEmpty(clientEnv)) {
            return 0;
        }

        if (!string.IsNullOrEmpty(lang)) {
            if (lang == DeviceSettings.Language) score++;
            else return 0;
        }
        // Only Android matches. An entry aimed at any other specified platform is always rejected
        // here.
        if (platform != DevicePlatform.UnknownPlatform) {
            if (platform == DevicePlatform.Android) score++;
            else return 0;
        }

        return score;
    }

    /// <summary>
    /// Fetch the best candidate for this platform.
    /// </summary>
    public static string Resolve(this ICollection<EnvironmentString> envs, string def = null) {

        int score = 0;
        foreach (EnvironmentString evn in envs) {
            int s = ConfigUtils.MatchesEnv(evn.environment, evn.buildEnv, evn.platform, evn.envGroup, evn.lang);
            // Strict greater-than: among equal scores the first entry wins. An entry with no
            // constraints scores 1 and therefore beats def. If the collection is empty or
            // everything is rejected, def is returned unchanged.
            if (s > score) {
                score = s;
                def = evn.value;
            }
        }
        return def;
    }

    /// <summary>
    /// Fetch the best candidate for this platform.
    /// </summary>
    public static bool Resolve(this ICollection<EnvironmentBool> envs, bool def = false) {
        bool returnIsDef;
        return ResolveBool(envs, def, out returnIsDef);
    }

    public static bool ResolveBool(this ICollection<EnvironmentBool> envs, bool def, out bool returnIsDef) {
        int score = 0;
        // returnIsDef stays true only when no entry scored above zero, letting callers tell a
        // configured false from the fallback.
        returnIsDef = true;
        foreach (EnvironmentBool env in envs) {
            int s = ConfigUtils.MatchesEnv(env.environment, env.buildEnv, env.platform, env.envGroup, env.lang);
            if (s > score) {
                score = s;
                def = env.value;
                returnIsDef = false;
            }
        }
        return def;
    }

    /// <summary>
    /// Fetch the best candidate for this platform.
    /// </summary>
    public static long Resolve(this ICollection<EnvironmentLong> envs, long def = 0) {

        int score = 0;
        foreach (EnvironmentLong env in envs) {
            // Long, int and seconds values are never filtered by language, because null lang skips
            // that check.
            int s = ConfigUtils.MatchesEnv(env.environment, env.buildEnv, env.platform, env.envGroup, null);
            if (s > score) {
                score = s;
                def = env.value;
            }
        }
        return def;
    }

    /// <summary>
    /// Fetch the best candidate for this platform.
    /// </summary>
    public static int Resolve(this ICollection<EnvironmentInt> envs, int def = 0) {

        int score = 0;
        foreach (EnvironmentInt env in envs) {
            int s = ConfigUtils.MatchesEnv(env.environment, env.buildEnv, env.platform, env.envGroup, null);
            if (s > score) {
                score = s;
                def = env.value;
            }
        }
        return def;
    }

    /// <summary>
    /// Fetch the best candidate for this platform.
    /// </summary>
    public static int Resolve(this ICollection<EnvironmentSeconds> envs, int def = 0) {

        int score = 0;
        foreach (EnvironmentSeconds env in envs) {
            int s = ConfigUtils.MatchesEnv(env.environment, env.buildEnv, env.platform, env.envGroup, null);
            if (s > score) {
                score = s;
                def = env.value;
            }
        }
        return def;
    }

    /// <summary>
    /// Get the localised name for a chest id
    /// </summary>
    public static string GetChestName(string chestId) {
        ClientChestTemplate clientChest = Config.Shared.GetClientChestById(chestId);
        // A chest with no configured name falls back to the key "<id>-name".
        return Lang.Tran(clientChest != null && !string.IsNullOrEmpty(clientChest.name) ? clientChest.name : chestId + "-name");
    }

    /// <summary>
    /// Can you aggregate these two rewards shown in rewards summary dialog
    /// </summary>
    public static bool CanAggregate(BaseReward o1, BaseReward o2) {
        // Rewards from different sources are never merged. Live totaliser rewards must also come
        // from the same event.
        if (o1.sourceType != o2.sourceType) {
            return false;
        }

        if (o1.sourceType == RewardSourceType.LiveTotaliserEvent && o1.sourceId != o2.sourceId) {
            return false;
        }

        return CanAggregateInventory(o1, o2);
    }

    public static bool CanAggregateInventory( BaseReward o1, BaseReward o2 ) {
        if(o1 is CurrencyReward && o2 is CurrencyReward) {
            Resource r1 = ((CurrencyReward)o1).resource;
            Resource r2 = ((CurrencyReward)o2).resource;
            // Currency rewards merge only when both type and amount are equal, so matching entries
            // are grouped rather than summed.
            return r1.type == r2.type && r1.amount == r2.amount;
        }

        if (o1 is TimeLimitedCurrencyReward && o2 is TimeLimitedCurrencyReward) {
            Resource r1 = ((TimeLimitedCurrencyReward)o1).resource;
            Resource r2 = ((TimeLimitedCurrencyReward)o2).resource;
            return r1.type == r2.type && r1.amount == r2.amount;
        }

        if(o1 is BattleBoosterReward && o2 is BattleBoosterReward) {
            return ((BattleBoosterReward)o1).boost == ((BattleBoosterReward)o2).boost;
        }

        if(o1 is ChestReward && o2 is ChestReward) {
            return ((ChestReward)o1).chestId == ((ChestReward)o2).chestId;
        }

        if (o1 is TitanLevelReward && o2 is TitanLevelReward) {
            return ((TitanLevelReward)o1).titan == ((TitanLevelReward)o2).titan;
        }

        if(o1 is MaterialReward && o2 is MaterialReward) {
            return ((MaterialReward)o1).material == ((MaterialReward)o2).material;
        }

        if (o1 is EvolutionMaterialReward && o2 is EvolutionMaterialReward) {
            return ((EvolutionMaterialReward)o1).evolutionMaterial == ((EvolutionMaterialReward)o2).evolutionMaterial;
        }

        if (o1 is CraftingResourceReward && o2 is CraftingResourceReward) {
            return ((CraftingResourceReward)o1).craftingResource_id == ((CraftingResourceReward)o2).craftingResource_id;
        }

        return false;
    }

    /// <summary>
    /// Use Protobuf to get a clone of the passed row.
    /// </summary>
    /// <typeparam name="T">Must be a ProtoItem</typeparam>
    /// <param name="row"></param>
    /// <returns></returns>
    public static T ProtobufClone<T>(T row) where T : ProtoItem {
        // This round-trips the row through serialization, so it copies only what serialization
        // carries. 128 is passed as the initial buffer size.
        byte[] bytes = ProtoOutput.ToBytes(row, 128);
        return ProtoInput.FromBytes<T>(bytes, null);
    }

    /// <summary>
    /// To count the amount of roocster in the building tabs on the shops dialogue
    /// </summary>
    /// <param name="category"></param>
    /// <returns></returns>
    public static int GetRoosterCountForShopCategory(ShopCategory category)
    {
        int count = 0;

        UserProfile profile = Session.Instance.Profile;
        RequirementContext rc = new RequirementContext(profile);
        foreach (var item in category.items) {
            // Items whose shop requirement fails are skipped. Hidden and premium-priced buildings
            // are never counted.
            if (item.requirement == null || Requirements.Eval(item.requirement)) {
                BuildingTemplate template = item.building;
                if (template != null && !template.tags.Contains("hidden") && template.cost.type != ResourceType.Premium) {
                    rc.Target = template;

                    Requirements.EvalResult eval = Requirements.EvalBuilding(rc);
                    // A building still counts when its only failing requirements are cost-related,
                    // so unaffordable buildings are included.
                    if (eval.Passed || eval.IsCostRelatedRequirementOnly()) {
                        count++;
                    }
                }
            }
        }

        return count;
    }

    public static Color? GetRoleColor(AllianceRole role) {
        var roleColorHex = role.color;
        if (!string.IsNullOrEmpty(roleColorHex)) {
            Color roleColor = roleColorHex.GetColorFromHexString();
            return (Color?)roleColor;
        }
        return null;
    }

    public static string GetRoleBonusDescription(AllianceRole role) {
        Alliance myAlliance = Session.Instance.MyAlliance;
        if (myAlliance == null) {
            return string.Empty;
        }

        List<AllianceProjects.ProjectStatusPair> projectStatusPairs = myAlliance.Projects.GetProjectStatusPairs();
        List<AllianceProjectTemplate> projectTemplates = projectStatusPairs.FindAll(p => p.Current != null && p.Current.Complete && p.Current.Template.perks != null && p.Current.Template.perks.Length > 0).ConvertAll(a => a.Current.Template);

        foreach (var template in projectTemplates) {
            foreach (var perk in template.perks) {
                if (perk != null && perk.requirement != null) {
                    List<AllianceRoleRequirement> roleRequirements = new List<AllianceRoleRequirement>();
                    if (perk.requirement is AllianceRoleRequirement) {
                        roleRequirements.Add(perk.requirement as AllianceRoleRequirement);
                    } else if (perk.requirement is RequirementCombinator) {
                        RequirementCombinator combinator = perk.requirement as RequirementCombinator;
                        // Here the combinator's role requirements are resolved through their ids
                        // and the operator is ignored, so a NOT-role perk also counts as a bonus
                        // for that role.
                        foreach (string s in combinator.requirements_id) {
                            AllianceRoleRequirement req = Config.Shared.GetRequirementById(s) as AllianceRoleRequirement;
                            if (req != null) {
                                roleRequirements.Add(req);
                            }
                        }
                    }

                    // Only the first matching perk is described, in the order the projects and
                    // perks are found.
                    if (roleRequirements.Any(r => r.role_id == role.id)) {
                        return GetLocalisedPerk(perk);
                    }
                }
            }
        }

        return string.Empty;
    }

    public static string GetLocalisedPerk(PerkTemplate perk) {
        string toReturn = string.Empty;
        if (perk != null && perk is ValueModifierPerk) {
            ValueModifierPerk perkValMod = (ValueModifierPerk)perk;

            string perkName = Lang.Tran("perk-" + perkValMod.perkType + "-name", perkValMod.perkType.ToString().ToLower());
            Dictionary<string, string> placeholders = new Dictionary<string, string>();
            placeholders.Add("PerkName", perkName);
            placeholders.Add("PerkValue", StringUtils.Percent(perkValMod.value, "###"));

            toReturn = Lang.Tran("perk-" + perkValMod.perkType + "-desc", placeholders, "[PerkName] +[PerkValue]%");
        }
        return toReturn;
    }

    public static bool ElementsMatch(this TitanElementType reqElement, TitanElementType compElement) {
        return reqElement == compElement || compElement == TitanElementType.TitanElementWildcard || reqElement == TitanElementType.TitanElementWildcard;
    }

    public static bool TitansMatch(TitanTemplate template, EvolutionTitanFilter filter) {
        if (filter == null)
            return false;

        // Subclasses are matched by the "is" test already; a list filter is checked by reference
        // against its titans.
        if (filter is EvolutionTitansFilter || filter.GetType().IsSubclassOf(typeof(EvolutionTitansFilter)))
            return TitansMatch(template, filter as EvolutionTitansFilter);
        else if(filter is EvolutionElementTypeFilter) {
            if (template == null)
                return false;

            var elementTypeFilter = (EvolutionElementTypeFilter)filter;
            return template.elementType == elementTypeFilter.titanElement;
        }
        return false;
    }

    public static bool TitansMatch(TitanTemplate template, EvolutionTitansFilter filter) {
        if (filter == null)
            return false;

        foreach (var ft in filter.titans)
            if (template == ft)
                return true;

        return false;
    }

    public static void SetRaritySpriteColour(UISprite raritySprite, Rarity rarity){
        if(raritySprite != null) {
            raritySprite.color = CmsConverter.ParseColor(rarity.colour);
        }
    }

    public static Dictionary<string, string> GetRewardAnalyticsDict(RewardTO reward) {
        Dictionary<string, string> analyticsDict = new Dictionary<string, string>();

        if (reward == null) {
            return analyticsDict;
        }

        string sourceType = String.Empty;
        int quantity = 1;

        BaseReward template = reward.rewardTemplate;
        string materialAltSource = string.Empty;

        if (template != null) {
            if (template is AllianceRoleReward) {
                sourceType = ((AllianceRoleReward)template).role_id;
            } else if (template is BattleBoosterReward) {
                sourceType = ((BattleBoosterReward)template).boost_id;
            } else if (template is BuildingReward) {
                sourceType = ((BuildingReward)template).building_id;
            } else if (template is ChestReward) {
                var chestReward = ((ChestReward)template);
                sourceType = chestReward.chestId_id;
                quantity = chestReward.quantity;
            } else if (template is CurrencyReward) {
                var currencyReward = ((CurrencyReward)template);
                sourceType = currencyReward.resource.type.ToString();
                quantity = currencyReward.resource.amount;
            } else if (template is LeagueLevelReward) {
                sourceType = "LeagueLevel" + ((LeagueLevelReward)template).level;
            } else if (template is MaterialReward) {
                var materialReward = ((MaterialReward)template);
                sourceType =  materialReward.material_id;
                materialAltSource = materialReward.material_id;
            } else if (template is PlayerNameChangeReward) {
                sourceType = "NameChange";
                quantity = ((PlayerNameChangeReward)template).changes;
            } else if (template is TitanLevelReward) {
                var titanTemplate = Config.Shared.GetTitanById(((TitanLevelReward)template).titan_id);
                if (titanTemplate != null) {
                    sourceType = titanTemplate.id;
                }
            } else if (template is CraftingRecipeReward) {
                sourceType = ((CraftingRecipeReward)template).craftingRecipe_id;
            }
        }

        // A RewardTO without a template falls back to the default source type.
        RewardSourceType sourceTypeType = template != null ? template.sourceType : default(RewardSourceType);
        string rewardSourceTypeStr = sourceTypeType.ToString();

        if(sourceTypeType == RewardSourceType.EliteModeReward) {
            rewardSourceTypeStr = "Arena Season Reward";
        }

        analyticsDict["ig_item_group"] = rewardSourceTypeStr;
        analyticsDict["ig_item"] = sourceType;
        analyticsDict["ig_item_quantity"] = quantity + String.Empty;
        if(!string.IsNullOrEmpty(materialAltSource)) {
            // The material id replaces the item only when non-empty; the other fields stay as set
            // above.
            analyticsDict["ig_item"] = materialAltSource;    // Only wanted to change the item and not other properties passed to Analytics. There's probably a better way to orchestrate that previously bad properties on the item which this was grouped wouldn't break the analytics.
        }

        return analyticsDict;
    }

    private static void TrackEventForAwardInternal(string eventName, BaseReward reward, string sourceTypeStr, bool duplicate, string allAvailableRewards = null, string rewardSourceClide = "") {
        Dictionary<string, string> analyticsDict = new Dictionary<string, string>();

        string sourceType = String.Empty;
        int quantity = 1;
        string materialAltSource = string.Empty;

        if (reward != null) {
            // A gift is reported as its inner reward, under the "gift" group, with the gifter's
            // clide as the source. The duplicate flag is passed through.
            if(reward is GiftReward) {
                GiftReward giftingRewardTemplate = reward as GiftReward;
                TrackEventForAwardInternal(eventName, giftingRewardTemplate.gift, "gift", duplicate, null, giftingRewardTemplate.giftingClide);
                return;
            } else if(reward is BundleReward) {
                sourceType = ((BundleReward)reward).bundleId_id;
            } else if (reward is AllianceRoleReward) {
                sourceType = ((AllianceRoleReward)reward).role_id;
            } else if (reward is BattleBoosterReward) {
                sourceType = ((BattleBoosterReward)reward).boost_id;
            } else if (reward is BuildingReward) {
                sourceType = ((BuildingReward)reward).building_id;
            } else if (reward is ChestReward) {
                var chestReward = ((ChestReward)reward);
                sourceType = chestReward.chestId_id;
                quantity = chestReward.quantity;
            } else if (reward is CurrencyReward) {
                var currencyReward = ((CurrencyReward)reward);
                sourceType = currencyReward.resource.type.ToString();
                quantity = currencyReward.resource.amount;
            } else if (reward is LeagueLevelReward) {
                sourceType = "LeagueLevel" + ((LeagueLevelReward)reward).level;
            } else if (reward is MaterialReward) {
                var materialReward = ((MaterialReward)reward);
                sourceType =  materialReward.material_id;
                materialAltSource = materialReward.material_id;
            } else if (reward is PlayerNameChangeReward) {
                sourceType = "NameChange";
                quantity = ((PlayerNameChangeReward)reward).changes;
            } else if (reward is TitanLevelReward) {
                var titanTemplate = Config.Shared.GetTitanById(((TitanLevelReward)reward).titan_id);
                if (titanTemplate != null) {
                    // For a duplicate titan the item reported is the material it converts into,
                    // marked "-conversion".
                    sourceType = duplicate ? titanTemplate.duplicateTitanMaterial.id + "-conversion" : titanTemplate.id;
                }
            }
            // Daily rewards also report the login day last claimed. This needs a session, hence
            // the Session.Exists check.
            if(reward.sourceType == RewardSourceType.DailyReward && Session.Exists){
                ProfileExtraTO extraProfileInfo = Session.Instance.Profile.profileExtraTo;
                analyticsDict["pv_sequence"] =  extraProfileInfo.lastClaimedLoginRewardDay + String.Empty;
            }
        }

        if(!string.IsNullOrEmpty(rewardSourceClide)){
            analyticsDict["reward_source"] = rewardSourceClide;
        }

        analyticsDict["ig_item_group"] = sourceTypeStr;
        analyticsDict["ig_item"] = sourceType;
        analyticsDict["ig_item_quantity"] = quantity + String.Empty;
        if(!string.IsNullOrEmpty(materialAltSource)) {
            analyticsDict["ig_item"] = materialAltSource;    // Only wanted to change the item and not other properties passed to Analytics. There's probably a better way to orchestrate that previously bad properties on the item which this was grouped wouldn't break the analytics.
        }

        if(!string.IsNullOrEmpty(allAvailableRewards)) {
            analyticsDict["ig_freetext"] = allAvailableRewards;
        }

        Analytics.TrackEvent(eventName, analyticsDict);
    }

    public static void TrackEventForAward(string eventName, RewardTO reward, bool duplicate = false, string allAvailableRewards = null) {
        RewardSourceType sourceTypeType = reward.rewardTemplate.sourceType;
        string rewardSourceTypeStr = sourceTypeType.ToString();

        if (sourceTypeType == RewardSourceType.EliteModeReward) {
            rewardSourceTypeStr = "Arena Season Reward";
        }

        TrackEventForAwardInternal(eventName, reward.rewardTemplate, rewardSourceTypeStr, duplicate, allAvailableRewards);
    }

    /// <summary>
    /// To count the amount of roocster on the base army icon of the ranking menu icon
    /// </summary>
    public static int GetTroopUpgradesAvailable(UserProfile profile) {

        int count = 0;

        List<TroopTemplate> upgradableTroops = profile.Troops.FindUpgradableTroops(false);

        foreach (TroopTemplate template in upgradableTroops) {
            // An upgrade counts only if the base cost is affordable and, when an extra cost
            // exists, that is affordable too.
            if (profile.Resources.CanAfford(template.cost)) {
                if (HasCost(template.extraCost)) {
                    if (profile.Resources.CanAfford(template.extraCost)) {
                        count++;
                    }
                } else {
                    count++;
                }
            }
        }

        return count;
    }

    public static bool IsTroopUpgradeAvailableRightNow(UserProfile profile, TroopTemplate troop) {
        if (profile.Resources.CanAfford(troop.cost)) {
            if (HasCost(troop.extraCost)) {
                if (profile.Resources.CanAfford(troop.extraCost)) {
                    return true;
                }
            } else {
                return true;
            }
        }
        return false;
    }

    public static int GetPoolSize(AssetPoolConfig poolConfig) {
        if (poolConfig == null)
            return 0;
        // Low-performance devices use the smaller pool size. A null config gives 0.
        return WolfDevice.IsLowPerformance ? poolConfig.sizeLowLOD : poolConfig.sizeHighLOD;
    }

    /// <summary>
    /// Show the quest notification
    /// </summary>
    /// <param name="template"></param>
    public static void ShowQuest(this QuestTemplate template)
    {
        Session.Instance.Actions.Run(template.showActions);
    }

    public static int CalcMithrilUsed(MithrilUpgradeData data, int level)
    {
        int mithril = 0;

        if (data != null)
        {
            // Sums Mithril over the first level entries only, capped at the table length. A level
            // of 0 or below gives 0.
            for (int i = 0, e = Mathf.Min(level, data.levels.Length); i < e; ++i)
            {
                for (int j = 0; j < data.levels[i].costs.Length; ++j)
                {
                    Resource res = data.levels[i].costs[j];
                    if (res.type == ResourceType.Mithril)
                    {
                        mithril += res.amount;
                    }
                }
            }
        }

        return mithril;
    }

    /// <summary>
    /// Given list will be returned as strings as "item[,][ {and|or} item]" e.g "Item" or "Item A and Item B" or "Item One, Item Two or Item Three".
    /// Just lang for each string.
    /// Duplications strings are not removed.
    ///
    /// </summary>
    /// <param name="itemList">Items should come prelocalized</param>
    public static string CreateListString(string[] itemList, bool and = false)
    {
        int itemListCount = itemList.Length;

        if (itemListCount < 1)
        {
            return string.Empty;
        }
        else if (itemListCount == 1)
        {
            return itemList[0];
        }
        else if (itemListCount == 2) // special case as commas not required for just a pair
        {
            // Pairs use a dedicated "or" key with no comma. Three or more items use "joiner-or-ab"
            // at the end instead.
            string lang = and ? "joiner-and-ab" : "joiner-or-pair-ab";

            return Lang.Tran(
                lang,
                new Dictionary<string, string>
                {
                    {"a", itemList[0]},
                    {"b", itemList[1]}
                }
            );
        }

        string item = itemList[0];

        for (int i = 1; i < itemListCount; i++)
        {
            var dict =
                new Dictionary<string, string>
                {
                    {"a", item},
                    {"b", itemList[i]}
                };
            // The last pair uses "and" or "or" and earlier pairs use a comma. Each step nests the
            // text built so far as "a". Worked example: A, B, C gives or(comma(A, B), C).
            string lang = i == (itemListCount - 1) ? and ? "joiner-and-ab" : "joiner-or-ab" : "joiner-comma-ab";
            item = Lang.Tran(lang, dict);
        }

        return item;
    }

    /// <summary>
    /// Calculates an effective "maximum" for the gold cap of resource buildings
    /// This does not mean though that this is an upper limit for the user as more upgrade paths can be
    /// introduced that allow higher limits.
    /// N.B: Events dialogue cannot deal with higher numbers than this in the res cost gui display
    /// but also this should be a rare edge case.
    /// Therefore if necessary, this can be updated following new gold res types. Until then it
    /// should be fine ;)
    /// Note this doesn't take perks into account (multiplier on maximum per castle level value)
    /// </summary>
    /// <returns></returns>
    public static int CalcAbsoluteMaxGoldCap()
    {
        // Castles are excluded here because their storage is added once, separately, rather than
        // multiplied by the per-castle-level building count.
        BuildingTemplate[] goldDataBuildings = Array.FindAll(
            Config.Shared.buildings,
            x =>
            {
                return x.goldStorage > 0 && x.type != BuildingType.Castle;
            }
        );

        // With no gold storage buildings there is no upgrade path to read limits from, so zero is
        // returned before the castle lookup.
        if (goldDataBuildings.Length <= 0)
        {
            return 0;
        }

        // For castle, we need to get the highest level and highest amount of gold
        // as we need to make sure we account for castle buildings that don't give any
        // additional gold storage.
        BuildingTemplate[] castleBuildings = Array.FindAll(
            Config.Shared.buildings,
            x =>
            {
                return x.type == BuildingType.Castle;
            }
        );

        int castleHighestLevel = 0;
        int castleHighestGold = 0;

        for(int i = 0; i < castleBuildings.Length; ++i)
        {
            if(Array.IndexOf(castleBuildings[i].tags, "hidden") < 0)
            {
                castleHighestLevel = Mathf.Max(castleHighestLevel, castleBuildings[i].level);
                castleHighestGold = Mathf.Max(castleHighestGold, castleBuildings[i].goldStorage);
            }
        }

        UpgradePath castleUpgrade = goldDataBuildings[0].upgradePath;
        // maximumPerCastleLevel is indexed by the highest visible castle level, so the list needs
        // an entry at that index. The upgrade path is taken from the first non-castle gold
        // building only; other paths' limits are not consulted.
        int maxLimitsIdx = castleUpgrade.maximumPerCastleLevel[castleHighestLevel];
        int highestGoldStorage = 0;

        for(int i = 0; i < goldDataBuildings.Length; ++i)
        {
            if(Array.IndexOf(goldDataBuildings[i].tags, "hidden") < 0)
            {
                highestGoldStorage = Mathf.Max(highestGoldStorage, goldDataBuildings[i].goldStorage);
            }
        }

        // Worked example: a limit of 3 buildings at the top castle level, a best storage of 50,000
        // and a castle storage of 20,000 give 3 * 50,000 + 20,000 = 170,000. Hidden buildings are
        // left out of both maxima.
        return (maxLimitsIdx * highestGoldStorage) + castleHighestGold;
    }

    public static string GetVerbostBoostName(BaseBoost baseBoost) {
        if(baseBoost == null) { return string.Empty; }

        return Lang.Tran("boost-verbose-name", new Dictionary<string, string>
        {
            { "boostname", Lang.Tran(baseBoost.name) },
            { "rarity", Lang.Tran(baseBoost.baseRarity.name) }
        }, "[boostname] - [rarity] boost");
    }

    public static string GetRecipeIngredientTitle(CraftingRecipeIngredientTemplate ingredientTemplate) {
        if(ingredientTemplate == null || ingredientTemplate.ingredientOptions == null || ingredientTemplate.ingredientOptions.Length == 0) {
            return string.Empty;
        } else {
            if(string.IsNullOrEmpty(ingredientTemplate.nameSummary)) {
                return GetBaseRewardString(ingredientTemplate.ingredientOptions[0].ingredientOptions, ingredientTemplate.amount, true);
            } else {
                return Lang.Tran(ingredientTemplate.nameSummary);
            }
        }
    }

    public static string GetBaseRewardString(this BaseReward template, int quantity, bool hideQuantity) {
        string name = string.Empty;
        bool postfixQuantity = !hideQuantity;

        if(template is TitanLevelReward) {
            name = Lang.Tran(((TitanLevelReward)template).titan.name);
        } else if (template is CurrencyReward) {
            CurrencyReward currency = (CurrencyReward)template;
            if (hideQuantity) {
                name = WolfLang.GetName(currency.resource.type);
            } else {
                postfixQuantity = false;
                name = Lang.Tran("number-of-resource", new Dictionary<string, string> {
                { "Number", StringUtils.AddCommasToNumber(currency.resource.amount) },
                { "Resource", WolfLang.GetName(currency.resource.type) }
            }, "[Number] [Resource]");
            }
        } else if(template is BattleBoosterReward) {
            name = GetVerbostBoostName(((BattleBoosterReward)template).boost);
        } else if (template is AllianceRoleReward) {
            bool isFemale = Session.Instance.Profile.IsFemale;
            name = Lang.Tran(((AllianceRoleReward)template).role.GetNameIdSingular(isFemale));
        } else if (template is ChestReward) {
            name = Lang.Tran(((ChestReward)template).chestId.name);
        } else if (template is BuildingReward) {
            name = Lang.Tran(((BuildingReward)template).building.name);
        } else if(template is MaterialReward) {
            name = Lang.Tran(((MaterialReward)template).material.name);
        } else if (template is EvolutionMaterialReward) {
            name = Lang.Tran(((EvolutionMaterialReward)template).evolutionMaterial.name);
        } else if (template is CraftingResourceReward) {
            name = Lang.Tran(((CraftingResourceReward)template).craftingResource.name);
        } else if (template is StatueReward) {
            name = Lang.Tran(((StatueReward)template).statue.description);
        } else if (template is TitanGearReward) {
            var gear = (TitanGearReward)template;
            if (gear != null && gear.gear != null) {
                name = Lang.Tran(gear.gear.name);
            }
        }

        if(postfixQuantity) {
            string quantityStr = StringUtils.AddCommasToNumber(quantity);
            name = name + " " + Lang.Tran("x-number", "Number", quantityStr, "x [Number]");
        }

        return name;
    }

    /// <summary>
    ///
    /// Returns the maximum number of event currency that could be obtained with
    /// temporary alliance projects ignoring player skill.
    ///
    /// </summary>
    public static int CalcMaxPossibleEventCurrencyPerk(ulong timestamp) {
        int maxCurrency = 0;

        foreach (TemporaryAllianceProject tempProject in Config.LiveConfig.temporaryAllianceProjects) {
            if (tempProject.liveStatus == LiveStatus.Live) {
                // alwaysShow bypasses the time window. Otherwise both ends of the window are
                // inclusive.
                if (tempProject.alwaysShow || (timestamp >= tempProject.startTime && timestamp <= tempProject.endTime)) {
                    int maxPerk = 0;

                    AllianceProjectTemplate[] projectsOrderedByLevel = Array.FindAll(
                        Config.Shared.allianceProjects,
                        x =>
                        {
                            return x.upgradePath != null && x.upgradePath.id == tempProject.id;
                        }
                    );

                    // Keeps only the highest EventCurrencyBonus among the matching projects'
                    // perks. The loop runs over every entry whatever its order, so sorting the
                    // list would not change the result. Perks are summed across qualifying
                    // projects.
                    for (int i = projectsOrderedByLevel.Length - 1; i >= 0; --i) {
                        var perk = Array.Find(
                            projectsOrderedByLevel[i].perks,
                            x => x is ValueModifierPerk && ((ValueModifierPerk)x).perkType == PerkModifierType.EventCurrencyBonus
                        );

                        if (perk != null) {
                            maxPerk = Mathf.Max(maxPerk, (int)((ValueModifierPerk)perk).value);
                        }
                    }

                    maxCurrency += maxPerk;
                }
            }
        }

        return maxCurrency;
    }

    /// <summary>
    /// Convert a long value to an int, clamping values above Int32.MaxValue
    /// </summary>
    /// <returns></returns>
    public static int ConvertLongToInt(long longValue) {
        // Only the upper bound is clamped. Values below Int32.MinValue wrap when cast.
        if(longValue > Int32.MaxValue) {
            return Int32.MaxValue;
        } else {
            return (int)longValue;
        }
    }

    /// <summary>
    /// Returns string for the reward of name color change
    /// </summary>
    public static string GetKingdomColorChangeString(KingdomNameColorReward template, UserProfile profile) {
        string allianceName = string.Empty;

        if(profile != null && profile.InAlliance) {
            allianceName = profile.Alliance.Name;
        }

        return Lang.Tran("reward-kingdom-name-color-change",
            new Dictionary<string, string> {
            { "ColorStart", "[b][c][" + template.color + "]" },
            { "KingdomName", allianceName },
            { "ColorEnd",  "[-][/c][b]" }
            },
            "Kingdom name [ColorStart]recolour[ColorEnd]"
         );
    }

    /// <summary>
    /// Returns the image for the reward of name color change
    /// </summary>
    public static UnityAsset GetKingdomColorChangeImage() {
        return Config.Shared.uiConfig.kingdomColorChangeImage;
    }

    public static int GetOffenceBonusResoueceAdditions(ResourceType res, PerksCollection perks) {
        float rate = 0f;

        if (res == ResourceType.Platinum && perks != null) {
            // Only Platinum has an offence bonus. Other resources return 0, and the rate is
            // floored toward minus infinity.
            rate = perks.GetAddedValue(PerkModifierType.OffensivePlatinumBonus, rate);
        }

        return Mathf.FloorToInt(rate);
    }

    public struct AmountAndPostfix {
        public int Amount;
        public string Postfix;
    }

    public static AmountAndPostfix GetBonusResourceAdditionValues(int initialAmount, int bonusAmount) {
        var amountAndPostfix = new AmountAndPostfix();
        // The bonus is subtracted so the base and the "+bonus" postfix add up to the original. The
        // base is floored at 0, so a bonus larger than the total is still shown in full.
        amountAndPostfix.Amount = initialAmount = Math.Max(initialAmount - bonusAmount, 0);
        amountAndPostfix.Postfix = " [00FF00]+" + StringUtils.AddCommasToNumber(bonusAmount);
        return amountAndPostfix;
    }

    /// <summary>
    /// Returns the Reward Subscription interval length (expressed in seconds)
    /// </summary>
    public static long GetRewardSubscriptionIntervalLengthInSeconds(RewardSubscriptionReward rewardSubscriptionReward) {
        if (rewardSubscriptionReward == null || rewardSubscriptionReward.rewardSubscription == null) {
            return 0;
        }

        return GetRewardSubscriptionIntervalLengthInSeconds(rewardSubscriptionReward.rewardSubscription.intervalType);
    }

    /// <summary>
    /// Returns the Reward Subscription interval length (expressed in seconds)
    /// </summary>
    public static long GetRewardSubscriptionIntervalLengthInSeconds(RewardSubscriptionIntervalType intervalType) {
        if (Config.Shared.globals.rewardSubscriptionIntervalMappings != null && Config.Shared.globals.rewardSubscriptionIntervalMappings.Length > 0) {
            for (int i = 0; i < Config.Shared.globals.rewardSubscriptionIntervalMappings.Length; i++) {
                if (Config.Shared.globals.rewardSubscriptionIntervalMappings[i].interval == intervalType) {
                    // Returns the first mapping for this interval type. With no mapping the result
                    // is 0, so the lengths derived from it become 0 too.
                    return Resolve(Config.Shared.globals.rewardSubscriptionIntervalMappings[i].numSecondsForInterval);
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the Reward Subscriptions enabled feature flag
    /// </summary>
    public static bool RewardSubscriptionsEnabled() {
        return FeatureFlags.CheckFlag("rewardSubscriptionsEnabled", false);
    }

    /// <summary>
    /// Returns the total length of the Reward Subscription usage (expressed in seconds).
    /// Note - this includes 1 interval to wait until the first reward is given.
    /// </summary>
    public static long GetRewardSubscriptionLengthInSeconds(RewardSubscriptionReward rewardSubscriptionReward) {
        if (rewardSubscriptionReward == null || rewardSubscriptionReward.rewardSubscription == null) {
            return 0;
        }

        // The +1 covers the wait before the first reward. Worked example: a day of 86,400 s and 7
        // rewards gives 86,400 * 8 = 691,200 s.
        return GetRewardSubscriptionIntervalLengthInSeconds(rewardSubscriptionReward.rewardSubscription.intervalType)
                * (rewardSubscriptionReward.rewardSubscription.numIntervalRewards + 1);
    }

    /// <summary>
    /// Returns the total length of the Reward Subscription usage (expressed in seconds) based off the amount of subscription to give.
    /// Note - this does not include first 1 interval to wait until the first reward is given.
    /// </summary>
    public static long GetRewardSubscriptionLengthInSecondsForExtension(RewardSubscriptionReward rewardSubscriptionReward) {
        if (rewardSubscriptionReward == null || rewardSubscriptionReward.rewardSubscription == null) {
            return 0;
        }

        // No extra interval here. The same day and 7 rewards give 604,800 s.
        return GetRewardSubscriptionIntervalLengthInSeconds(rewardSubscriptionReward.rewardSubscription.intervalType)
                * rewardSubscriptionReward.rewardSubscription.numIntervalRewards;
    }

    /// <summary>
    /// Returns the number of Reward Subscription intervals left
    /// if startTime == expiryTime - intervalsLeft. Then we know
    /// that the time matches the amount of intervals left meaning
    /// the time started because of the receipt of a first RewardSubscription.
    /// </summary>
    public static int GetRewardSubscriptionIntervalsLeft(RewardSubscriptionReward rewardSubscription, long startTime, long expiryTime, long timeNow) {
        if (rewardSubscription == null || rewardSubscription.rewardSubscription == null) {
            return -1;
        }

        // Times here are in milliseconds, so the seconds value is scaled by 1000. A zero interval
        // makes the divisions below throw.
        long rewardSubscriptionIntervalInMs = GetRewardSubscriptionIntervalLengthInSeconds(rewardSubscription) * 1000;

        // The start time is still in the future, so no reward has been served yet. The count
        // excludes the first waiting interval. Worked example: 8 days between start and expiry
        // with 1-day intervals gives 7.
        if (timeNow < startTime) { // Means that the subscription started without being served one, user needs to wait till tomorrow.
            long timeLeftIfStarted = expiryTime - startTime - rewardSubscriptionIntervalInMs;
            return (int)(timeLeftIfStarted / rewardSubscriptionIntervalInMs);
        }

        // Otherwise subscription started and first one was served - the countdown is now till the next time it is due.
        long diffToNextInterval = expiryTime - timeNow - rewardSubscriptionIntervalInMs;
        // Within the last interval, no further rewards remain.
        if (diffToNextInterval < 0) {
            return 0;
        }

        // Rounded up, so a partly elapsed interval still counts. Worked example: 2.5 intervals
        // left gives 3.
        return Mathf.CeilToInt((float)diffToNextInterval / rewardSubscriptionIntervalInMs);
    }

    public static string GetTimeLimitedPerkNameId(TimeLimitedPerkReward perkReward) {
        if (perkReward == null) {
            return string.Empty;
        }

        PerkTemplate perkYou = perkReward.perk;
        // Override text wins when non-empty. Otherwise the perk's own id is used, and a null perk
        // throws.
        return string.IsNullOrEmpty(perkReward.name) ? perkYou.name : perkReward.name;
    }

    public static string GetTimeLimitedPerkDescriptionId(TimeLimitedPerkReward perkReward) {
        if (perkReward == null) {
            return string.Empty;
        }

        PerkTemplate perkYou = perkReward.perk;
        return string.IsNullOrEmpty(perkReward.description) ? perkYou.description : perkReward.description;
    }

    public static string GetTimeLimitedPerkNameId(TimeLimitedGriffinReward perkReward) {
        if (perkReward == null) {
            return string.Empty;
        }

        TroopTemplate perkYou = perkReward.griffin;
        return string.IsNullOrEmpty(perkReward.name) ? perkYou.name : perkReward.name;
    }

    public static string GetTimeLimitedPerkDescriptionId(TimeLimitedGriffinReward perkReward) {
        if (perkReward == null) {
            return string.Empty;
        }

        TroopTemplate perkYou = perkReward.griffin;
        return string.IsNullOrEmpty(perkReward.description) ? perkYou.description : perkReward.description;
    }

    public static UnityAsset GetTimeLimitedPerkSprite(TimeLimitedPerkReward perkReward) {
        if (perkReward == null) {
            return null;
        }

        PerkTemplate perkYou = perkReward.perk;
        // A large image set on the reward takes priority over the perk's UI image.
        return perkReward.imageLarge ?? perkYou.uiImage;
    }

    // Implementation of the Natural Sort algorithm to sort a list of alphanumberic strings in
    // human written order, E.g. Dynamic Price Group 1, Dynamic Price Group 2, ... Dynamic Price
    // Group 100, Dynamic Price Group 101. In a basic ordinal comparison, Dynamic Price Group 101
    // would appear as group 2.
    // Uses a char array instead of repeatedly indexing into a string for faster performance.
    public static int NaturalSortCompare(string aStr, string bStr) {
        int aI = 0;
        int bI = 0;
        int result = 0;
        char[] aChars = aStr.ToCharArray();
        char[] bChars = bStr.ToCharArray();

        while (result == 0 && aI < aChars.Length && bI < bChars.Length) {
            if (char.IsDigit(aChars[aI]) && char.IsDigit(bChars[bI])) {
                // Compare the whole number indicated by this index (i.e. compare 1234 < 1235 as
                // integers instead of 123 < 123 and 4 < 5 as chars).
                int aNumStart = aI;
                int bNumStart = bI;

                // First find the end of this number
                int aNumEnd = Array.FindIndex(
                    aChars,
                    aI,
                    c => !char.IsDigit(c)
                );

                if(aNumEnd == -1) {
                    aNumEnd = aChars.Length;
                }

                int bNumEnd = Array.FindIndex(
                    bChars,
                    bI,
                    c => !char.IsDigit(c)
                );

                if(bNumEnd == -1) {
                    bNumEnd = bChars.Length;
                }

                // Compare the numbers as ints
                result = Math.Sign(long.Parse(aStr.Substring(aNumStart, aNumEnd - aNumStart))
                       - long.Parse(bStr.Substring(bNumStart, bNumEnd - bNumStart)));

                // Move the indices to the end of the numbers
                aI = aNumEnd;
                bI = bNumEnd;
            } else {
                // Otherwise one character is compared from each side, case-insensitively.
                result = char.ToLower(aChars[aI++]) - char.ToLower(bChars[bI++]);
            }
        }

        // If aI is at the end of the aStr but bI isn't then aStr < bStr so return negative value,
        // If bI is at the end of bStr but aI isn't then aStr > bStr so return positive value.
        if (result == 0) {
            // Reaching here with result 0 means one side ran out first, so the shorter string
            // sorts first. Numbers equal in value but not in text, such as "01" and "1", compare
            // equal.
            if (aI < aChars.Length) {
                // a is longer than b, aStr > bStr so positive value.
                result = 1;
            }

            if (bI < bChars.Length) {
                // b is longer than a, aStr < bStr so negative value.
                result = -1;
            }
        }

        return result;
    }
}
