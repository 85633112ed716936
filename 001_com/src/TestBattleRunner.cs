/*
 * Plays a fixed list of saved test battles as replays, one after another, and reports each one's
 * frame rate and memory figures to LogstashLogger. Run creates a GameObject that survives scene
 * loads, holding this runner and a SwitchableFpsRecorder, and starts the RunTestBattles coroutine.
 * That coroutine loads each save, waits for its replay to end and sends a report. OnGUI draws a
 * live results table from the shared stats dictionary, plus an Abort button that sets finished,
 * which the coroutine checks to stop early.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WolfConfig = com.torvinex.wolf.config;

public class TestBattleRunner : MonoBehaviour
{
    public MemoryRecorder[] memoryRecorders = new MemoryRecorder[]
    {
        new HeapUsedRecorder(),
        new TotalReservedRecorder(),
        new MonoHeapUsedRecorder(),
        new MonoHeapSizeRecorder()
    };
    
    public static string[] TEST_SAVE_NAMES = new string[]
    {
        "Hastings",
        "StamfordBridge",
        "Britain",
        "Somme",
        "Agincourt",
        "Waterloo",
        "Trafalgar",
        "Stalingrad",
        "Thermopylae"
    };
    
    public static void Run()
    {
        var runnerHolder = new GameObject("TestBattleRunner",
            typeof(TestBattleRunner),
            typeof(SwitchableFpsRecorder)
            );
        DontDestroyOnLoad(runnerHolder);
        var runner = runnerHolder.GetComponent<TestBattleRunner>();
        // StartCoroutine runs RunTestBattles only up to its first yield, the network load, and
        // fpsRecorder is read only later, so assigning it after this call is in time.
        runner.StartCoroutine(runner.RunTestBattles());
        runner.fpsRecorder = runnerHolder.GetComponent<SwitchableFpsRecorder>();
    }
    
    bool finished;
    SwitchableFpsRecorder fpsRecorder;
    class FpsStats
    {
        /// <summary>
        /// Starts high so the first reading becomes the minimum; readings 30 and 60 give min 30,
        /// max 60 and avg 45.
        /// </summary>
        internal float minFps = 100000;
        internal float maxFps;
        internal float accFps;
        internal int numFpsRecordings;
        
        internal float avgFps
        {
            get
            {
                // With no recordings this is 0/0, which for floats is NaN.
                return accFps / numFpsRecordings;
            }
        }
        
        internal void RecordFps(float fps)
        {
            if (fps < minFps)
            {
                minFps = fps;
            }
            if (fps > maxFps)
            {
                maxFps = fps;
            }
            accFps += fps;
            numFpsRecordings += 1;
        }
        
        internal Dictionary<string, string> memory = new Dictionary<string, string>();
    }
    Dictionary<string, FpsStats> stats = new Dictionary<string, FpsStats>();
    
    IEnumerator RunTestBattles()
    {
        var prevSleepTimeout = Screen.sleepTimeout;
        // Keeps the device awake through the run; the previous timeout is restored once the loop
        // ends, including after Abort.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        var mainFpsRecorder = AppUtils.GetOrCreateStaticGameObject<FpsRecorder>("FpsRecorder");
        mainFpsRecorder.memoryInterval = 1;
        for (int nameI = 0; nameI < TEST_SAVE_NAMES.Length && !finished; ++nameI)
        {
            mainFpsRecorder.ResetMemory();
            
            com.torvinex.wolf.admin.RespLoadTestBattle testBattle = null;
            var saveName = TEST_SAVE_NAMES[nameI];
            
            // Waits for the server's reply; if it carries no test battle, testBattle stays null
            // and the save is skipped.
            yield return Session.Instance.StartCoroutine(
                new comms.LoadTestBattleCommand(saveName)
                .ExecuteTask(
                    resp => testBattle = resp.loadTestBattle));
                    
            if (testBattle != null)
            {
                var setup = new ReplayWorldSetup(
                    testBattle.villageLayout,
                    testBattle.battleResult);
                bool done = false;
                // The result screen is suppressed and both replay overrides set done, so the
                // replay ends without user input; the battle director's Finished stage sets it
                // too.
                setup.ShowResultScreen = false;
                setup.CancelledReplayOverride = () => done = true;
                setup.EndedReplayOverride = () => done = true;
                Session.Instance.Scenes.GoToWorld(setup);
                // The camera and BattleDirector are looked up only after travel finishes and the
                // view reports ready.
                while (Session.Instance.Scenes.TravellingOrTransitioning
                       || !WorldView.IsReady())
                {
                    yield return null;
                }
                
                // Dragging is turned off so the camera stays put during the measurement.
                WorldView.Current.Camera.IsDraggableHandle = 
                    new IsoCameraDraggable(() => false);
                    
                WorldView.Current.World.FindComponent<BattleDirector>().StageChanged += 
                    (stage) =>
                {
                    if (stage == WolfConfig.BattleDirectorStage.Finished)
                    {
                        done = true;
                    }
                };
                
                var stat = new FpsStats();
                fpsRecorder.OnFpsUpdated = stat.RecordFps;
                // The stats entry is stored before the battle runs, so OnGUI shows the numbers
                // while they are still being recorded.
                stats[saveName] = stat;
                while (!done && !finished)
                {
                    yield return null;
                }
                fpsRecorder.OnFpsUpdated = null;
                
                // An aborted battle is not reported.
                if (!finished)
                {
                    var parameters = new Dictionary<string, string>
                    {
                        { "testBattleName", saveName },
                        { "testBattleUniqueName", saveName + "-" + CalculateHash(testBattle) },
                        { "minFps", stat.minFps.ToString("F") },
                        { "maxFps", stat.maxFps.ToString("F") },
                        { "avgFps", stat.avgFps.ToString("F") }
                    };
                    mainFpsRecorder.AddMemoryParameters(parameters);
                    mainFpsRecorder.AddMemoryParameters(stat.memory);
                    LogstashLogger.Instance.ReportLog("TestBattle " + saveName, parameters);
                }
            }
        }
        finished = true;
        
        Session.Instance.Scenes.GoToHomeWorld();
        
        Screen.sleepTimeout = prevSleepTimeout;
    }

    /// <summary>
    /// Adds each UTF-16 code unit, then multiplies, wrapping modulo 2^64 in the default unchecked
    /// context; an empty string returns the seed unchanged.
    /// </summary>
    static ulong CalculateHash(string read)
    {
        ulong hashedValue = 3074457345618258791ul;
        for (int i = 0; i < read.Length; i++) {
            hashedValue += read[i];
            hashedValue *= 3074457345618258799ul;
        }
        return hashedValue;
    }
    
    string CalculateHash(com.torvinex.wolf.admin.RespLoadTestBattle testBattle)
    {
        var testBattleString = JsonFx.Json.JsonWriter.Serialize(testBattle);
        // Formatted as 16 lowercase hex digits, zero-padded, so the unique name changes whenever
        // the battle's serialized data does.
        return CalculateHash(testBattleString).ToString("x16");
    }

    void OnGUI()
    {
        // Centers a 400 by 600 area; each memory entry adds a column after the FPS columns.
        var windowSize = new Vector2(400, 600);
        GUI.BeginGroup(new Rect((Screen.width - windowSize.x) / 2,
       (Screen.height - windowSize.y) / 2,
       windowSize.x, windowSize.y));
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        GUILayout.Label("Name", GUILayout.Width(100));
        GUILayout.Label("Min FPS", GUILayout.Width(50));
        GUILayout.Label("Avg FPS", GUILayout.Width(50));
        GUILayout.Label("Max FPS", GUILayout.Width(50));
        GUILayout.EndHorizontal();
        foreach (var entry in stats)
        {
            GUILayout.BeginHorizontal();
            GUILayout.Label(entry.Key, GUILayout.Width(100));
            GUILayout.Label(entry.Value.minFps.ToString("F"), GUILayout.Width(50));
            GUILayout.Label(entry.Value.avgFps.ToString("F"), GUILayout.Width(50));
            GUILayout.Label(entry.Value.maxFps.ToString("F"), GUILayout.Width(50));
            foreach (var memoryEntry in entry.Value.memory)
            {
                GUILayout.Label(memoryEntry.Key + "=" + memoryEntry.Value, GUILayout.Width(50));
            }
            GUILayout.EndHorizontal();
        }
        GUILayout.EndVertical();
        if (!finished)
        {
            GUILayout.Label("RUNNING!");
            if (GUILayout.Button("Abort"))
            {
                finished = true;
            }
        }
        else if (GUILayout.Button("Close"))
        {
            // Close appears only after the run finishes and removes the runner together with its
            // recorder.
            Destroy(gameObject);
        }
        GUI.EndGroup();
    }
}
