/*
 * A test harness that runs the app through a scripted performance suite. It reloads the game,
 * visits screens, plays battle replays, and records load times, fps, peak memory and UI draw calls
 * for each named step. Run creates the single instance, and Unity's Start coroutine drives every
 * pass in order. StartTimer and EndTimer open and close PerformancePoint records, while the fps
 * recorder's callback feeds samples to every record still open. At the end, GenerateEmailReport
 * turns all records into a tab-separated report, and End restores settings and restarts the app.
 */
using com.torvinex.wolf.admin;
using Holoville.HOTween;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using comms;
using UnityEngine;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

public class AppPerformanceTester : MonoBehaviour
{
	/// <summary>
	/// One timed or fps-sampled measurement. It is also used as a pass marker that only carries a
	/// name, to split the report into chapters.
	/// </summary>
	private class PerformancePoint
	{
		public DateTime StartTime;
		public DateTime EndTime;
		public bool TimingUsed;
		public bool IsPassMarker;
		private bool ended;
		/// <summary>
		/// Starts far above any real frame rate, so the first sample always replaces it.
		/// </summary>
		public float minFps = 100000f;
		public float maxFps;
		public float accFps;
		public int numFpsRecordings;
		public int MaxMem;
		public int UIDraws;

		public PerformancePoint(string name)
		{
			this.Name = name;
			this.StartTime = DateTime.UtcNow;
		}

		public string Name { get; private set; }

		private float avgFps
		{
			get { return this.accFps/this.numFpsRecordings; }
		}

		/// <summary>
		/// Takes one last memory and draw-call sample before freezing the record. Repeated calls
		/// return early, so EndTime keeps its first value.
		/// </summary>
		public void EndRecord()
		{
			if (this.ended)
			{
				return;
			}
			this.UpdateMem();
			this.ended = true;
			this.EndTime = DateTime.UtcNow;
		}

		/// <summary>
		/// Samples arriving after EndRecord are ignored, so the min, max and average only cover the
		/// open interval.
		/// </summary>
		public void RecordFps(float fps)
		{
			if (this.ended)
			{
				return;
			}

			if (fps < this.minFps)
			{
				this.minFps = fps;
			}
			if (fps > this.maxFps)
			{
				this.maxFps = fps;
			}
			this.accFps += fps;
			this.numFpsRecordings++;
			this.UpdateMem();
		}

		private void UpdateMem()
		{
			// Both values keep only the peak seen so far. The draw-call count reads 0 when NGUI
			// has no active list.
			this.UIDraws = Mathf.Max(this.UIDraws, UIDrawCall.activeList != null ? UIDrawCall.activeList.size : 0);
			this.MaxMem = Mathf.Max(this.MaxMem, AppPerformanceTester.GetMem());
		}

		public float AverageFps
		{
			// This is a float division, so with no recorded samples it gives NaN rather than
			// throwing.
			get { return this.accFps / numFpsRecordings; }
		}
		public int TimeTakenMs
		{
			// Rounded to whole milliseconds. It is only meaningful after EndRecord has set
			// EndTime.
			get { return (int) Math.Round((this.EndTime - this.StartTime).TotalMilliseconds); }
		}
	}

	private const string testSuite = "TestSuite";
	/// <summary>
	/// Caps how many entries of TEST_SAVE_NAMES are replayed. The default leaves no cap.
	/// </summary>
	public int TestBattlesMaxCount = int.MaxValue;
	public static string[] TEST_SAVE_NAMES = new string[] { "StamfordBridge", "Somme", "Hastings", "Thermopylae", "Britain" };
	public bool TestVisualFlags;
	public bool TestScreens;
	public bool TestBattles;
	private static AppPerformanceTester instance = null;
	private string text;
	/// <summary>
	/// Every record in creation order, including pass markers. The report is built from this list.
	/// </summary>
	private List<PerformancePoint> performanceNodes = new List<PerformancePoint>();
	/// <summary>
	/// Records still open. Each fps sample goes to all of them, so nested timers measure
	/// overlapping intervals.
	/// </summary>
	private List<PerformancePoint> activeNodes = new List<PerformancePoint>();
	private SwitchableFpsRecorder fpsRecorder;

