using com.torvinex.wolf.config;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using com.torvinex.wolf.model;

/// <summary>
/// Base session: lifecycle hooks, the deterministic debug log used for replay comparison, and
/// intro, scouting and battle screen sequencing.
/// </summary>
public class WorldSession : TileWorldComponent
{
	private StringBuilder debugLog = new StringBuilder();
	private const int MAX_INTERACTION_LOG_COUNT = 128;
	private int interactionLogCount = 0;
	public bool CanRecordLogs = true;

	public WorldSession()
	{
	}

	public virtual IEnumerator OnBeforeWorldViewLoaded()
	{
		yield break;
	}

	public virtual IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
	{
		yield break;
	}

	public virtual IEnumerator OnWorldViewArrival(WorldView worldView, SceneFlightPlan flightPlan)
	{
		yield break;
	}

	public virtual IEnumerator OnWorldViewDepature(WorldView worldView, SceneFlightPlan flightPlan)
	{
		yield break;
	}

	public virtual void OnEndOfSession()
	{
		Session.Instance.Scenes.GoToHomeOrLastAttack();
	}

	// Records a general purpose log for the session.
	// Log will include tick and weak index info.
	public void RecordLog(string format, params object[] objs)
	{
		// Logs from outside the engine are not appended, because they would not match between
		// runs.
		if (World != null && World.WithinEngine)
		{
			DoRecordLog(format, objs);
		}
		else if (CanRecordLogs)
		{
			Logger.Error(51, "Trying to record log from outside TileWorld engine.");
		}
	}

	// Records a log that proves we reach some game states as a result of game interactions.
	// Both the client and server can record these interaction logs.
	// This function automatically adds unique character to the beginning of format
	// so that you don't have to worry about it when you use it.
	// Also it appends weak index to the end of the log with format "w4" so that we can
	// detect a client/server difference even though client suppresses weak index.
	// Log count is capped to some maximum value for performance reasons.
	public void RecordInteractionLog(string format, params object[] objs)
	{
		// After 128 entries one "#capped" line is written and later calls do nothing.
		if (interactionLogCount < MAX_INTERACTION_LOG_COUNT)
		{
			++interactionLogCount;

			if (World != null)
			{
				// Abs keeps the suffix to a number without a sign, for example "w4" rather than
				// "w-4".
				DoRecordLog("#" + format + " w" + Mathf.Abs(World.Factory.GetLastWeakIndex()), objs);
			}
			else
			{
				DoRecordLog("#" + format, objs);
			}

			if (interactionLogCount == MAX_INTERACTION_LOG_COUNT)
			{
				DoRecordLog("#capped");
			}
		}
	}

	private void DoRecordLog(string format, params object[] objs)
	{
		string message = string.Format(format, objs);
		if (World != null)
		{
			// Before the world is initialised the tick prints as -1, since uint.MaxValue cast to
			// int wraps.
			int visibleTick = (int)(World.Initialised ? World.TickNumber : uint.MaxValue);
			if (World.BattleDirector != null)
			{
				message += string.Format(" @{0} s{1} i{2} d{3}", visibleTick, World.Random.Count, World.Factory.GetLastUniqueIndex(), World.BattleDirector.GetDestructionDonePercent());
			}
			else
			{
				message += string.Format(" @{0} s{1} i{2}", visibleTick, World.Random.Count, World.Factory.GetLastUniqueIndex());
			}
		}
		// The line still goes to the logger when the debug log is off; only the stored copy is
		// skipped.
		if (CanRecordLogs)
		{
			debugLog.AppendLine(message);
		}
		Logger.InfoCh("tileworld", message);
	}

	public string GetDebugLog()
	{
		return debugLog.ToString();
	}

	public static string StripNonDeterministicLog(string log)
	{
		// Here we are cutting the part out that would otherwise cause a false out of sync on differing custom logs
		// Every line starting with '#' is logging that doesn't have to be in sync
		return Regex.Replace(log, @"\n#.*", string.Empty);
	}

	protected IEnumerator BeforeBattleViewLoadedTask()
	{
		Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(World.Setup, Sound.Music.TroopSelect));

