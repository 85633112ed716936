using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using raksha;

namespace Host
{
    /// <summary>
    /// Writes the baked gameconfig the start needs (Resources/gameconfig.bytes, read by GameConfigHandle as the
    /// TextAsset "gameconfig") with the game's own raksha writer, from the fewest records that let the start run:
    /// Globals (defaults; its startVillage names the default village), battleConfig, the default village's
    /// campaign level with a castle and a gold storage, their building templates (two levels each), and the "home" canvas with its
    /// asset entry (a core asset, so its ResourceLink loads from Resources/Managed). Each UnityAsset that uiConfig,
    /// uiDialogMigration and battleConfig refer to is named too, a core asset whose id is its path
    /// ("uiConfig/settingsDialog"; the battle overlays, one per tile size, "battleConfig/targetedOverlays/1"), with the
    /// building info prefabs ("UI/BuildingInfo", and "UI/BuildingInfo/Decoration" and the like for each building type with a
    /// panel of its own) and the records screens read on opening: alliance roles and creation
    /// cost, emblems and flag colours, the leaderboard dashboard and the battle cost; and a campaign of one level. Prefabs.Register names the
    /// script each of these prefabs carries. Beside it, the enhance material's element sprite (uiConfig.chestContents), the
    /// statue plinths' sprite suffixes, a flag for each language, the elite mode's dialogs (globals.guardianMode), a daily
    /// reward calendar, the titan collection's points, a tutorial asking the player's name and the boost selector's info slide; and the baked language config (Resources/langconfig.bytes).
    /// </summary>
    public static class StartConfig
    {
        public const string HomeCanvasAsset = "canvas_home";
        public const string BuildingInfoAsset = "UI/BuildingInfo";
        public const string Campaign = "campaign";
        // The campaign's node on the world map.
        public const string CampaignNodeAsset = "UI/CampaignNode";
        // The info slides' dialog and its panel (TutorialSlide.dialogPrefab, panelPrefab).
        public const string SlideDialogAsset = "tutorialSlides/dialog";
        public const string SlidePanelAsset = "tutorialSlides/panel";
        // The battle overlays are chosen by tile size (1 to this).
        private const int OverlayTileSizes = 5;