	/// <summary>
	/// Unity calls Start on a later frame, not inside AddComponent. Test flags set on the returned
	/// instance right after this call therefore still take effect. A second call returns the
	/// existing instance and starts nothing.
	/// </summary>
	public static AppPerformanceTester Run()
	{
		if (!instance)
		{
			var go = new GameObject();
			instance = go.AddComponent<AppPerformanceTester>();

			return instance;
		}

		Debug.LogWarning("Already running.");
		return instance;
	}

	/// <summary>
	/// Closes the overall suite timer and turns error reporting back on. It restores default
	/// feature flags only if the visual-flag passes changed them. It then destroys the harness and
	/// restarts the app.
	/// </summary>
	private void End()
	{
		this.EndTimer (testSuite, true);
		LogstashLogger.SendOnError = true;
		
		if (this.TestVisualFlags)
		{
			GameFeatures.SetInstance (new FeatureFlags ());
		}

		Debug.Log("Performance test ended.");
		Object.Destroy(gameObject);
		App.Instance.Restart();
	}

	private void SetText(string t)
	{
		text = t;
	}

	private void OnGUI()
	{
		if (!string.IsNullOrEmpty(text))
		{
			GUI.Label(new Rect(0, 0, Screen.width, 52), string.Empty, "box");
			string t = (this.text + "\n");
			// The suite timer stays open for the whole run, so more than one open node means a
			// step is in progress. The suite node is left out of the list.
			if (activeNodes.Count > 1)
			{
				t += string.Join(", ", this.activeNodes.Where(n => n.Name != testSuite).Select(a => a.Name).ToArray()) + " | ";
			}
			t += fpsRecorder.Fps.ToString ("0") + "fps | " + GetMem () + "mb";
			GUILayout.Label(t, new GUIStyle("box"){ fontSize = 20, fontStyle = FontStyle.Bold }, GUILayout.Width (Screen.width));
			// Stopping early still produces a report of everything recorded so far.
			if (GUI.Button(new Rect(Screen.width - 120, 0, 120, 48), "STOP"))
			{
				GenerateEmailReport();
				End();
			}
		}
	}

	public void StartTimer(string name)
	{
		var p = new PerformancePoint(name);
		this.performanceNodes.Add(p);
		this.activeNodes.Add(p);
	}

	/// <summary>
	/// Acts on the first open record with this name; an unknown name does nothing. When timingUsed
	/// is true the status line shows elapsed milliseconds. Otherwise it shows min/avg/max fps, for
	/// example "canvas-normal: 28/42/58fps, 150mb.".
	/// </summary>
	public void EndTimer(string name, bool timingUsed = true)
	{
		var p = this.activeNodes.Find (node => node.Name == name);
		if (p != null)
		{
			p.TimingUsed = timingUsed;
			p.EndRecord();
			this.activeNodes.Remove(p);
			string report = p.MaxMem + "mb.";
			if (timingUsed)
			{
				report = p.TimeTakenMs + "ms, " + report;
			}
			else
			{
				report = p.minFps.ToString("0") + "/" + p.AverageFps.ToString ("0") + "/" + p.maxFps.ToString("0") + "fps, " + report;
			}
			SetText(name + ": " + report);
		}
	}

	/// <summary>
	/// Markers are never opened or closed. They only mark in performanceNodes where the next report
	/// chapter begins.
	/// </summary>
	private void AddPassMarker(string t)
	{
		var p = new PerformancePoint (t);
		p.IsPassMarker = true;
		this.performanceNodes.Add( p);
		SetText (t);
	}

	/// <summary>
	/// Returns the Coroutine so callers can yield on it and wait the full sampling window.
	/// </summary>
	public Coroutine MeasureFps(string name, float time = 5f)
	{
		return StartCoroutine (MeasureFpsCoroutine(name, time));
	}

