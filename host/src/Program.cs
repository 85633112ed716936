using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using com.torvinex.wolf.config;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Does the engine's part of the game's start: registers the scenes the code loads ("Main" holds a GameObject
    /// with the Main component and one with the JBConsole, "Blank" is empty), names the folder Resources loads from, sets PlayerPrefs
    /// "OfflineMode" from the offline/online option, loads "Main" and runs frames until the game quits or the
    /// given number of frames or seconds has passed. The engine stand-in prints the game's log to the console.
    /// Prefabs the project does not hold load as blank placeholders; those whose script no caller asks for by its
    /// own type are named with it in the table of Prefabs.
    /// </summary>
    public static class Program
    {
        private const string Usage =
            "Host [--offline | --online] [--frames N] [--seconds S] [--resources DIR] [--data DIR]\n" +
            "Host --write-config [DIR]\n" +
            "  --offline        PlayerPrefs OfflineMode=1: the game's own offline (mocked) start\n" +
            "  --online         PlayerPrefs OfflineMode=0: the online start\n" +
            "  --frames N       stop after N frames (0: no limit)\n" +
            "  --seconds S      stop after S seconds (0: no limit)\n" +
            "  --resources DIR  the Resources folder (default: Resources beside the program)\n" +
            "  --data DIR       Application.persistentDataPath (saves, PlayerPrefs)\n" +
            "  --write-config   write the gameconfig and langconfig the start needs into DIR (default: the Resources folder)";

        public static int Main(string[] args)
        {
            int frames = 0;
            float seconds = 0f;
            int offlineMode = -1;
            string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
            string data = null;
            string writeConfig = null;
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--");
                if (arg == "--offline") offlineMode = 1;
                else if (arg == "--online") offlineMode = 0;
                else if (arg == "--frames" && hasValue) frames = int.Parse(args[++i], CultureInfo.InvariantCulture);
                else if (arg == "--seconds" && hasValue) seconds = float.Parse(args[++i], CultureInfo.InvariantCulture);
                else if (arg == "--resources" && hasValue) resources = Path.GetFullPath(args[++i]);
                else if (arg == "--data" && hasValue) data = Path.GetFullPath(args[++i]);
                else if (arg == "--write-config") writeConfig = hasValue ? Path.GetFullPath(args[++i]) : resources;
                else
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
            }

            if (writeConfig != null)
            {
                string file = StartConfig.Write(writeConfig);
                Console.WriteLine("Wrote " + file + " and langconfig.bytes beside it");
                return 0;
            }

            if (data != null) Application.persistentDataPath = data;
            SetUp(resources);
            if (offlineMode >= 0)
            {
                PlayerPrefs.SetInt("OfflineMode", offlineMode);
                PlayerPrefs.Save();
            }

            Engine.LoadScene("Main");
            int run = Engine.Run(frames, seconds);
            Console.WriteLine("Host: " + run + " frames run" + (Engine.QuitRequested ? ", the game quit" : string.Empty));
            if (!Engine.QuitRequested) Console.WriteLine(DescribeWorldView());
            Engine.Shutdown();
            return 0;
        }

        /// <summary>
        /// The engine's part before "Main" loads: names the Resources folder, registers the scenes ("Main" holds the
        /// Main object and the JBConsole object) and the prefab -> script table (Prefabs.Register).
        /// </summary>
        public static void SetUp(string resources)
        {
            Engine.ResourcesFolder = resources;
            Engine.RegisterScene("Main", delegate
            {
                new GameObject("Main").AddComponent<global::Main>();
                new GameObject("JBConsole").AddComponent<JBConsole>();
            });
            Engine.RegisterScene("Blank", null);
            Prefabs.Register();
        }

        // What the run shows at its end: the world on view, its buildings and whether its HUD is shown.
        private static string DescribeWorldView()
        {
            WorldView view = WorldView.Current;
            if (!WorldView.IsReady()) return "Host: no world on view";
            List<string> buildings = new List<string>();
            foreach (TileEntity entity in view.World.Entities.Entities)
                if (entity.Template is BuildingTemplate) buildings.Add(ConfigUtils.GetId(entity.Template));
            bool hud = view.HudUi != null && view.HudUi.gameObject.activeInHierarchy && view.HudUi.VisiblityAnimation > 0f;
            return "Host: world on view (" + view.World.Setup.GetType().Name + ") with buildings: " + string.Join(", ", buildings.ToArray())
                + "; HUD " + (hud ? "shown" : "not shown");
        }
    }
}
