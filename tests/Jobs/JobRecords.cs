/*
 * Builds the config records the building jobs need by changing the host's start config before
 * OfflineGame writes it. Add sets globals and appends building templates, layout entities and a
 * requirement to the existing arrays. It replaces the upgrade paths, troops, mithril data, titans
 * and shop categories outright. Start passes Add to OfflineGame.Start together with a live config
 * whose feature switches are left at their defaults. Gold and Gems are the seeded balances the
 * tests subtract costs from.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

namespace Tests.Jobs
{
    /// <summary>
    /// The gameconfig records the village jobs need, added to host's start config: a builder's hut in the village,
    /// a tower in two levels on its upgrade path, a statue (a decoration), a well with two boost charges, a roost and
    /// two dragons (the titan "dragonrider" rides one), a gold mine, battle stones that come back, an archers' camp, a
    /// blacksmith and archers in three levels, a bastion taking an iron rune in two levels, the shop category selling
    /// the tower, starting gold and gems, and the time-skip prices.
    /// </summary>
    public static class JobRecords
    {
        /// <summary>
        /// Seeded as the starting gold, so tests expect balances such as 1000 - 100 after buying a
        /// tower.
        /// </summary>
        public const int Gold = 1000;
        public const int Gems = 100;

        /// <summary>The offline game started with these records.</summary>
        public static OfflineGame Start()
        {
            // The live config's feature switches at their defaults (mithril on).
            return OfflineGame.Start(Add, new com.torvinex.wolf.liveconfig.LiveConfig { featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig() });
        }

        /// <summary>
        /// OfflineGame.Start calls this before it writes the config, so changes made here are in
        /// the Resources the game loads.
        /// </summary>
        public static void Add(GameConfig config)
        {
            config.globals.seededGold = Gold;
            config.globals.seededPremium = Gems;
            config.globals.mithrilClearBuyCost = 20;
            // Six battle stones, each coming back after 600 seconds.
            config.globals.stonesCap = 6;
            config.globals.stoneRechargeTimeSeconds = 600;
            // The values the game's skip cost is computed from. The building tests only check that
            // the cost is above zero and that a spend is at least 1.
            config.globals.timeSkipFreeSecs = 0;
            config.globals.timeSkipMin = 1;
            config.globals.timeSkipHour = 30;
            // Each path lists the maximum number allowed per castle level, with three entries
            // each.
            config.upgradePaths = new[]
            {
                new UpgradePath { id = "tower", name = "tower", maximumPerCastleLevel = new[] { 5, 5, 5 } },
                new UpgradePath { id = "archer", name = "archer", maximumPerCastleLevel = new[] { 1, 1, 1 } },
                new UpgradePath { id = "hut", name = "hut", maximumPerCastleLevel = new[] { 1, 1, 1 } },
            };
            // Copied into a list so the start config's own buildings are kept and the job's
            // buildings are appended.
            List<BuildingTemplate> buildings = new List<BuildingTemplate>(config.buildings);
            buildings.Add(new BuildingTemplate { id = "hut", name = "hut", upgradePath_id = "hut", type = BuildingType.Default, width = 2, height = 2, hp = 100, level = 1, providesBuilder = 1 });
            // tower1 costs 100 gold to buy and sells for 50.
            buildings.Add(new BuildingTemplate { id = "tower1", name = "tower", upgradePath_id = "tower", type = BuildingType.Default, width = 2, height = 2, hp = 300, level = 1, cost = ResourceType.Gold.CreateResource(100), sellValue = ResourceType.Gold.CreateResource(50) });
            buildings.Add(new BuildingTemplate { id = "statue", name = "statue", type = BuildingType.Decoration, width = 1, height = 1, hp = 10, level = 1, sellValue = ResourceType.Gold.CreateResource(50) });
            // The well has two charges of 600 seconds each, costing 300 and then 500 gold.
            buildings.Add(new BuildingTemplate { id = "well", name = "well", type = BuildingType.Chargeable, width = 2, height = 2, hp = 100, level = 1,
                charges = new[] { new BuildingCharge { durationSeconds = 600, costs = new[] { ResourceType.Gold.CreateResource(300) } }, new BuildingCharge { durationSeconds = 600, costs = new[] { ResourceType.Gold.CreateResource(500) } } } });
            buildings.Add(new BuildingTemplate { id = "roost", name = "roost", type = BuildingType.TitanBattleTroop, width = 3, height = 3, hp = 100, level = 1 });
            // The mine produces 1 gold per second up to a cap of 500, so it fills from empty in
            // 500 seconds.
            buildings.Add(new BuildingTemplate { id = "mine", name = "mine", type = BuildingType.Production, width = 3, height = 3, hp = 100, level = 1, productionResource = ResourceType.Gold, productionResourcePerSec = 1, productionResourceCap = 500 });
            buildings.Add(new BuildingTemplate { id = "camp", name = "camp", type = BuildingType.TroopUnlock, width = 2, height = 2, hp = 100, level = 1, providesTroop_id = "archer1" });
            buildings.Add(new BuildingTemplate { id = "smithy", name = "smithy", type = BuildingType.TroopUpgrade, width = 3, height = 3, hp = 100, level = 1 });
            buildings.Add(new BuildingTemplate { id = "bastion", name = "bastion", type = BuildingType.MithrilUpgradeable, width = 2, height = 2, hp = 500, level = 1, mithrilUpgradeData_id = new[] { "ironrune" } });
            // tower2 is tower1's next level on the "tower" path: 200 gold and 600 seconds of work.
            buildings.Add(new BuildingTemplate { id = "tower2", name = "tower", upgradePath_id = "tower", type = BuildingType.Default, width = 2, height = 2, hp = 400, level = 2, upgradeSecs = 600, cost = ResourceType.Gold.CreateResource(200) });
            config.buildings = buildings.ToArray();

            // The home village's layout is taken from the first campaign level. Ids 3 to 11 are
            // the ones the tests refer to, such as 5 for the statue.
            List<LayoutEntity> layout = new List<LayoutEntity>(config.campaignLevels[0].layout.entities);
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "hut", x = 26, y = 20, owner = 0, id = 3 });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "tower1", x = 20, y = 26, owner = 0, id = 4 });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "statue", x = 30, y = 30, owner = 0, id = 5 });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "well", x = 14, y = 14, owner = 0, id = 6, building = new BuildingState() });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "roost", x = 26, y = 14, owner = 0, id = 7, building = new BuildingState() });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "mine", x = 8, y = 20, owner = 0, id = 8, building = new BuildingState() });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "camp", x = 8, y = 26, owner = 0, id = 9, building = new BuildingState() });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "smithy", x = 8, y = 8, owner = 0, id = 10, building = new BuildingState() });
            layout.Add(new LayoutEntity { type = LayoutEntityType.Building, entityId = "bastion", x = 32, y = 20, owner = 0, id = 11, building = new BuildingState() });
            config.campaignLevels[0].layout.entities = layout.ToArray();
            // The bastion names this record by id: two levels costing 40 and 60 mithril.
            config.mithrilUpgradeData = new[]
            {
                new MithrilUpgradeData { id = "ironrune", name = "ironrune", levels = new[]
                {
                    new MithrilUpgradeDataLevel { costs = new[] { ResourceType.Mithril.CreateResource(40) } },
                    new MithrilUpgradeDataLevel { costs = new[] { ResourceType.Mithril.CreateResource(60) } },
                } },
            };
            // The troops are replaced outright. archer1 is what the camp unlocks, and archer2 and
            // archer3 each cost 300 gold and 600 seconds, both gated by castle1.
            config.troops = new[]
            {
                new TroopTemplate { id = "griffin", name = "griffin", level = 1, hp = 100 },
                new TroopTemplate { id = "dragon", name = "dragon", level = 1, hp = 100 },
                new TroopTemplate { id = "archer1", name = "archer", upgradePath_id = "archer", level = 1, hp = 50 },
                new TroopTemplate { id = "archer2", name = "archer", upgradePath_id = "archer", level = 2, hp = 60, upgradeSecs = 600, cost = ResourceType.Gold.CreateResource(300), requirement_id = "castle1" },
                new TroopTemplate { id = "archer3", name = "archer", upgradePath_id = "archer", level = 3, hp = 70, upgradeSecs = 600, cost = ResourceType.Gold.CreateResource(300), requirement_id = "castle1" },
            };
            // The blacksmith lists a troop whose next level has a requirement that passes (CanvasCtxBlacksmithTroops.GetUpgradableTroops).
            config.requirements = new List<RequirementTemplate>(config.requirements) { new CastleLevelRequirement { id = "castle1", minCastleLevel = 1 } }.ToArray();
            // The roost's dragon choice lists the dragons of the titans the player owns (DragonSelectBrowser.GetAllAvailableDragons).
            config.titans = new[] { new TitanTemplate { id = "dragonrider", name = "dragonrider", battleTroop_id = "dragon" } };

            // The only shop category, holding only tower1, which is the item the shop test reaches
            // first.
            config.shopCategories = new[] { new ShopCategory { id = "defence", name = "defence", items = new[] { new ShopCategoryItem { building_id = "tower1" } } } };
        }
    }
}