        public static GameConfig Create()
        {
            GameConfig config = new GameConfig();
            config.version = "start";
            config.globals = new Globals();
            config.battleConfig = new BattleConfig();
            config.uiConfig = new UIConfig();

            config.uiDialogMigration = new UIDialogMigration();
            config.battleConfig.battleCost = new Resource { type = ResourceType.Gold, amount = 10 };
            config.globals.allianceCreateCost = new Resource { type = ResourceType.Gold, amount = 100 };
            config.allianceRoleConfigs = new[]
            {
                new AllianceRole { id = "leader", canChangeFlag = true, canChangeSettings = true, canChangeName = true, approveJoiner = true, inviteJoiner = true, maxLimit = 1, changeRoles_id = new[] { "leader", "officer", "member" } },
                new AllianceRole { id = "officer", maxLimit = 2 },
                new AllianceRole { id = "member" },
            };
            config.globals.allianceCreatorRole_id = "leader";
            config.globals.allianceDefaultRole_id = "member";
            // A premium spend of a diamond or more asks first (DiamondConfirmDialog.ShouldShow; 0 would ask never).
            config.globals.minDiamondConfirmation = 1;
            config.emblems = new[] { new EmblemLayer { id = "emblem" } };
            config.flagColours = new[] { new FlagColour { id = "red", colour = "ff0000" }, new FlagColour { id = "white", colour = "ffffff" }, new FlagColour { id = "blue", colour = "0000ff" } };
            config.leaderboardConfig = new LeaderboardsDashboardConfig();
            // Alliances open at castle level 2: a new player's alliance map is the preview.
            config.requirements = new RequirementTemplate[] { new CastleLevelRequirement { id = "castle2", minCastleLevel = 2 }, new SwitchRequirement { id = "tutorial", switchId_id = "tutorialfinished", value = false }, new ContextRequirement { id = "home", context = new MyCanvasContext() } };
            // The plainest tutorial (DeviceSettings.Tutorial is on): while the player lacks the switch "tutorialfinished", at home
            // (not while a world loads, whose dialogs are closed) the naming dialog opens and, once it closes, the switch is set
            // (Session's ReevaluateContext, ActionsRunner).
            config.playerSwitches = new[] { new PlayerSwitch { id = "tutorialfinished" } };
            config.actionGroups = new[] { new ActionGroup { id = "tutorial", requirement_id = "tutorial", actionItems = new[] { new ActionItem { requirement_id = "home", actions = new BaseAction[] { new OpenDialogAction { dialog = DialogChoice.NameVillage }, new SetSwitchAction { key_id = "tutorialfinished" } } } } } };

            List<string> assets = new List<string> { HomeCanvasAsset, BuildingInfoAsset, CampaignNodeAsset };
            // Each alliance role names its icon (a member's row shows it: LeaderboardItem.Populate).
            foreach (AllianceRole role in config.allianceRoleConfigs)
            {
                role.icon_id = "allianceRoles/" + role.id;
                assets.Add(role.icon_id);
            }
            NameAssets(config.uiConfig, "uiConfig/", assets);
            config.uiConfig.allianceButtonRequirement_id = "castle2";
            NameAssets(config.uiDialogMigration, "uiDialogMigration/", assets);
            NameAssets(config.battleConfig, "battleConfig/", assets);
            // The gifts a player may send (none: GiftSelectDialog lists giftingConfig.playerGifts) and the relic war's dialogs
            // ("relicConfig/relicsDialog", "relicConfig/relicWarBiddingDialog"; no relics, so RelicsDialog lists none).
            config.giftingConfig = new GiftingConfig();
            config.relicConfig = new RelicConfig();
            NameAssets(config.relicConfig, "relicConfig/", assets);
            // The elite mode's dialogs ("guardianMode/inviteDialog", its active, demoted and season intro dialogs;
            // UserGuardianMode.ShowMainDialog), at the default honour thresholds.
            config.globals.guardianMode = new GuardianModeConfig();
            NameAssets(config.globals.guardianMode, "guardianMode/", assets);
            // The daily reward's calendar (DailyRewardDialog.GetRewardSchedule): two days of diamonds, repeated.
            config.dailyRewardSchedule = new[]
            {
                new DailyRewardSchedule { id = "default", rewards = new BaseReward[] { Diamonds(5), Diamonds(70) } },
            };
            // The titan collection's points with no badge (its rankings list none: CollectionBadgeTable.Setup).
            config.titanCollectionPoints = new TitanCollectionPoints();
            // The boost selector's info slide (BoostSelectorDialog.TutorialSlideId: its more-info button shows with it) of one
            // item, its title and description translated (CreateLangConfig).
            config.tutorialSlides = new[] { new TutorialSlide { id = "battleBoosts", title = "battleBoosts", dialogPrefab_id = SlideDialogAsset, panelPrefab_id = SlidePanelAsset, items = new[] { new TutorialSlideItem { title = "battleBoosts_title", desc = "battleBoosts_desc" } } } };
            assets.AddRange(new[] { SlideDialogAsset, SlidePanelAsset });
            List<DialogTemplate> dialogs = new List<DialogTemplate>();
            foreach (string type in Prefabs.BasicDialogTypes)
            {
                dialogs.Add(new DialogTemplate { id = type, prefab_id = DialogAsset(type) });
                assets.Add(DialogAsset(type));
            }
            config.dialogs = dialogs.ToArray();
            // Each building type with a panel of its own (Prefabs.BuildingPanels) names its info prefab, a core asset.
            List<BuildingInfoTemplate> infoTemplates = new List<BuildingInfoTemplate> { new BuildingInfoTemplate { id = "default", type = BuildingType.Default, infoPrefab_id = BuildingInfoAsset } };
            foreach ((BuildingType Type, Type Panel) panel in Prefabs.BuildingPanels)
            {
                string path = BuildingInfoPanelAsset(panel.Type);
                infoTemplates.Add(new BuildingInfoTemplate { id = path, type = panel.Type, infoPrefab_id = path });
                assets.Add(path);
            }
            config.buildingInfoTemplates = infoTemplates.ToArray();
            // A plain enhance material (of fire, the element a titan has unless named otherwise) and, for each element the
            // materials use, the sprite the enhance dialog moves for a chosen material (TitanEnhanceDialog.CreateMaterialObjects).
            config.enhanceMaterials = new[] { new EnhanceMaterialTemplate { id = "shard", name = "shard", experienceGiven = 10 } };
            TitanElementType element = config.enhanceMaterials[0].materialElement;
            config.uiConfig.chestContents = new ChestContentConfig { EnhanceElementAssets = new[] { new ElementSpriteByType { type = element, uiSprite_id = "uiConfig/chestContents/" + element } } };
            assets.Add("uiConfig/chestContents/" + element);
            // A statue plinth shows the base sprite whose path ends in the suffix of its statue's level, 0 with none
            // (StatuePlinthViewComponent.SetupSprites).
            config.statuePlinths = new StatuePlinthTemplate { spriteSuffix = new[] { "_plinth0", "_plinth1", "_plinth2" } };
            // Each language of the language config has its flag (SettingsLanguageTab.Start).
            List<LanguageAsset> languageAssets = new List<LanguageAsset>();
            foreach (LanguageConfig language in CreateLangConfig().languages)
            {
                languageAssets.Add(new LanguageAsset { id = language.id, sortOrder = (uint)languageAssets.Count, selectIcon_id = "languages/" + language.id });
                assets.Add("languages/" + language.id);
            }
            config.languageAssets = languageAssets.ToArray();
            config.unityAssets = assets.ConvertAll(id => new UnityAsset { id = id, path = id, bundle_id = "core" }).ToArray();
            config.canvases = new[] { new CanvasConfig { id = "home", prefab_id = HomeCanvasAsset, useAsHome = true } };

            // Each building has a second level: the castle's (the castle gives the one builder) is within the seeded gold,
            // the gold storage's is not.
            config.globals.seededGold = 1000;
            // One gold storage at each castle level (the gold cap reads it at the highest: ConfigUtils.CalcAbsoluteMaxGoldCap).
            config.upgradePaths = new[] { new UpgradePath { id = "castle" }, new UpgradePath { id = "goldstorage", maximumPerCastleLevel = new[] { 1, 1, 1 } } };
            config.buildings = new[]
            {
                new BuildingTemplate { id = "castle", name = "castle", upgradePath_id = "castle", type = BuildingType.Castle, width = 4, height = 4, hp = 1000, level = 1, providesBuilder = 1 },
                new BuildingTemplate { id = "goldstorage", name = "goldstorage", upgradePath_id = "goldstorage", type = BuildingType.Storage, width = 3, height = 3, hp = 400, level = 1, goldStorage = 5000 },
                new BuildingTemplate { id = "castle2", name = "castle", upgradePath_id = "castle", type = BuildingType.Castle, width = 4, height = 4, hp = 1500, level = 2, providesBuilder = 1, upgradeSecs = 60, cost = new Resource { type = ResourceType.Gold, amount = 500 } },
                new BuildingTemplate { id = "goldstorage2", name = "goldstorage", upgradePath_id = "goldstorage", type = BuildingType.Storage, width = 3, height = 3, hp = 600, level = 2, goldStorage = 10000, upgradeSecs = 60, cost = new Resource { type = ResourceType.Gold, amount = 100000 } },
            };

            VillageLayout layout = new VillageLayout();
            layout.entities = new[]
            {
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "castle", x = 20, y = 20, owner = 0, id = 1 },
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
            };
            // A campaign of one level to attack, laid out as the home village.
            VillageLayout campLayout = new VillageLayout();
            campLayout.entities = new[]
            {
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "castle", x = 20, y = 20, owner = 0, id = 1 },
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
            };
            config.campaignLevels = new[]
            {
                new CampaignLevel { id = config.globals.startVillage, name = "home", layout = layout },
                new CampaignLevel
                {
                    id = "camp", name = "camp", layout = campLayout, loot = new[] { new Resource { type = ResourceType.Gold, amount = 100 } },
                    // On the battle's start its HUD shows (the campaign session shows none itself).
                    triggers = new[] { new WorldTrigger { name = "hud", events = new WorldEvent[] { new WorldGameEvent { type = WorldGameEventType.Init } }, actions = new BaseAction[] { new SetHudAction { type = HudType.Battle } } } },
                },
            };
            config.campaignGroups = new[]
            {
                new CampaignGroup { id = Campaign, name = Campaign, mapViewPrefab_id = CampaignNodeAsset, campaignNodes = new[] { new CampaignNode { id = "camp", name = "camp", campaignLevel_id = "camp" } } },
            };
            return config;
        }

        // Sets each "<name>_id" of the record whose property <name> is a UnityAsset to the path "<prefix><name>"; a
        // UnityAsset[] of battleConfig (the overlays by tile size) gets one per tile size.
        private static void NameAssets(object record, string prefix, List<string> assets)
        {
            foreach (FieldInfo field in record.GetType().GetFields())
            {
                if (!field.Name.EndsWith("_id")) continue;
                string name = field.Name.Substring(0, field.Name.Length - 3);
                PropertyInfo property = record.GetType().GetProperty(name);
                if (property == null) continue;
                if (property.PropertyType == typeof(UnityAsset))
                {
                    field.SetValue(record, prefix + name);
                    assets.Add(prefix + name);
                }
                else if (property.PropertyType == typeof(UnityAsset[]) && record is BattleConfig)
                {
                    string[] ids = new string[OverlayTileSizes];
                    for (int i = 0; i < ids.Length; i++) ids[i] = prefix + name + "/" + (i + 1);
                    field.SetValue(record, ids);
                    assets.AddRange(ids);
                }
            }
        }

        // A reward of diamonds (premium).
        private static CurrencyReward Diamonds(int amount)
        {
            return new CurrencyReward { resource = new Resource { type = ResourceType.Premium, amount = amount } };
        }

        /// <summary>The prefab path of a BasicDialog type's dialog template.</summary>
        public static string DialogAsset(string type) { return "dialogs/" + type; }

        /// <summary>The prefab path of the info prefab of a building type with a panel of its own.</summary>
        public static string BuildingInfoPanelAsset(BuildingType type) { return BuildingInfoAsset + "/" + type; }

        /// <summary>
        /// The baked language config (Resources/langconfig.bytes, read by LangConfigHandle as the TextAsset "langconfig"):
        /// two enabled languages and the name parts the naming dialog's generated names are made of (NameGen.MakeName), and the info slide's title and text.
        /// </summary>
        public static LangConfig CreateLangConfig()
        {
            LangConfig lang = new LangConfig();
            lang.version = "start";
            lang.languages = new[]
            {
                new LanguageConfig { id = "en", nativeName = "English", enabled = true, defaultCulture = "en-GB" },
                new LanguageConfig { id = "de", nativeName = "Deutsch", enabled = true, defaultCulture = "de-DE" },
            };
            List<Translation> translations = new List<Translation>();
            string[] prefixes = { "Wolf", "Iron", "Storm" };
            string[] suffixes = { "hold", "fang", "crest" };
            for (int i = 0; i < prefixes.Length; i++) translations.Add(English(NameGen.PREFIX_KEY + i, prefixes[i]));
            for (int i = 0; i < suffixes.Length; i++) translations.Add(English(NameGen.SUFFIX_KEY + i, suffixes[i]));
            translations.Add(English("battleBoosts", "Battle boosts"));
            translations.Add(English("battleBoosts_title", "Boosts"));
            translations.Add(English("battleBoosts_desc", "A boost chosen before the battle helps your troops in it."));
            lang.translations = translations.ToArray();
            return lang;
        }

        // A translation with its English text (Lang.FindText takes English for a language that has none).
        private static Translation English(string id, string text)
        {
            return new Translation { id = id, extensions = new[] { new raksha.StringKeyStringValuePair { key = "en", value = text } } };
        }

        /// <summary>
        /// Writes the gameconfig (the start config, or the one given) and the language config into the folder as
        /// gameconfig.bytes and langconfig.bytes, and returns the gameconfig's path.
        /// </summary>
        public static string Write(string folder, GameConfig config = null)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "gameconfig.bytes");
            File.WriteAllBytes(file, ProtoOutput.ToBytes(config ?? Create()));
            File.WriteAllBytes(Path.Combine(folder, "langconfig.bytes"), ProtoOutput.ToBytes(CreateLangConfig()));
            return file;
        }
    }
}
