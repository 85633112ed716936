using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using raksha;
using comms;
using UnityEngine;

namespace Tests.Jobs
{
    /// <summary>
    /// The game started offline in this process as host/ starts it: a fresh data folder, a Resources folder holding
    /// the gameconfig and language config written with the game's raksha writer (StartConfig.Write: host's start config plus the records a job adds), the
    /// scenes "Main" and "Blank", host's prefab table (Program.SetUp), PlayerPrefs OfflineMode=1, then "Main" loaded and
    /// frames stepped until the home village is on view, where the tutorial's naming dialog names the player. Tests using it go in [Collection("Engine")].
    /// </summary>
    public sealed class OfflineGame : IDisposable
    {
        public const float FrameTime = 1f / 30f;
        public const string PlayerName = "Tester";
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly string folder;
        // PlayerPrefs OfflineMode at each launch: 1, the game's mocked comms; 0, the login to the server (the stand-in).
        private int offlineMode = 1;

        public string DataFolder { get; private set; }
        public string ResourcesFolder { get; private set; }
        public GameConfig Config { get; private set; }

        /// <summary>The game's log since the start (each line "Type: message").</summary>
        public readonly System.Text.StringBuilder Log = new System.Text.StringBuilder();

        public TileWorld World { get { return WorldView.Current.World; } }
        public UserProfile Profile { get { return Session.Instance.Profile; } }
        public StoredResources Resources { get { return Session.Instance.Profile.Resources; } }

        private OfflineGame(string folder, GameConfig config)
        {
            this.folder = folder;
            DataFolder = Path.Combine(folder, "data");
            ResourcesFolder = Path.Combine(folder, "Resources");
            Config = config;
        }

        /// <summary>
        /// Starts the game offline on a fresh data folder; addRecords adds to host's start config; a live config given
        /// is baked beside it (Resources/liveconfig.bytes); online, it logs in to the server instead (OfflineMode 0).
        /// </summary>
        public static OfflineGame Start(Action<GameConfig> addRecords = null, com.torvinex.wolf.liveconfig.LiveConfig liveConfig = null, bool online = false)
        {
            GameConfig config = global::Host.StartConfig.Create();
            if (addRecords != null) addRecords(config);
            OfflineGame game = new OfflineGame(Path.Combine(Path.GetTempPath(), "tests-jobs-" + Guid.NewGuid().ToString("N")), config);
            global::Host.StartConfig.Write(game.ResourcesFolder, config);
            if (online) game.offlineMode = 0;
            if (liveConfig != null) File.WriteAllBytes(Path.Combine(game.ResourcesFolder, "liveconfig.bytes"), ProtoOutput.ToBytes(liveConfig));
            game.Launch();
            game.Name(PlayerName);
            return game;
        }

        /// <summary>
        /// Names the player as a new install's player does: in the naming dialog the tutorial opens first (the start
        /// config's action group), with its submit button.
        /// </summary>
        private void Name(string name)
        {
            NamePlayerDialog dialog = null;
            if (!StepUntil(() => (dialog = RootUI.Instance.GetCurrentDialog() as NamePlayerDialog) != null, 3000)) throw new InvalidOperationException("the tutorial asked no name:\n" + Log);
            dialog.input.value = name;
            Click(Button(dialog, "submitButton"));
            Step();
        }

        // The host's start, in this process.
        private void Launch()
        {
            Engine.Reset();
            global::Config.Unload();
            WorldView.ClearCurrent();
            ServerTime.Instance = null;
            // As in a new process, the PvP search's throttle counts from the clock's start (AttackPlayerCommand.lastSearchTime).
            typeof(Session).Assembly.GetType("comms.AttackPlayerCommand").GetField("lastSearchTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0f);
            Application.persistentDataPath = DataFolder;
            global::Host.Program.SetUp(ResourcesFolder);
            PlayerPrefs.SetInt("OfflineMode", offlineMode);
            PlayerPrefs.Save();
            Application.logMessageReceived -= OnLog;
            Application.logMessageReceived += OnLog;
            Engine.LoadScene("Main");
            if (!StepUntil(WorldView.IsReady, 3000)) throw new InvalidOperationException("the offline start did not reach the home village:\n" + Log);
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            Log.Append(type).Append(": ").Append(condition).Append('\n');
            if (type == LogType.Exception) Log.Append(stackTrace).Append('\n');
        }

        /// <summary>Runs frames of FrameTime each.</summary>
        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Engine.Step(FrameTime);
        }

        /// <summary>Moves the server's clock on, as a server time sync would, and runs a frame.</summary>
        public void PassTime(int seconds)
        {
            ServerTime.Instance.SetCurrentTime(ServerTime.NowMs + seconds * 1000L);
            Step();
        }

