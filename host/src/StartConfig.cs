using System.IO;
using com.torvinex.wolf.config;
using raksha;

namespace Host
{
    /// <summary>
    /// Writes the baked gameconfig the start needs (Resources/gameconfig.bytes, read by GameConfigHandle as the
    /// TextAsset "gameconfig") with the game's own raksha writer, from the fewest records that let the start run:
    /// Globals (defaults; its startVillage names the default village), battleConfig, the default village's
    /// campaign level with a castle and a gold storage, their building templates, and the "home" canvas with its
    /// asset entry (a core asset, so its ResourceLink loads from Resources/Managed).
    /// </summary>
    public static class StartConfig
    {
        public const string HomeCanvasAsset = "canvas_home";

        public static GameConfig Create()
        {
            GameConfig config = new GameConfig();
            config.version = "start";
            config.globals = new Globals();
            config.battleConfig = new BattleConfig();
            config.uiConfig = new UIConfig();

            config.unityAssets = new[] { new UnityAsset { id = HomeCanvasAsset, path = HomeCanvasAsset, bundle_id = "core" } };
            config.canvases = new[] { new CanvasConfig { id = "home", prefab_id = HomeCanvasAsset, useAsHome = true } };

            config.buildings = new[]
            {
                new BuildingTemplate { id = "castle", name = "castle", type = BuildingType.Castle, width = 4, height = 4, hp = 1000, level = 1 },
                new BuildingTemplate { id = "goldstorage", name = "goldstorage", type = BuildingType.Storage, width = 3, height = 3, hp = 400, level = 1, goldStorage = 5000 },
            };

            VillageLayout layout = new VillageLayout();
            layout.entities = new[]
            {
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "castle", x = 20, y = 20, owner = 0, id = 1 },
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
            };
            config.campaignLevels = new[] { new CampaignLevel { id = config.globals.startVillage, name = "home", layout = layout } };
            return config;
        }

        /// <summary>Writes gameconfig.bytes into the folder and returns its path.</summary>
        public static string Write(string folder)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "gameconfig.bytes");
            File.WriteAllBytes(file, ProtoOutput.ToBytes(Create()));
            return file;
        }
    }
}
