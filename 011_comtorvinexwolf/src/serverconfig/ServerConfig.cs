/*
 * Turns a ServerConfigTO into a graph of configuration objects in two passes. The first pass calls
 * CreateStub for each present top-level section and for every element of the id-keyed lists,
 * storing the list stubs in dictionaries keyed by the element's id. The second pass calls Populate
 * on each stub with its matching transfer object. So every stub already exists and is registered
 * before any stub's Populate runs. Each stub receives this ServerConfig: through root for sections
 * and through this for list elements, and both refer to the same object.
 */
using System.Collections.Generic;

namespace com.torvinex.wolf.serverconfig
{
    public class ServerConfig
    {
        /// <summary>
        /// Set to this in the constructor and handed to the section stubs; it is the same reference
        /// that the list stubs receive as this.
        /// </summary>
        private ServerConfig root;
        /// <summary>
        /// Holds the transfer object given to the most recent Populate call; it stays null if the
        /// constructor got null and Populate was never called.
        /// </summary>
        public ServerConfigTO serverConfigTO;
        private ValidationConfig _validationConfig;
        private MatchMakingConfig _matchMakingConfig;
        private WarConfig _warConfig;
        private Features _features;
        private SystemConfig _systemConfig;
        private BattleValidatorConfig _battleValidator;
        private AllianceRecommendationConfig _allianceRecommendationConfig;
        private CacheConfig _cacheConfig;
        private CrmConfig _crmConfig;
        /// <summary>
        /// This and the following dictionaries start empty, so a ServerConfig built from a null
        /// transfer object has empty maps rather than null ones; Populate replaces each map with a
        /// new instance.
        /// </summary>
        private Dictionary<string /* id */, ChestConfig> chestsById = new Dictionary<string, ChestConfig>();
        private Dictionary<string /* id */, RewardSet> rewardSetsById = new Dictionary<string, RewardSet>();
        private Dictionary<string /* id */, MatchMakingCampaignMatch> campaignMatchMatchingsById = new Dictionary<string, MatchMakingCampaignMatch>();
        private Dictionary<string /* id */, BattleRewardChest> battleRewardChestsById = new Dictionary<string, BattleRewardChest>();
        private Dictionary<string /* id */, ShardConfig> shardConfigsById = new Dictionary<string, ShardConfig>();
        private Dictionary<string /* id */, MatchingLookup> matchingLookupsById = new Dictionary<string, MatchingLookup>();
        private Dictionary<string /* id */, MatchingOffensiveSkillModifierLookup> matchingOffensiveSkillModifierLookupsById = new Dictionary<string, MatchingOffensiveSkillModifierLookup>();
        private Dictionary<string /* id */, MatchingDefensiveSkillModifierLookup> matchingDefensiveSkillModifierLookupsById = new Dictionary<string, MatchingDefensiveSkillModifierLookup>();
        private Dictionary<string /* id */, MatchingSkillTransferKLookup> matchingSkillTransferKLookupsById = new Dictionary<string, MatchingSkillTransferKLookup>();
        private Dictionary<string /* id */, HonourLookup> honourLookupsById = new Dictionary<string, HonourLookup>();
        private Dictionary<string /* id */, PromoCodeReward> promoCodeRewardsById = new Dictionary<string, PromoCodeReward>();
        private Dictionary<string /* id */, BuildingMigration> buildingMigrationsById = new Dictionary<string, BuildingMigration>();
        private Dictionary<string /* id */, TroopMigration> troopMigrationsById = new Dictionary<string, TroopMigration>();
        private Dictionary<string /* id */, CrmGiftRestriction> crmGiftRestrictionsById = new Dictionary<string, CrmGiftRestriction>();

        /// <summary>
        /// A null argument skips Populate entirely, leaving every section field null and every map
        /// empty until Populate is called.
        /// </summary>
        public ServerConfig(ServerConfigTO serverConfigTO)
        {
            root = this;
            // Populate runs only after root is assigned, because the section stubs are created
            // with root and would otherwise receive null.
            if (serverConfigTO != null) Populate(serverConfigTO);
        }