	public IEnumerator MeasureFpsCoroutine (string name, float time = 5f)
	{
		StartTimer (name);
		yield return new WaitForSeconds (time);
		EndTimer(name, false);
	}

	private void HandleFpsUpdated(float fps)
	{
		foreach (var activeNode in this.activeNodes)
		{
			activeNode.RecordFps(fps);
		} 
	}

	public static int GetMem()
	{
		// Converts bytes to whole mebibytes, with the cast dropping the fraction. For example,
		// 157,286,400 bytes gives 150.
		return (int) (Profiler.GetTotalAllocatedMemory()/1048576f);
	}

	private IEnumerator Start()
	{
		if (Session.LoginAttempts > 0)
		{
			// Defaults to cancelled, so closing the dialog without choosing "Continue anyway"
			// aborts the suite.
			var cancelled = true;
			var dialog = BasicDialog.Show ("Looks like you have logged in before.\nThe test is best if you restart app and start from dev login screen.",
				new Dictionary<string, System.Action>{
					{ "Continue anyway", () => cancelled = false}, 
					{ "Cancel", () => cancelled = true},				
				});
			while (dialog != null && !dialog.IsClosed)
			{
				yield return null;
			}
			if (cancelled)
			{
				// Leaves before any setup, so no fps recorder, timers or logging changes are made.
				yield break;
			}
		}
		
		this.SetText ("Wolf performance testing suite. Starting...");
		DontDestroyOnLoad(this.gameObject);

		// Fps samples only start flowing to open records once this handler is attached.
		this.fpsRecorder = this.gameObject.AddComponent<SwitchableFpsRecorder>();
		this.fpsRecorder.OnFpsUpdated += this.HandleFpsUpdated;
		JBConsoleLogger.ShowConsoleOnError = false;
		LogstashLogger.SendOnError = false;
		LangLocaliseTest.SetEnabled (false);
		// Opened before any pass and closed in End, so it spans the whole suite.
		this.StartTimer(testSuite);
		Sound.MusicEnabled = true;
		Sound.SfxEnabled = true;

		if (this.TestVisualFlags)
		{
			this.ResetFeatureFlags();
			this.AddPassMarker("allVisualsOn");
			yield return StartCoroutine(this.TestPass());
			// ResetFeatureFlags returns the new flag set, so each pass starts from defaults plus
			// the 60fps setting and switches off exactly one feature.
			this.ResetFeatureFlags().Display_HighGeneralLOD = BooleanOrDontCare.False;
			GameFeatures.Instance.Display_HighWaterLOD = BooleanOrDontCare.False;
			GameFeatures.Instance.Display_HighLightingLOD = BooleanOrDontCare.False;
			this.AddPassMarker("lowLOD");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_Buildings = false;
			this.AddPassMarker("nobuildings");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_Troops = false;
			this.AddPassMarker("notroops");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_Walls = false;
			this.AddPassMarker("nowalls");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_Canvas = false;
			this.AddPassMarker("nocanvas");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_BattleEffects = false;
			this.AddPassMarker("nobattleeffects");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_Particles = false;
			this.AddPassMarker("noparticles");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_UsePooling = false;
			this.AddPassMarker("nopool");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_ViewRegisterModels = false;
			this.AddPassMarker("noRegModel");
			yield return StartCoroutine(this.TestPass());

			this.ResetFeatureFlags().Display_ViewEntities = false;
			this.AddPassMarker("noEntities");
			yield return StartCoroutine(this.TestPass());

			// Flags are not reset here, so this pass also keeps the previous pass's settings.
			Sound.MusicEnabled = false;
			Sound.SfxEnabled = false;
			this.AddPassMarker("noSound");
			yield return StartCoroutine(this.TestPass());
		}
		else
		{
			// With visual-flag testing off, a single pass runs with the test defaults.
			this.SetTestFeatureFlags();
			yield return StartCoroutine(this.TestPass());
		}
		
		this.SetText ("Test concluded... Have a great day!");
		
		yield return new WaitForSeconds (2f);
		this.GenerateEmailReport();
		this.End();
	}

