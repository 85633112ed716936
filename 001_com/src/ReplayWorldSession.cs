/*
 * Runs a recorded battle as a replay and checks that it reproduces the stored result. On load it
 * removes the sidebar, picks one of two replay HUDs from the setup, initialises the battle, places
 * the camera at the first recorded camera input and can start a screen recording. At the end it
 * compares the replay's destruction percentage and deterministic debug log with the stored result,
 * logs the outcome, stops any recording and leaves the session. When ShouldRecordActivity is set,
 * attack and mana-absorb callbacks are collected in Recordings.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.automated_testing;

public class ReplayWorldSession : WorldSession
{
	/// <summary>
	/// Checked by both Record overrides; it is false by default, so nothing is collected unless a
	/// caller sets it.
	/// </summary>
	public bool ShouldRecordActivity;
	/// <summary>
	/// Entries are appended in callback order and are never cleared in this class.
	/// </summary>
	List<RecordedActivity> recordings = new List<RecordedActivity>();

	#region IWorldSession

	public override IEnumerator OnBeforeWorldViewLoaded()
	{
		SideBar.Remove();
		return base.OnBeforeWorldViewLoaded();
	}

	/// <summary>
	/// A direct cast, so it throws InvalidCastException if the world was not built from a
	/// ReplayWorldSetup.
	/// </summary>
	public ReplayWorldSetup TypedSetup
	{
		get { return (ReplayWorldSetup)World.Setup; }
	}

	public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
	{
		if (TypedSetup.IsUserAttackedReplay)
		{
			worldView.HudUi = ReplayHud.ShowAttackedReplay();
		}
		else
		{
			worldView.HudUi = ReplayHud.Show();
		}

		// Battle initialisation completes before the camera is placed and before screen recording
		// starts.
		yield return WorldView.Current.InitBattle();

		InitialPositionCamera();

		//start screen recording at this point
		if (SolraRo.ScreenRecording.CanRecordScreen && ScreenRecordingDialog.RecordBattle)
		{
			// Any recording already running is discarded, so the new recording begins at this
			// point of the battle.
			if (SolraRo.ScreenRecording.IsRecording)
				SolraRo.ScreenRecording.DiscardScreenRecording();

			SolraRo.ScreenRecording.StartScreenRecording(true);
		}
	}

	void InitialPositionCamera()
	{
		PlayerInputTO cameraTO = null;
		// Inputs are scanned in order and only the first Camera entry is kept; with none, the
		// camera is left as it is.
		foreach (PlayerInputTO inputTO in TypedSetup.resultTo.replay.inputs)
		{
			if (inputTO.type == PlayerInputTO.Type.Camera)
			{
				cameraTO = inputTO;
				break;
			}
		}

		if (cameraTO != null)
		{
			// Moves the camera to the recorded x, y and field of view.
			WorldView.Current.Camera.SoftPanToPosition(cameraTO.camera.x, cameraTO.camera.y, 0f, null);
			WorldView.Current.Camera.AnimateFOV(cameraTO.camera.fov, 0f, null);
		}
	}

	public override void OnEndOfSession()
	{
		BattleDirector battleDirector = World.FindComponent<BattleDirector>();
		BattleResultTO battleResultTo = TypedSetup.resultTo;
		// The comparison runs only for a battle that reached the Finished stage without a user
		// retreat.
		if (battleResultTo != null && battleDirector != null && battleDirector.Stage == BattleDirectorStage.Finished && !battleDirector.UserRetreated)
		{
			int replayDestruction = battleDirector.GetDestructionDonePercent();
			string replayDebugLog = World.WorldSession.GetDebugLog();
			// A mismatch is either a different destruction value or, when both logs are non-empty,
			// logs that differ after every line starting with '#' is removed. Example: both sides
			// at 73 whose logs differ only in '#' lines count as matched.
			if (replayDestruction != battleResultTo.destruction || (!string.IsNullOrEmpty(battleResultTo.debugInfo) && !string.IsNullOrEmpty(replayDebugLog) && !StripNonDeterministicLog(battleResultTo.debugInfo).Equals(StripNonDeterministicLog(replayDebugLog))))
			{
				string error = "Battle replay out of sync: destruction in replay " + replayDestruction + " vs  " + battleResultTo.destruction + " from original.";
				error += "\nbattleId " + battleResultTo.battleId;
				if (!string.IsNullOrEmpty(battleResultTo.contestNodeId))
					error += ", contestNodeId " + battleResultTo.contestNodeId;
				if (!string.IsNullOrEmpty(battleResultTo.campaignId))
					error += ", campaignId " + battleResultTo.campaignId;
				error += "\nCanHaveUpgradingState " + TypedSetup.CanHaveUpgradingState;
				error += "\nREPLAY REPORT:\n" + replayDebugLog;
				error += "\nSOURCE REPORT:\n" + battleResultTo.debugInfo;
				if (battleResultTo.defenderPerkIds != null && battleResultTo.defenderPerkIds.Length > 0)
					error += "\ndefenderPerkIds " + string.Join(", ", System.Linq.Enumerable.ToArray(battleResultTo.defenderPerkIds));
				if (battleResultTo.attackerPerkIds != null && battleResultTo.attackerPerkIds.Length > 0)
					error += "\nattackerPerkIds " + string.Join(", ", System.Linq.Enumerable.ToArray(battleResultTo.attackerPerkIds));
				Logger.Error(52, error);
			}
			else if (string.IsNullOrEmpty(battleResultTo.debugInfo))
			{
				Logger.InfoCh("tileworld", "There was no debug info in source, so we are not too sure if replay exactly matched.");
			}
			else
			{
				Logger.InfoCh("tileworld", "Replay matched up to source! WELL DONE!");
			}
		}

		//stop any screen recordings currently active
		if (SolraRo.ScreenRecording.CanRecordScreen && SolraRo.ScreenRecording.IsRecording)
		{
			SolraRo.ScreenRecording.StopScreenRecordingAndPreview();
		}

		// Exit order: the setup's callback, then the war map for contest battles, then the base
		// exit to home or the last attack.
		if (TypedSetup.EndedReplayOverride != null)
		{
			TypedSetup.EndedReplayOverride();
		}
		else if (!string.IsNullOrEmpty(TypedSetup.resultTo.contestNodeId))
		{
			Session.Instance.Scenes.GoToWarMap(RelicUtils.GetContestTypeFromBattleSetup(TypedSetup), 0);
		}
		else
		{
			base.OnEndOfSession();
		}
	}
	#endregion

	public List<RecordedActivity> Recordings
	{
		get { return recordings; }
	}

	/// <summary>
	/// A missing attacker or target is recorded with id 0 and "NoInfo".
	/// </summary>
	public override void RecordAttackActivity(AttackData attackData)
	{
		if (ShouldRecordActivity)
		{
			var activity = new RecordedActivity();
			activity.attackActivity = new AttackActivity();
			activity.attackActivity.attackerId = attackData.Attacker != null ? attackData.Attacker.Uid : 0;
			activity.attackActivity.attackerInfo = attackData.Attacker != null ? attackData.Attacker.ToString() : "NoInfo";
			activity.attackActivity.targetId = attackData.Target != null ? attackData.Target.Uid : 0;
			// The null check tests Attacker as well as Target, so a null Attacker still gives
			// "NoInfo" here.
			activity.attackActivity.targetInfo = attackData.Attacker != null && attackData.Target != null ? attackData.Target.ToString() : "NoInfo"; //Attacker here intentionally
			activity.attackActivity.damage = attackData.Damage;
			activity.attackActivity.rawDamage = attackData.RawDamage;

			recordings.Add(activity);
		}
	}

	/// <summary>
	/// A null giver is recorded as id 0 with "NoInfo".
	/// </summary>
	public override void RecordManaAbsorbed(TileEntity giver, int totalManaAmount)
	{
		if (ShouldRecordActivity)
		{
			var activity = new RecordedActivity();
			activity.manaAbsorbedActivity = new ManaAbsorbedActivity();
			activity.manaAbsorbedActivity.giverId = giver != null ? giver.Uid : 0;
			activity.manaAbsorbedActivity.giverInfo = giver != null ? giver.ToString() : "NoInfo";
			activity.manaAbsorbedActivity.manaGiven = totalManaAmount;

			recordings.Add(activity);
		}
	}
}