        /// <summary>Runs frames until the condition holds (true) or maxFrames have run (false).</summary>
        public bool StepUntil(Func<bool> condition, int maxFrames = 300)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Engine.Step(FrameTime);
            }
            return condition();
        }

        /// <summary>The first entity of the world built from the template with this id (null if none).</summary>
        public TileEntity Find(string templateId)
        {
            foreach (TileEntity entity in World.Entities.Entities)
                if (ConfigUtils.GetId(entity.Template) == templateId) return entity;
            return null;
        }

        /// <summary>How many entities of the world are built from the template with this id.</summary>
        public int Count(string templateId)
        {
            int count = 0;
            foreach (TileEntity entity in World.Entities.Entities)
                if (ConfigUtils.GetId(entity.Template) == templateId && !entity.IsRemoved) count++;
            return count;
        }

        /// <summary>The requests of the given type waiting in the session's command queue.</summary>
        public List<WolfServiceReq> Queued(ReqRepType type)
        {
            object queue = typeof(WolfNetwork).GetField("queue", Private).GetValue(Session.Instance.Network);
            List<WolfServiceCommand> commands = (List<WolfServiceCommand>)typeof(CommandQueue).GetField("queue", Private).GetValue(queue);
            List<WolfServiceReq> requests = new List<WolfServiceReq>();
            foreach (WolfServiceCommand command in commands)
                if (command.Req != null && command.Req.type == type) requests.Add(command.Req);
            return requests;
        }

        /// <summary>Taps the building (the world editor selects it) and returns the panel (or a page of it) its context menu opens.</summary>
        public T Tap<T>(TileEntity building) where T : CanvasContextBase
        {
            World.Editor.Select(building);
            Step(5);
            T panel = ((CanvasHud)WorldView.Current.HudUi).ContextMenu.GetComponentInChildren<T>();
            if (panel.CurrentEntity != building) throw new InvalidOperationException("the tap opened no " + typeof(T).Name);
            return panel;
        }

        /// <summary>The button on the part a serialized field of the panel holds.</summary>
        public static ButtonSymbol Button(object panel, string field)
        {
            return ((Component)panel.GetType().GetField(field, Private | BindingFlags.Public).GetValue(panel)).GetComponent<ButtonSymbol>();
        }

        /// <summary>Presses the button of the dialog on show that bears this text.</summary>
        public void PressDialogButton(string text)
        {
            BasicDialog dialog = (BasicDialog)RootUI.Instance.GetCurrentDialog();
            foreach (ButtonSymbol button in dialog.Buttons)
                if (button.GetComponent<LabelSymbol>().GetText(0) == text)
                {
                    Click(button);
                    return;
                }
            throw new InvalidOperationException("no button " + text + " on the dialog on show");
        }

        /// <summary>Confirms the premium spend the dialog on show asks about with its confirm button.</summary>
        public static void ConfirmPremium()
        {
            DiamondConfirmDialog confirm = (DiamondConfirmDialog)RootUI.Instance.GetCurrentDialog();
            Click(confirm.transform.Find("ConfirmButton").GetComponent<ButtonSymbol>());
        }

        /// <summary>Taps the shown button under the script that is wired to the handler (Prefabs' Buttons).</summary>
        public static void Press(Component script, string handler)
        {
            foreach (ButtonSymbol button in script.GetComponentsInChildren<ButtonSymbol>(true))
                if (button.ClickTarget == script.gameObject && button.ClickFunctionName == handler && button.gameObject.activeInHierarchy)
                {
                    Click(button);
                    return;
                }
            throw new InvalidOperationException("no shown button of " + script.GetType().Name + " calls " + handler);
        }

        /// <summary>Taps a button: NGUI sends the click to the collider it hits, the button's own or its InternalCollider.</summary>
        public static void Click(ButtonSymbol button)
        {
            GameObject hit = button.InternalCollider ? button.InternalCollider.gameObject : button.gameObject;
            hit.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Sets a serialized field as a prefab holds it.</summary>
        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, Private).SetValue(target, value);
        }

        /// <summary>Quits as the player does (OnApplicationQuit) and starts again on the same data and Resources.</summary>
        public void Restart()
        {
            Engine.Shutdown();
            Launch();
        }

        public void Dispose()
        {
            Engine.Shutdown();
            Application.logMessageReceived -= OnLog;
            Engine.Reset();
            global::Config.Unload();
            WorldView.ClearCurrent();
            ServerTime.Instance = null;
            Engine.ResourcesFolder = null;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