		// Don't display battle intro if we want to show scouting view first.
		// Some day we might want to show introduction on both sides though.
		if (World.BattleSetup.BattleIntro && !ShouldStartWithScoutingView())
		{
			// The intro's start time is stored so the minimum display time counts loading time as
			// well.
			introShownTime = Time.realtimeSinceStartup;
			introScreen = BattleIntroScreen.Show(World.BattleSetup);
			while (introScreen && !introScreen.Finished)
			{
				yield return null;
			}
		}
	}

	protected IEnumerator AfterBattleViewLoadedTask(WorldView worldView)
	{
		// The battle view must be initialised before any HUD is set.
		yield return worldView.InitBattle();

		// Hide intro and show Battle or Scout HUD from the start
		if (!World.BattleSetup.BattleIntro)
		{
			SetupHud();
			yield return new WaitForSeconds(0.1f);
			yield break;
		}

		// Show Battle or Scout HUD on background while fading intro
		SetupHud(true);
		if (introScreen)
		{
			// Battle has loaded up and intro video can end now
			// Battle freezes to Battle view / Scouting Hud until video ends
			float timeSinceIntro = Time.realtimeSinceStartup - introShownTime;
			// Skipping the intro ends the minimum display wait early.
			while (!introScreen.Skipped && timeSinceIntro < introScreen.MinimumDisplayTime)
			{
				timeSinceIntro += Time.deltaTime;
				yield return null;
			}

			// Wait until video is accepted or cancelled to remove Video button
			while (introScreen.IsConfirmingVideo)
			{
				yield return null;
			}

			// Wait until we get a video result
			while (Session.Instance.VideoAds.IsAwaitingResult)
			{
				yield return null;
			}

			// Hide video button if intro is still visible
			introScreen.RemoveVideoButton();

			// Wait out video bonus result if video was watched
			if (introScreen.WasVideoWatched)
			{
				yield return new WaitForSeconds(introScreen.VideoResultDisplayTime);
			}

			// Fade intro out
			introScreen.FadeOut();
		}
		yield return new WaitForSeconds(0.1f);
		worldView.StartCoroutine(BattleIntroSequence(worldView));
	}

	private IEnumerator BattleIntroSequence(WorldView worldView)
	{
		TileEntity castle = World.DefensiveOwner.Castle;
		WorldView view = WorldView.Current;

		if (castle != null && view)
		{
			// Head to the defender's castle:
			IsoCamera cam = view.Camera;
			Vector3 pos = castle.CenterPosition;
			cam.FieldOfView = cam.minZoom;
			// 0.6 sets the zoom 60% of the way from minZoom to maxZoom.
			float targetZoom = Mathf.Lerp(cam.minZoom, cam.maxZoom, 0.6f);
			cam.AnimateFOV(targetZoom, 2f, null);
			cam.HardPanToPosition(pos.x, pos.y, 0, null);
		}
		yield return new WaitForSeconds(1f);
		SetupHud();
	}

	private void SetupHud(bool preload = false)
	{
		if (ShouldStartWithScoutingView())
		{
			World.DisplayBridge.SetHud(HudType.Scout, true, preload);
		}
		else
		{
			World.DisplayBridge.SetHud(HudType.Battle, true, preload);
		}
	}

	private bool ShouldStartWithScoutingView()
	{
		BattleWorldSetup setup = Setup as BattleWorldSetup;
		return setup != null && setup.ScoutBeforePayForBattle;
	}

	public virtual void OnSoutingSelectToBattle()
	{
		// With a cost, the battle HUD opens only if paying succeeds; when it fails the scout HUD
		// stays.
		Resource toll = World.BattleSetup.GetCostToBattle();
		if (ConfigUtils.HasCost(toll))
		{
			Requirements.Act(toll,
				delegate(RequirementActionResult requirementResult)
				{
					if (requirementResult.Success)
						World.DisplayBridge.SetHud(HudType.Battle);
				});
		}
		else
		{
			World.DisplayBridge.SetHud(HudType.Battle);
		}
	}

	public virtual void RecordAttackActivity(AttackData attackData)
	{
		// Override me!
	}

	public virtual void RecordManaAbsorbed(TileEntity giver, int totalManaAmount)
	{
		// Override me!
	}

	private BattleIntroScreen introScreen;
	private float introShownTime;
}