	/// <summary>
	/// Replaces the global flag set with a fresh one, so settings from the previous pass don't
	/// carry over.
	/// </summary>
	private FeatureFlags ResetFeatureFlags()
	{
		GameFeatures.SetInstance( new FeatureFlags());
		this.SetTestFeatureFlags();
		return GameFeatures.Instance;
	}

	private void SetTestFeatureFlags()
	{
		// We want deterministic times
		GameFeatures.Instance.Display_60FPS = BooleanOrDontCare.True;
	}

	/// <summary>
	/// One complete pass. It tears the running session down to a blank scene, starts an online
	/// session again and times the restart. It then samples fps on the canvas and, depending on
	/// TestScreens and TestBattles, runs the screen and replay tests.
	/// </summary>
	private IEnumerator TestPass()
	{
		this.SetText ("Unloading...");
		if (Session.HasInstance)
		{
			// The session is stopped and given one frame before Destroy is called.
			Session.Instance.Stop ();
			yield return null;
			Session.Instance.Destroy ();
		}
		HOTween.Kill ();
		RootUI.RemoveElements ();
		Sound.StopMusic ();
		Application.LoadLevel ("Blank");
		var unloading = Resources.UnloadUnusedAssets ();
		// Waits for the asset unload to finish before config is unloaded and the blank scene is
		// loaded again.
		while (!unloading.isDone)
		{
			yield return null;
		}
		Config.Unload ();

		yield return null;

		Application.LoadLevel ("Blank");

		yield return new WaitForSeconds (0.5f);

		this.SetText ("Restarting...");
		StartTimer ("restart");
		DeviceSettings.MockedComms = false;
		Session.Instance.StartPlayingOnline(EnvironmentPrefs.environment, 0, false);
		// Session.Exists is checked first, so Instance is only read once a session exists. The
		// restart counts as done only when a profile with a world is loaded and no scene change is
		// in progress.
		while (!Session.Exists || Session.Instance.Profile == null || Session.Instance.Profile.World == null || Session.Instance.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("restart");

		yield return new WaitForSeconds (2f);
		// Dialogs that appear after login are closed repeatedly, once a second, until none remain,
		// so they don't affect the fps sample.
		while (RootUI.Instance.HasDialog)
		{
			RootUI.Instance.CloseAllDialogs ();
			yield return new WaitForSeconds (1f);
		}

		yield return MeasureFps ("canvas-normal");

		if (this.TestScreens)
		{
			// Canvas zoom in
			WorldView.Current.Camera.FieldOfView = WorldView.Current.Camera.minZoom;
			yield return new WaitForSeconds (1f);
			yield return MeasureFps ("canvas-zoomin");
			// Canvas zoom out
			WorldView.Current.Camera.FieldOfView = WorldView.Current.Camera.maxZoom;
			yield return new WaitForSeconds (1f);
			yield return MeasureFps ("canvas-zoomout");

			if (Session.Instance.Profile.InAlliance)
			{
				yield return StartCoroutine (this.TestRunAlliance());
			}
			yield return StartCoroutine (this.TestRunCampaign ());
		}

		if (this.TestBattles)
		{
			yield return StartCoroutine (this.TestReplays ());
		}

		yield return new WaitForSeconds (2f);
	}

	/// <summary>
	/// Times the switch to the alliance map and the way back, with an fps sample taken while on the
	/// map.
	/// </summary>
	private IEnumerator TestRunAlliance()
	{
		var session = Session.Instance;
		StartTimer ("canvas-alliancemap");
		session.Scenes.GoToAllianceMap ();

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("canvas-alliancemap");
		yield return new WaitForSeconds (2f);

		yield return MeasureFps ("alliancemap");

		StartTimer ("alliancemap-canvas");
		session.Scenes.GoToHomeWorld (null);

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("alliancemap-canvas");
		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// Times world map and campaign map loads, then loads campaign node "7" of group "forevail" as
	/// a simulated battle. It deploys every given squad, samples fps during the fight and times the
	/// return to the world map.
	/// </summary>
	private IEnumerator TestRunCampaign()
	{
		var session = Session.Instance;

		StartTimer ("canvas-worldmap");
		session.Scenes.GoToWorldMap ();

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("canvas-worldmap");
		yield return new WaitForSeconds (2f);

		yield return MeasureFps ("worldmap");
		yield return new WaitForSeconds (1f);

		StartTimer ("worldmap-campaign");
		session.Scenes.GoToCampaignMap (Config.Shared.GetCampaignGroupById ("forevail"));

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("worldmap-campaign");
		yield return new WaitForSeconds (2f);

		yield return MeasureFps ("campaignmap");
		yield return new WaitForSeconds (1f);

		// Campaign node load
		StartTimer ("campaign-forevail7-load");
		var group = session.Profile.Campaign.FindGroup ("forevail", false);
		var node = group.FindNode ("7");

		// Simulate a battle setup, so we can have deterministic battles.
		node.NodeTemplate.campaignLevel.simulateBattle = true;
		node.NodeTemplate.campaignLevel.triggers.Clear ();
		var setup = new CampaignWorldSetup (node.NodeTemplate.campaignLevel, null);
		var loot = new StoredResources ();
		loot.Add (node.NodeTemplate.campaignLevel.loot);
		// Loot is spread across the layout using only the gold amount from the level's loot.
		setup.Raidable = ResourceDistributionUtils.CreateDistributedRaidable(setup.Layout, loot.Get(ResourceType.GOLD));

		yield return Session.Instance.Scenes.GoToWorld(setup);

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("campaign-forevail7-load");

		// Send troops one corner
		var world = TileWorld.Primary;
		var squads = world.AttackerState.SquadsGiven;
		
		// Each squad is dropped at tile (1, 1), one per second.
		foreach (var squad in squads)
		{
			TileWorld.Primary.InputProvider.AddTroopDeploy (1, 1, squad);
			yield return new WaitForSeconds (1f);
		}

		yield return new WaitForSeconds (10f);

		yield return MeasureFps ("campaign-forevail7-start");
		yield return new WaitForSeconds (1f);

		StartTimer ("campaign-worldmap");
		session.Scenes.GoToWorldMap ();

		while (session.Scenes.TravellingOrTransitioning)
		{
			yield return null;
		}
		EndTimer ("campaign-worldmap");
		yield return new WaitForSeconds (2f);
	}

	/// <summary>
	/// Replays the first min(TEST_SAVE_NAMES.Length, TestBattlesMaxCount) saves in order. With the
	/// default cap, all five are replayed.
	/// </summary>
	private IEnumerator TestReplays()
	{
		for (var i = 0; i < Mathf.Min (TEST_SAVE_NAMES.Length, this.TestBattlesMaxCount); i++)
		{
			var saveName = TEST_SAVE_NAMES [i];
			yield return StartCoroutine (TestReplay (saveName));
		}
	}

	/// <summary>
	/// Fetches a stored battle by save name and rebuilds it as a replay world. It then times the
	/// load, samples fps at start, middle and end, and times the unload. If the command yields no
	/// battle, nothing is measured for this save.
	/// </summary>
	private IEnumerator TestReplay (string saveName)
	{
		RespLoadTestBattle testBattle = null;
		yield return Session.Instance.StartCoroutine(new LoadTestBattleCommand(saveName).ExecuteTask((resp) => testBattle = resp.loadTestBattle));

		if (testBattle != null)
		{
			var setup = new BattleWorldSetup (testBattle.villageLayout, null);
			setup.Defender.Name = testBattle.battleResult.defenderName;
			setup.Attacker.Name = testBattle.battleResult.attackerName;
			setup.CanUseDonatedTroops = true;
			setup.Raidable = testBattle.battleResult.raidable;

			// Auto set all titans to max pbt
			var titanLevels = new TitanLevelsTO ();
			foreach (var titan in Config.Shared.titans)
			{
				// Every titan in config gets a defender level override of 10.
				titanLevels.levels.Add (new TitanLevelTO {level = 10, titanId = titan.id});
			}
			setup.SetOverrideDefenderTitanLevels (titanLevels);

			var world = new TileWorld (setup);

			world.AttackerState.PopulateFromSetupTo (testBattle.battleResult.replay);

			var firstInput = testBattle.battleResult.replay.inputs.FirstOrDefault ();
			if (firstInput != null)
			{
				// Starts the world 30 ticks before the first recorded input, clamped at 0. A first
				// input at tick 100 starts the world at tick 70, and one at tick 10 starts it at
				// 0.
				world.TickNumber = (uint) Mathf.Max (0f, (float)firstInput.tickNumber - 30f);
			}

			var endInput = testBattle.battleResult.replay.inputs.Find (input => input.type == PlayerInputTO.Type.END);

			var replay = new ReplayInputProvider ();
			replay.PopulateFromTO (testBattle.battleResult.replay.inputs);
			world.Add (replay);

			StartTimer ("replay-" + saveName + "-load");
			Session.Instance.Scenes.GoToWorld (world, null);
			while (Session.Instance.Scenes.TravellingOrTransitioning || !WorldView.IsReady ())
			{
				yield return null;
			}
			EndTimer ("replay-" + saveName + "-load");

			yield return new WaitForSeconds (5f);

			// Closed with timingUsed false, so it reports fps over the whole replay rather than
			// its duration.
			StartTimer ("replay-" + saveName);
			yield return MeasureFps ("replay-" + saveName + "-start");
			var battleDirector = world.BattleDirector;
			// Mid and end samples need both inputs and an end at tick 200 or later. For example,
			// with a first input at 400 and an end at 2000, endFrame is 1900 and midFrame is 1150.
			// Each wait also stops if the battle summary is reached, and the sample is then
			// skipped.
			if (firstInput != null && endInput != null && endInput.tickNumber >= 200)
			{
				// Measure exactly 5 seconds of play before the replay finishes
				var endFrame = endInput.tickNumber - 100;
				float midFrame = (endFrame + firstInput.tickNumber) * 0.5f;

				while ((float)world.TickNumber < midFrame &&
				       battleDirector.Stage != BattleDirectorStage.END_BATTLE_SUMMARY)
				{
					yield return null;
				}
				if (battleDirector.Stage != BattleDirectorStage.END_BATTLE_SUMMARY)
				{
					yield return MeasureFps ("replay-" + saveName + "-mid");
				}
				while (world.TickNumber < endInput.tickNumber - 100 &&
				       battleDirector.Stage != BattleDirectorStage.END_BATTLE_SUMMARY)
				{
					yield return null;
				}
				if (battleDirector.Stage != BattleDirectorStage.END_BATTLE_SUMMARY)
				{
					yield return MeasureFps ("replay-" + saveName + "-end");
				}
			}

			while (battleDirector.Stage != BattleDirectorStage.END_BATTLE_SUMMARY)
			{
				yield return null;
			}
			EndTimer ("replay-" + saveName, false);

			yield return new WaitForSeconds (1f);

			StartTimer ("replay-" + saveName + "-unload");
			Session.Instance.Scenes.GoToWorldMap ();
			while (Session.Instance.Scenes.TravellingOrTransitioning)
			{
				yield return null;
			}
			EndTimer ("replay-" + saveName + "-unload");

			yield return new WaitForSeconds (2f);
		}
	}

	/// <summary>
	/// Builds a tab-separated report: device details, then one chapter per pass with ms, fps,
	/// memory and UI draw-call lines, then load-time data. The report is logged, copied to the
	/// clipboard, sent to Logstash and opened as the body of a new mail.
	/// </summary>
	private void GenerateEmailReport()
	{
		var sb = new StringBuilder ();
		var now = System.DateTime.Now;
		sb.AppendLine ("Date\t" + System.DateTime.Now);
		sb.AppendLine ("version\t1.19.0.7755");
		sb.AppendLine ("deviceModel\t" + SystemInfo.deviceModel);
		sb.AppendLine ("deviceName\t" + SystemInfo.deviceName);
		sb.AppendLine ("systemMemorySize\t" + SystemInfo.systemMemorySize);
		sb.AppendLine ("graphicsMemorySize\t" + SystemInfo.graphicsMemorySize);
		sb.AppendLine ("graphicsDeviceVersion\t" + SystemInfo.graphicsDeviceVersion);
		sb.AppendLine ("env\t" + EnvironmentPrefs.environment);
		sb.AppendLine ("username\t" + AuthSettings.Instance.Username);
		sb.AppendLine ("village\t" + (UserProfile.Current != null ? UserProfile.Current.UniqueName : String.Empty));
		sb.AppendLine (String.Empty);
		var chapters = new List<List<PerformancePoint>>();
		// Splits records at pass markers. With [suite, allVisualsOn*, restart, canvas-normal,
		// lowLOD*, restart], the chapters are [suite], [allVisualsOn, restart, canvas-normal] and
		// [lowLOD, restart]. FindIndex returns -1 when no later marker exists, so the last chapter
		// takes the rest.
		for (var searchIndex = 0; searchIndex < this.performanceNodes.Count;)
		{
			int nextIndex = this.performanceNodes.FindIndex(searchIndex + 1, p => p.IsPassMarker);
			if (nextIndex > searchIndex)
			{
				chapters.Add (this.performanceNodes.GetRange(searchIndex, nextIndex - searchIndex));
				searchIndex = nextIndex;
			}
			else
			{
				chapters.Add (this.performanceNodes.GetRange(searchIndex, this.performanceNodes.Count - searchIndex));
				break;
			}
		}
		foreach (var chapter in chapters)
		{
			sb.AppendLine (String.Empty);
			sb.AppendLine (String.Empty);
			// A leading marker becomes the chapter heading and is removed, so it doesn't appear as
			// a measurement line.
			if (chapter.Count > 0 && chapter[0].IsPassMarker)
			{
				sb.AppendLine (chapter[0].Name);
				chapter.RemoveAt(0);
			}
			foreach (var performancePoint in chapter)
			{
				if (performancePoint.TimingUsed)
				{
					sb.AppendLine (performancePoint.Name + ":ms\t" + performancePoint.TimeTakenMs);
				}
			}
			sb.AppendLine (String.Empty);
			foreach (var performancePoint in chapter)
			{
				if (!performancePoint.TimingUsed)
				{
					sb.AppendLine (performancePoint.Name + ":minfps\t" + performancePoint.minFps.ToString("0.0"));
					sb.AppendLine (performancePoint.Name + ":fps\t" + performancePoint.AverageFps.ToString("0.0"));
					sb.AppendLine (performancePoint.Name + ":maxfps\t" + performancePoint.maxFps.ToString("0.0"));
				}
			}
			sb.AppendLine (String.Empty);
			foreach (var performancePoint in chapter)
			{
				sb.AppendLine (performancePoint.Name + ":mb\t" + performancePoint.MaxMem);
			}
			sb.AppendLine (String.Empty);
			foreach (var performancePoint in chapter)
			{
				sb.AppendLine (performancePoint.Name + ":ui\t" + performancePoint.UIDraws);
			}
		}
		
		sb.AppendLine (String.Empty);
		sb.AppendLine (String.Empty);
		sb.AppendLine (LoadTimeTracker.GetLoadTimesReport (true));
		sb.AppendLine (String.Empty);
		sb.AppendLine ("END OF REPORT. Have a good day!");
		
		string report = sb.ToString ();
		Debug.Log (report);

		var guiUtilityType = typeof(GUIUtility);
		// GUIUtility.systemCopyBuffer is read through reflection as a non-public static property
		// and set to put the report on the clipboard.
		var systemCopyBufferProperty = guiUtilityType.GetProperty ("systemCopyBuffer", BindingFlags.NonPublic | BindingFlags.Static);
		systemCopyBufferProperty.SetValue (null, report, null);
		
		LogstashLogger.Instance.ReportLog (report, new Dictionary<string, string> { { "testPerformance", now.ToString () } });
		
		Application.OpenURL ("mailto:?&body=" + WWW.EscapeURL (report).Replace ("+", "%20"));
	}
}
