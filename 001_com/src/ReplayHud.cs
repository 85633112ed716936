/*
 * Battle HUD for watching a replay, loaded from one of two prefabs: one for general replays and
 * one for replays of attacks on the user. Start fills the attacker and defender labels, alliance
 * emblem, titan portrait, defence age and share button from the world's setup, and turns on camera
 * tracking. Dragging or zooming the camera switches tracking off. Leaving the replay stops any
 * screen recording, then runs the setup's cancel override or returns to the home or last attack
 * scene. Leaving is triggered by a retreat, or by the battle finishing when an override exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using SolraRo;

public class ReplayHud : BaseBattleHud {
	[SerializeField] private UILabel playersLbl;
    [SerializeField] private UILabel DefenceAgeLabel;
	[SerializeField] private GameObject TitanPortraitHolder;

    [SerializeField] private ButtonSymbol shareButton;
    [SerializeField] private GameObject replayLogo;

	private InputProcessor inputProcessor;

	public static ReplayHud Show() {
        GameObject prefab = (GameObject)ResourceLoader.Instance.Load("UI/ReplayHud", false);
        return RootUI.AddPrefab<ReplayHud>(prefab);
	}

    public static ReplayHud ShowAttackedReplay() {
        GameObject prefab = (GameObject)ResourceLoader.Instance.Load("UI/ReplayAttackedHud", false);
        return RootUI.AddPrefab<ReplayHud>(prefab);
    }

    /// <summary>
    /// Returns the bare name when there is no alliance, otherwise a translated "[Name] of
    /// [AllianceName]" string.
    /// </summary>
    private string GetPlayerName(WorldPlayerInfo player) {
        string userAndTribe = player.Name;
        if(player.Alliance != null) {
            userAndTribe = Lang.Tran("name-of-alliance", new Dictionary<string, string>() {
                { "Name", userAndTribe },
                {   "AllianceName",  player.Alliance.Name },
            }, "[Name] of [AllianceName]");
        }

        return userAndTribe;
    }

	protected override void Start() {
		base.Start();
        gameObject.AddComponent<HideOnDialog>();
        // Creates the building-selection info overlay with its display offset by (0, 50).
        WorldSelectableUI.Create().OffsetDisplay(0, 50);

		WorldPlayerInfo attacker = Director.Setup.Attacker;
		WorldPlayerInfo defender = Director.Setup.Defender;

		if(playersLbl) {
			playersLbl.text = Lang.Tran("replay-players-info", new Dictionary<string, string>() {
				{ "AttackerName", GetPlayerName(attacker) },
				{ "DefenderName", GetPlayerName(defender) },
			}, "[AttackerName] VS [DefenderName]");
		}

		// The name and alliance labels show the attacker only, while playersLbl shows both sides.
		PopulateUtil.Populate(nameLbl, attacker.Name);
		PopulateUtil.Populate(allianceLbl, attacker.Alliance != null ? attacker.Alliance.Name : string.Empty);

		if(emblem) {
			if(attacker.Alliance != null) {
				emblem.Setup(attacker.Alliance);
			} else {
				emblem.gameObject.SetActive(false);
			}
		}

		inputProcessor = World.FindComponent<InputProcessor>();
		// The camera follows the battle until the viewer drags or zooms; TrackCamera below clears
		// this flag.
		inputProcessor.TrackCamera = true;

		if(TitanPortraitHolder != null && World.Setup.TitanGiven != null) {
			TitanUtils.CreateFloatingPortrait(TitanPortraitHolder, World.Setup.TitanGiven, World.Setup.TitanRarity, -10);
		}

        if(DefenceAgeLabel != null) {
            bool showAge = false;
            ReplayWorldSetup replaySetup = World.Setup as ReplayWorldSetup;
            // The age label is shown only for replays of attacks on the user; otherwise showAge
            // stays false and the label is hidden.
            if(replaySetup != null && replaySetup.IsUserAttackedReplay) {
                showAge = replaySetup.IsUserAttackedReplay;

                // The result's Unix timestamp is converted to a DateTime and subtracted from the
                // current server time; the span, e.g. two hours, becomes a short string placed
                // into "[Time] ago".
                string ago = DateUtils.CreateShortTimeSpanString(Wolf.BasicServerTime.Instance.GetCurrentTime() - DateUtils.UnixTimeStampToDateTime((long)replaySetup.resultTo.timestamp), string.Empty);
                PopulateUtil.Populate(DefenceAgeLabel, Lang.Tran("battle-log-time-ago", "Time", ago, "[Time] ago"));
            }

            DefenceAgeLabel.gameObject.SetActive(showAge);
        }

        if(shareButton) {
            ReplayWorldSetup replaySetup = World.Setup as ReplayWorldSetup;
            // The share handler is wired only when sharing is allowed for this result; otherwise
            // the button is hidden.
            if(replaySetup != null && comms.SendChatCommand.CanShareReplay(replaySetup.resultTo)) {
                // start sharing process
                shareButton.OnClick += (ButtonSymbol button) => {
                    comms.SendChatCommand.StartShareReplay(replaySetup.resultTo, (bool shared) => {
                        // After a successful share the button is hidden so it cannot be pressed
                        // again.
                        if(shared) {
                            shareButton.gameObject.SetActive(false);
                        }
                    });
                };
            } else {
                shareButton.gameObject.SetActive(false);
            }
        }

		// Subscribes to camera drag/zoom changes so user input can end camera tracking.
		WorldView.Current.Camera.OnDragOrZoomChange += TrackCamera;

		Analytics.TrackEvent("app.view", "app_funnel_page", "battle_replay");
	}

    protected override void Update() {
        base.Update();

        // Show the replay logo whenever recording
        if(replayLogo) {
            // Recording must be both supported and currently running for the logo to show.
            bool showReplayLogo = ScreenRecording.CanRecordScreen && ScreenRecording.IsRecording;
            replayLogo.SetActive(showReplayLogo);
        }
    }

    protected override void HandleBattleStageChanged(BattleDirectorStage stage) {
        base.HandleBattleStageChanged(stage);

        // Switch to battle music when the actual battle starts
        if(stage == BattleDirectorStage.Started) {
            Sound.SwitchMusic(PointsEventUtils.GetBattleMusic(World.Setup, Sound.Music.Battle));
        } else if(stage == BattleDirectorStage.Finished && GetCancelOverride() != null) {
            ReplayEnd();
        }
    }

	public void TrackCamera(bool dragOrZoom) {
		// Only turns tracking off; nothing here turns it back on.
		if(dragOrZoom && inputProcessor.TrackCamera) {
			inputProcessor.TrackCamera = false;
		}
	}

	public override string GetExitText() {
        return Lang.Tran("question-exit-replay", "Exit Replay?");
	}
	public override string GetExitButtonText() {
        return Lang.Tran("button-exit-replay", "Exit");
	}

	public override void RetreatBattle() {
        ReplayEnd();
    }
    private void ReplayEnd() {
        // Stop recording
        if(ScreenRecording.CanRecordScreen && ScreenRecording.IsRecording) {
            ScreenRecording.StopScreenRecordingAndPreview();
        }

        System.Action cancelOverride = GetCancelOverride();
        if(cancelOverride != null) {
            // The world is paused before the override runs, so the replay stops advancing while
            // the override takes over.
            World.Paused = true;
            cancelOverride();
        } else {
            // When exiting a replay go back to the actual world
            Session.Instance.Scenes.GoToHomeOrLastAttack();
        }
    }
    /// <summary>
    /// Returns null when the setup is not a ReplayWorldSetup or when it has no override set.
    /// </summary>
    private System.Action GetCancelOverride() {
        ReplayWorldSetup setup = World.Setup as ReplayWorldSetup;
        if(setup != null) {
            return setup.CancelledReplayOverride;
        }
        return null;
    }
}
