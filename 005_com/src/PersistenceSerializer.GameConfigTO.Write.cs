using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

    public sealed partial class PersistenceSerializer : TypeModel
    {
        /// <summary>
        /// Writes a GameConfigTO as one protobuf message. Fields 1 to 68 are repeated nested
        /// records, one per list element. Field 100 is the version string. Fields 101 to 106 are
        /// single nested settings blocks. Any extension data follows last. The value must not be
        /// null, because GetType is called on it at once.
        /// </summary>
        private static void Write(GameConfigTO value, ProtoWriter __writer)
        {
            GameConfigTO GameConfigTO = (GameConfigTO)value;
            // Only the exact GameConfigTO type is accepted. A derived type is rejected with an
            // exception instead of being written. This writer only knows the fields declared on
            // GameConfigTO, so any extra fields on a subclass would otherwise be dropped without
            // notice.
            if(GameConfigTO.GetType() != typeof(global::com.torvinex.wolf.config.GameConfigTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.GameConfigTO), GameConfigTO.GetType());
            var buildingsValue = GameConfigTO.buildings;
            // A null list and an empty list both write nothing here. A reader therefore cannot
            // tell them apart, and both come back as whatever the reader's default for the list
            // is. The same holds for every list below.
            if(buildingsValue != null)
            {
                var __items = buildingsValue;
                // The list is walked with foreach, so the elements are written in enumeration
                // order. Changing the list while it is being written makes the enumerator throw
                // for the standard collection types.
                foreach(var __item in __items)
                {
                    // Every list element gets its own header and its own length-prefixed record
                    // under the same field number, which is how protobuf writes a repeated message
                    // field. Messages cannot be packed, so a list of N buildings writes N separate
                    // field-1 records. A reader rebuilds the list by collecting every field-1
                    // record in the order it appears.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, __writer);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the nested record has been written. The token has to be passed back to
                    // the matching EndSubItem, and nested Start/End calls must close in reverse
                    // order of opening. If a nested Write throws between the two calls, the writer
                    // is left with an unclosed sub-item, and its output should not be used.
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    // The cast picks the element-specific Write overload when the code is
                    // compiled. Changing a list's element type without changing this cast would
                    // pick a different overload or fail to compile.
                    Write((BuildingTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var troopsValue = GameConfigTO.troops;
            if(troopsValue != null)
            {
                var __items = troopsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TroopTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var abilitiesValue = GameConfigTO.abilities;
            if(abilitiesValue != null)
            {
                var __items = abilitiesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AbilityTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var projectilesValue = GameConfigTO.projectiles;
            if(projectilesValue != null)
            {
                var __items = projectilesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ProjectileTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var effectsValue = GameConfigTO.effects;
            if(effectsValue != null)
            {
                var __items = effectsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((EffectTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var bannersValue = GameConfigTO.banners;
            if(bannersValue != null)
            {
                var __items = bannersValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((BannerTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var spellsValue = GameConfigTO.spells;
            if(spellsValue != null)
            {
                var __items = spellsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((SpellTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var campaignLevelsValue = GameConfigTO.campaignLevels;
            if(campaignLevelsValue != null)
            {
                var __items = campaignLevelsValue;
                foreach(var __item in __items)
                {
                    // Field numbers are not contiguous. Field 8 is not written between spells (7)
                    // and campaignLevels (9). Field 12 is not written between titans (11) and
                    // troopViews (13). Field 15 is not written between scalingSprites (14) and
                    // shopCategories (16). Field 19 is not written between requirements (18) and
                    // upgradePaths (20). Field 43 is not written between buildingFx (42) and
                    // titanMasteryPaths (44). A reader matches records by number alone, so every
                    // number here has to agree with the reader's mapping.
                    ProtoWriter.WriteFieldHeader(9, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((CampaignLevelTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var formationsValue = GameConfigTO.formations;
            if(formationsValue != null)
            {
                var __items = formationsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FormationTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var titansValue = GameConfigTO.titans;
            if(titansValue != null)
            {
                var __items = titansValue;
                foreach(var __item in __items)
                {
                    // titans uses field 11. Its header is (11 << 3) | 2 = 90, a single byte 0x5A.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TitanTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var troopViewsValue = GameConfigTO.troopViews;
            if(troopViewsValue != null)
            {
                var __items = troopViewsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TroopViewTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var scalingSpritesValue = GameConfigTO.scalingSprites;
            if(scalingSpritesValue != null)
            {
                var __items = scalingSpritesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ScalingSpriteTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var shopCategoriesValue = GameConfigTO.shopCategories;
            if(shopCategoriesValue != null)
            {
                var __items = shopCategoriesValue;
                foreach(var __item in __items)
                {
                    // Field 16 is the first number whose header needs two bytes. The header is (16
                    // << 3) | 2 = 130, which is written as the varint bytes 0x82 0x01. Fields 1 to
                    // 15 fit in a single header byte. For example, field 1 gives (1 << 3) | 2 =
                    // 10, the byte 0x0A.
                    ProtoWriter.WriteFieldHeader(16, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ShopCategoryTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var resourceBundlesValue = GameConfigTO.resourceBundles;
            if(resourceBundlesValue != null)
            {
                var __items = resourceBundlesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ResourceBundleTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var requirementsValue = GameConfigTO.requirements;
            if(requirementsValue != null)
            {
                var __items = requirementsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((RequirementTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var upgradePathsValue = GameConfigTO.upgradePaths;
            if(upgradePathsValue != null)
            {
                var __items = upgradePathsValue;
                foreach(var __item in __items)
                {
                    // upgradePaths uses field 20. Its header is (20 << 3) | 2 = 162, written as
                    // the two bytes 0xA2 0x01.
                    ProtoWriter.WriteFieldHeader(20, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((UpgradePathTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var titanUpgradePathsValue = GameConfigTO.titanUpgradePaths;
            if(titanUpgradePathsValue != null)
            {
                var __items = titanUpgradePathsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(21, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TitanUpgradePathTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var allianceRoleConfigsValue = GameConfigTO.allianceRoleConfigs;
            if(allianceRoleConfigsValue != null)
            {
                var __items = allianceRoleConfigsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(22, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AllianceRoleTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var perksValue = GameConfigTO.perks;
            if(perksValue != null)
            {
                var __items = perksValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(23, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((PerkTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var allianceProjectsValue = GameConfigTO.allianceProjects;
            if(allianceProjectsValue != null)
            {
                var __items = allianceProjectsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(24, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AllianceProjectTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var contestsValue = GameConfigTO.contests;
            if(contestsValue != null)
            {
                var __items = contestsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(25, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ContestTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var emblemsValue = GameConfigTO.emblems;
            if(emblemsValue != null)
            {
                var __items = emblemsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(26, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((EmblemLayerTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var patternsValue = GameConfigTO.patterns;
            if(patternsValue != null)
            {
                var __items = patternsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(27, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((PatternLayerTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var flagColoursValue = GameConfigTO.flagColours;
            if(flagColoursValue != null)
            {
                var __items = flagColoursValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(28, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FlagColourTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var villagerPathsValue = GameConfigTO.villagerPaths;
            if(villagerPathsValue != null)
            {
                var __items = villagerPathsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(29, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((VillagerPathNodeTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var actionGroupsValue = GameConfigTO.actionGroups;
            if(actionGroupsValue != null)
            {
                var __items = actionGroupsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(30, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ActionGroupTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var playerSwitchesValue = GameConfigTO.playerSwitches;
            if(playerSwitchesValue != null)
            {
                var __items = playerSwitchesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(31, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((PlayerSwitchTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var unityAssetsValue = GameConfigTO.unityAssets;
            if(unityAssetsValue != null)
            {
                var __items = unityAssetsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(32, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((UnityAssetTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var newsFeedTemplateValue = GameConfigTO.newsFeedTemplate;
            if(newsFeedTemplateValue != null)
            {
                var __items = newsFeedTemplateValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(33, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((NewsFeedTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var feedbackGroupsValue = GameConfigTO.feedbackGroups;
            if(feedbackGroupsValue != null)
            {
                var __items = feedbackGroupsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(34, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FeedbackGroupTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var feedbackLayerValue = GameConfigTO.feedbackLayer;
            if(feedbackLayerValue != null)
            {
                var __items = feedbackLayerValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(35, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FeedbackLayerTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var questsValue = GameConfigTO.quests;
            if(questsValue != null)
            {
                var __items = questsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(36, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((QuestTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var playerStatsValue = GameConfigTO.playerStats;
            if(playerStatsValue != null)
            {
                var __items = playerStatsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(37, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((PlayerStatTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var notificationsValue = GameConfigTO.notifications;
            if(notificationsValue != null)
            {
                var __items = notificationsValue;
#if SERIALIZER_011_SHAPES // no piece reads or writes NotificationTemplateTO
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(38, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((NotificationTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
#endif
            }
            var boostsValue = GameConfigTO.boosts;
            if(boostsValue != null)
            {
                var __items = boostsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(39, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((BaseBoostTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var tooltipConfigsValue = GameConfigTO.tooltipConfigs;
            if(tooltipConfigsValue != null)
            {
                var __items = tooltipConfigsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(40, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TooltipConfigTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var shopChestsValue = GameConfigTO.shopChests;
            if(shopChestsValue != null)
            {
                var __items = shopChestsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(41, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ShopChestItemTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var buildingFxValue = GameConfigTO.buildingFx;
            if(buildingFxValue != null)
            {
                var __items = buildingFxValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(42, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((BuildingFxGroupTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var titanMasteryPathsValue = GameConfigTO.titanMasteryPaths;
            if(titanMasteryPathsValue != null)
            {
                var __items = titanMasteryPathsValue;
                foreach(var __item in __items)
                {
                    // titanMasteryPaths uses field 44. Its header is (44 << 3) | 2 = 354, written
                    // as 0xE2 0x02.
                    ProtoWriter.WriteFieldHeader(44, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TitanMasteryPathTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var defensiveAbilitiesValue = GameConfigTO.defensiveAbilities;
            if(defensiveAbilitiesValue != null)
            {
                var __items = defensiveAbilitiesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(45, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((DefensiveAbilityTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var inAppPurchaseSkusValue = GameConfigTO.inAppPurchaseSkus;
            if(inAppPurchaseSkusValue != null)
            {
                var __items = inAppPurchaseSkusValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(46, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((InAppPurchaseSkuTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var inAppPurchaseBundleItemsValue = GameConfigTO.inAppPurchaseBundleItems;
            if(inAppPurchaseBundleItemsValue != null)
            {
                var __items = inAppPurchaseBundleItemsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(47, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((InAppPurchaseBundleItemTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var buildingInfoTemplatesValue = GameConfigTO.buildingInfoTemplates;
            if(buildingInfoTemplatesValue != null)
            {
                var __items = buildingInfoTemplatesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(48, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((BuildingInfoTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var inAppPurchaseBundlesValue = GameConfigTO.inAppPurchaseBundles;
            if(inAppPurchaseBundlesValue != null)
            {
                var __items = inAppPurchaseBundlesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(49, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((InAppPurchaseBundleTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var inAppPurchaseBundleTimelinesValue = GameConfigTO.inAppPurchaseBundleTimelines;
            if(inAppPurchaseBundleTimelinesValue != null)
            {
                var __items = inAppPurchaseBundleTimelinesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(50, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((InAppPurchaseTimelineTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var pvpBattleConfigValue = GameConfigTO.pvpBattleConfig;
            if(pvpBattleConfigValue != null)
            {
                var __items = pvpBattleConfigValue;
                foreach(var __item in __items)
                {
                    // pvpBattleConfig is written as a repeated field, so it may hold several
                    // records under field 51. battleConfig, by contrast, is a single block under
                    // field 103.
                    ProtoWriter.WriteFieldHeader(51, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((PVPBattleConfigTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var clientChestsValue = GameConfigTO.clientChests;
            if(clientChestsValue != null)
            {
                var __items = clientChestsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(52, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((ClientChestTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var campaignGroupsValue = GameConfigTO.campaignGroups;
            if(campaignGroupsValue != null)
            {
                var __items = campaignGroupsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(53, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((CampaignGroupTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var inAppPurchaseBundleTimelineStepsValue = GameConfigTO.inAppPurchaseBundleTimelineSteps;
            if(inAppPurchaseBundleTimelineStepsValue != null)
            {
                var __items = inAppPurchaseBundleTimelineStepsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(54, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((InAppPurchaseTimelineStepTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var raritiesValue = GameConfigTO.rarities;
            if(raritiesValue != null)
            {
                var __items = raritiesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(55, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((RarityTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var enhanceMaterialsValue = GameConfigTO.enhanceMaterials;
            if(enhanceMaterialsValue != null)
            {
                var __items = enhanceMaterialsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(56, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((EnhanceMaterialTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var unityAssetBundlesValue = GameConfigTO.unityAssetBundles;
            if(unityAssetBundlesValue != null)
            {
                var __items = unityAssetBundlesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(57, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((UnityAssetBundleTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var avatarsValue = GameConfigTO.avatars;
            if(avatarsValue != null)
            {
                var __items = avatarsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(58, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AvatarTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var alliancePortalsValue = GameConfigTO.alliancePortals;
            if(alliancePortalsValue != null)
            {
                var __items = alliancePortalsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(59, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AlliancePortalTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var fontsValue = GameConfigTO.fonts;
            if(fontsValue != null)
            {
                var __items = fontsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(60, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FontConfigTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var canvasesValue = GameConfigTO.canvases;
            if(canvasesValue != null)
            {
                var __items = canvasesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(61, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((CanvasConfigTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var faqCategoriesValue = GameConfigTO.faqCategories;
            if(faqCategoriesValue != null)
            {
                var __items = faqCategoriesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(62, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((FaqCategoryTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var tutorialSlidesValue = GameConfigTO.tutorialSlides;
            if(tutorialSlidesValue != null)
            {
                var __items = tutorialSlidesValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(63, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((TutorialSlideTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var poolsValue = GameConfigTO.pools;
            if(poolsValue != null)
            {
                var __items = poolsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(64, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AssetPoolConfigTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var dialogsValue = GameConfigTO.dialogs;
            if(dialogsValue != null)
            {
                var __items = dialogsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(65, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((DialogTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var adjustEventsValue = GameConfigTO.adjustEvents;
            if(adjustEventsValue != null)
            {
                var __items = adjustEventsValue;
                foreach(var __item in __items)
                {
                    ProtoWriter.WriteFieldHeader(66, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((AdjustEventTemplateTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var dailyRewardScheduleValue = GameConfigTO.dailyRewardSchedule;
            if(dailyRewardScheduleValue != null)
            {
                var __items = dailyRewardScheduleValue;
                foreach(var __item in __items)
                {
                    // dailyRewardSchedule uses field 67. Its header is (67 << 3) | 2 = 538,
                    // written as 0x9A 0x04.
                    ProtoWriter.WriteFieldHeader(67, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((DailyRewardScheduleTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var languageAssetsValue = GameConfigTO.languageAssets;
            if(languageAssetsValue != null)
            {
                var __items = languageAssetsValue;
                foreach(var __item in __items)
                {
                    // languageAssets, at field 68, is the highest list field. The version and
                    // settings blocks use 100 and above, so numbers 69 to 99 are not written by
                    // this method.
                    ProtoWriter.WriteFieldHeader(68, WireType.String, __writer);
                    var __token = ProtoWriter.StartSubItem(__item, __writer);
                    Write((LanguageAssetTO)__item, __writer);
                    ProtoWriter.EndSubItem(__token, __writer);
                }
            }
            var versionValue = GameConfigTO.version;
            // The version is written only when it is non-null and non-empty. Null and "" both
            // leave field 100 out, so a reader sees its default in either case. Field 100 needs a
            // two-byte header: (100 << 3) | 2 = 802, written as 0xA2 0x06.
            if(versionValue != null && versionValue != "")
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, __writer);
                // WriteString writes the string's UTF-8 byte length as a varint, followed by the
                // bytes themselves.
                ProtoWriter.WriteString(versionValue, __writer);
            }
            var globalsValue = GameConfigTO.globals;
            // Each settings block from 101 to 106 is a single nested message, not a list. When the
            // block is null, its field is left out entirely. When it is present, it is written
            // exactly once.
#if SERIALIZER_011_SHAPES // no piece reads or writes GlobalsTO
            if(globalsValue != null)
            {
                // The settings blocks are written after the version and after every list, which
                // keeps the output in ascending field order. Protobuf readers accept fields in any
                // order, but this order keeps the output the same for the same input.
                ProtoWriter.WriteFieldHeader(101, WireType.String, __writer);
                // The sub-item is opened for the settings object itself, and its own Write fills
                // in the nested fields before the length is closed.
                var __token = ProtoWriter.StartSubItem(globalsValue, __writer);
                Write((GlobalsTO)globalsValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
#endif
            var uiConfigValue = GameConfigTO.uiConfig;
            if(uiConfigValue != null)
            {
                ProtoWriter.WriteFieldHeader(102, WireType.String, __writer);
                var __token = ProtoWriter.StartSubItem(uiConfigValue, __writer);
                Write((UIConfigTO)uiConfigValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
            var battleConfigValue = GameConfigTO.battleConfig;
            if(battleConfigValue != null)
            {
                ProtoWriter.WriteFieldHeader(103, WireType.String, __writer);
                var __token = ProtoWriter.StartSubItem(battleConfigValue, __writer);
                Write((BattleConfigTO)battleConfigValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
            var leaderboardConfigValue = GameConfigTO.leaderboardConfig;
            if(leaderboardConfigValue != null)
            {
                ProtoWriter.WriteFieldHeader(104, WireType.String, __writer);
                var __token = ProtoWriter.StartSubItem(leaderboardConfigValue, __writer);
                Write((LeaderboardsDashboardConfigTO)leaderboardConfigValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
            var villagerConfigValue = GameConfigTO.villagerConfig;
            if(villagerConfigValue != null)
            {
                ProtoWriter.WriteFieldHeader(105, WireType.String, __writer);
                var __token = ProtoWriter.StartSubItem(villagerConfigValue, __writer);
                Write((VillagerConfigTO)villagerConfigValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
            var featureValue = GameConfigTO.feature;
            if(featureValue != null)
            {
                // The feature block, at field 106, is the last known field written before the
                // extension data.
                ProtoWriter.WriteFieldHeader(106, WireType.String, __writer);
                var __token = ProtoWriter.StartSubItem(featureValue, __writer);
                Write((FeatureConfigTO)featureValue, __writer);
                ProtoWriter.EndSubItem(__token, __writer);
            }
            // Unknown fields kept from an earlier read are written back after every known field.
            // This lets a round trip through this model keep data from a newer schema. Known
            // fields always come first, in ascending field order, and the kept extension bytes are
            // copied at the end.
            ProtoWriter.AppendExtensionData(GameConfigTO, __writer);
        }
    }