        /// <summary>
        /// Expects a non-null transfer object whose list properties are all non-null, because each
        /// list's Count and ForEach are used without a null check; only the single sections are
        /// optional.
        /// </summary>
        public void Populate(ServerConfigTO serverConfigTO)
        {
            this.serverConfigTO = serverConfigTO;
            // Sections are stubbed only when present in the transfer object; a missing section
            // leaves its field unchanged.
            if (serverConfigTO.validationConfig != null) _validationConfig = ValidationConfig.CreateStub(root, serverConfigTO.validationConfig);
            if (serverConfigTO.matchMakingConfig != null) _matchMakingConfig = MatchMakingConfig.CreateStub(root, serverConfigTO.matchMakingConfig);
            if (serverConfigTO.warConfig != null) _warConfig = WarConfig.CreateStub(root, serverConfigTO.warConfig);
            if (serverConfigTO.features != null) _features = Features.CreateStub(root, serverConfigTO.features);
            if (serverConfigTO.systemConfig != null) _systemConfig = SystemConfig.CreateStub(root, serverConfigTO.systemConfig);
            if (serverConfigTO.battleValidator != null) _battleValidator = BattleValidatorConfig.CreateStub(root, serverConfigTO.battleValidator);
            if (serverConfigTO.allianceRecommendationConfig != null) _allianceRecommendationConfig = AllianceRecommendationConfig.CreateStub(root, serverConfigTO.allianceRecommendationConfig);
            if (serverConfigTO.cacheConfig != null) _cacheConfig = CacheConfig.CreateStub(root, serverConfigTO.cacheConfig);
            if (serverConfigTO.crmConfig != null) _crmConfig = CrmConfig.CreateStub(root, serverConfigTO.crmConfig);
            // The dictionary is presized from the list count and filled through the indexer, so a
            // repeated id overwrites the earlier entry instead of throwing. For example, two
            // chests with id "a" leave one entry, the stub built from the second element. A null
            // id throws from the dictionary indexer.
            chestsById = new Dictionary<string, ChestConfig>(serverConfigTO.chests.Count); serverConfigTO.chests.ForEach((value) => chestsById[value.id] = ChestConfig.CreateStub(this, value));
            rewardSetsById = new Dictionary<string, RewardSet>(serverConfigTO.rewardSets.Count); serverConfigTO.rewardSets.ForEach((value) => rewardSetsById[value.id] = RewardSet.CreateStub(this, value));
            campaignMatchMatchingsById = new Dictionary<string, MatchMakingCampaignMatch>(serverConfigTO.campaignMatchMatching.Count); serverConfigTO.campaignMatchMatching.ForEach((value) => campaignMatchMatchingsById[value.id] = MatchMakingCampaignMatch.CreateStub(this, value));
            battleRewardChestsById = new Dictionary<string, BattleRewardChest>(serverConfigTO.battleRewardChest.Count); serverConfigTO.battleRewardChest.ForEach((value) => battleRewardChestsById[value.id] = BattleRewardChest.CreateStub(this, value));
            // Every list follows the same pattern: build a new map sized to the list, then stub
            // each element under its id. An empty list yields an empty map.
            shardConfigsById = new Dictionary<string, ShardConfig>(serverConfigTO.shardConfig.Count); serverConfigTO.shardConfig.ForEach((value) => shardConfigsById[value.id] = ShardConfig.CreateStub(this, value));
            matchingLookupsById = new Dictionary<string, MatchingLookup>(serverConfigTO.matchingLookups.Count); serverConfigTO.matchingLookups.ForEach((value) => matchingLookupsById[value.id] = MatchingLookup.CreateStub(this, value));
            matchingOffensiveSkillModifierLookupsById = new Dictionary<string, MatchingOffensiveSkillModifierLookup>(serverConfigTO.matchingOffensiveSkillModifierLookups.Count); serverConfigTO.matchingOffensiveSkillModifierLookups.ForEach((value) => matchingOffensiveSkillModifierLookupsById[value.id] = MatchingOffensiveSkillModifierLookup.CreateStub(this, value));
            matchingDefensiveSkillModifierLookupsById = new Dictionary<string, MatchingDefensiveSkillModifierLookup>(serverConfigTO.matchingDefensiveSkillModifierLookups.Count); serverConfigTO.matchingDefensiveSkillModifierLookups.ForEach((value) => matchingDefensiveSkillModifierLookupsById[value.id] = MatchingDefensiveSkillModifierLookup.CreateStub(this, value));
            matchingSkillTransferKLookupsById = new Dictionary<string, MatchingSkillTransferKLookup>(serverConfigTO.matchingSkillTransferKLookups.Count); serverConfigTO.matchingSkillTransferKLookups.ForEach((value) => matchingSkillTransferKLookupsById[value.id] = MatchingSkillTransferKLookup.CreateStub(this, value));
            honourLookupsById = new Dictionary<string, HonourLookup>(serverConfigTO.honourLookups.Count); serverConfigTO.honourLookups.ForEach((value) => honourLookupsById[value.id] = HonourLookup.CreateStub(this, value));
            promoCodeRewardsById = new Dictionary<string, PromoCodeReward>(serverConfigTO.promoCodeRewards.Count); serverConfigTO.promoCodeRewards.ForEach((value) => promoCodeRewardsById[value.id] = PromoCodeReward.CreateStub(this, value));
            buildingMigrationsById = new Dictionary<string, BuildingMigration>(serverConfigTO.buildingMigrations.Count); serverConfigTO.buildingMigrations.ForEach((value) => buildingMigrationsById[value.id] = BuildingMigration.CreateStub(this, value));
            troopMigrationsById = new Dictionary<string, TroopMigration>(serverConfigTO.troopMigrations.Count); serverConfigTO.troopMigrations.ForEach((value) => troopMigrationsById[value.id] = TroopMigration.CreateStub(this, value));
            crmGiftRestrictionsById = new Dictionary<string, CrmGiftRestriction>(serverConfigTO.crmGiftRestriction.Count); serverConfigTO.crmGiftRestriction.ForEach((value) => crmGiftRestrictionsById[value.id] = CrmGiftRestriction.CreateStub(this, value));
            // Second pass: all stubs from the lines above now exist, so each Populate call runs
            // with the full set of stubs already registered. Sections are populated with the same
            // transfer object they were stubbed from.
            if (_validationConfig != null) _validationConfig.Populate(serverConfigTO.validationConfig);
            if (_matchMakingConfig != null) _matchMakingConfig.Populate(serverConfigTO.matchMakingConfig);
            if (_warConfig != null) _warConfig.Populate(serverConfigTO.warConfig);
            if (_features != null) _features.Populate(serverConfigTO.features);
            if (_systemConfig != null) _systemConfig.Populate(serverConfigTO.systemConfig);
            if (_battleValidator != null) _battleValidator.Populate(serverConfigTO.battleValidator);
            if (_allianceRecommendationConfig != null) _allianceRecommendationConfig.Populate(serverConfigTO.allianceRecommendationConfig);
            if (_cacheConfig != null) _cacheConfig.Populate(serverConfigTO.cacheConfig);
            if (_crmConfig != null) _crmConfig.Populate(serverConfigTO.crmConfig);
            // Each element is looked up by its own id, which the first pass always inserted, so
            // the lookup cannot miss. With a duplicate id, both elements populate the one
            // surviving stub in list order. With the two "a" chests from the example, the stub
            // created from the second element gets Populate(first), then Populate(second), and
            // keeps whatever the second call sets last.
            serverConfigTO.chests.ForEach((value) => chestsById[value.id].Populate(value));
            serverConfigTO.rewardSets.ForEach((value) => rewardSetsById[value.id].Populate(value));
            serverConfigTO.campaignMatchMatching.ForEach((value) => campaignMatchMatchingsById[value.id].Populate(value));
            serverConfigTO.battleRewardChest.ForEach((value) => battleRewardChestsById[value.id].Populate(value));
            serverConfigTO.shardConfig.ForEach((value) => shardConfigsById[value.id].Populate(value));
            // The lookup and modifier tables are populated after the sections and the preceding
            // collections; this order matches the stubbing order of the first pass.
            serverConfigTO.matchingLookups.ForEach((value) => matchingLookupsById[value.id].Populate(value));
            serverConfigTO.matchingOffensiveSkillModifierLookups.ForEach((value) => matchingOffensiveSkillModifierLookupsById[value.id].Populate(value));
            serverConfigTO.matchingDefensiveSkillModifierLookups.ForEach((value) => matchingDefensiveSkillModifierLookupsById[value.id].Populate(value));
            serverConfigTO.matchingSkillTransferKLookups.ForEach((value) => matchingSkillTransferKLookupsById[value.id].Populate(value));
            serverConfigTO.honourLookups.ForEach((value) => honourLookupsById[value.id].Populate(value));
            serverConfigTO.promoCodeRewards.ForEach((value) => promoCodeRewardsById[value.id].Populate(value));
            serverConfigTO.buildingMigrations.ForEach((value) => buildingMigrationsById[value.id].Populate(value));
            serverConfigTO.troopMigrations.ForEach((value) => troopMigrationsById[value.id].Populate(value));
            // The last collection is populated here; after this line every map holds fully
            // populated objects, and serverConfigTO still refers to the source data.
            serverConfigTO.crmGiftRestriction.ForEach((value) => crmGiftRestrictionsById[value.id].Populate(value));
        }
    }
}
