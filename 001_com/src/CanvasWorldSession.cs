/*
 * Runs the home canvas scene session. After the view loads, it syncs relic buildings with the
 * profile's alliance, loads a hidden canvas HUD and, behind a feature flag, starts a network
 * tester. On arrival it opens a pending language tab. It then starts an intro that zooms and pans
 * the camera to the defending castle, reveals the HUD, switches the music and shows queued
 * dialogs. The seenOnce flag, set by the intro, makes later visits shorter and first advances the
 * world. On departure the camera zooms out and the HUD hides, unless a dialog is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using comms;

public class CanvasWorldSession : WorldSession
{
    /// <summary>
    /// Kept per session instance across visits; false only for the first intro, which uses the
    /// longer 3-second timing.
    /// </summary>
    bool seenOnce = false;

    public CanvasWorldSession()
    {
        CanRecordLogs = false;
    }

    public CanvasWorldSetup TypedSetup { get { return (CanvasWorldSetup)World.Setup; } }

    public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
    {
        // World now includes tiles
        World.Entities.SyncRelicBuilding(Session.Instance.Profile.Alliance);

        // initialise canvas hud
        worldView.HudUi = CanvasHud.Load();
        worldView.HudUi.SetVisible(false, false);

        if (FeatureFlags.CheckFlag("networkTests", false))
        {
            var netTest = GameObject.Find("net-test");
            // The lookup by name keeps a single tester object, so loading the view again does not
            // start the test a second time.
            if (netTest == null)
            {
                netTest = new GameObject("net-test");
                netTest.AddComponent<NetworkTester>().RunTestThreadedWithThrottling(Session.Instance.Profile.Clide);
            }
        }

        yield break;
    }

    public override IEnumerator OnWorldViewArrival(WorldView worldView, SceneFlightPlan flightPlan)
    {
        if (DeviceSettings.LanguageChanged)
        {
            SettingsDialog.ShowLanguageTab();
            DeviceSettings.LanguageChanged = false;
        }

        worldView.StartCoroutine(CanvasIntroSequence(worldView));

        // Arrival only waits one second; the intro keeps running on the world view's own
        // coroutine.
        yield return new WaitForSeconds(1);
    }

    private IEnumerator CanvasIntroSequence(WorldView worldView)
    {
        // play 9 frames
        if (seenOnce)
        {
            // Nine one-second ticks and one 1/15-second tick advance the world by about 9.07
            // seconds of simulated time before the camera moves.
            for (var i = 0; i < 9; i++)
            {
                World.Tick(1.0f);
            }
            World.Tick(1.0f / 15.0f);
        }

        var time = seenOnce ? 1.5f : 3.0f;

        var castle = World.DefensiveOwner.Castle;
        if (castle != null && worldView)
        {
            // Initial Camera status
            var cam = worldView.Camera;
            var pos = castle.CenterPosition;
            // The zoom starts 10% of the way from maxZoom to minZoom on a first visit and 30% on
            // later ones; both animate to 70% over time seconds.
            cam.FieldOfView = Mathf.Lerp(cam.maxZoom, cam.minZoom, seenOnce ? 0.3f : 0.1f);

            // Ending camera position
            var targetZoom = Mathf.Lerp(cam.maxZoom, cam.minZoom, 0.7f);
            cam.AnimateFOV(targetZoom, time); // zoom in before pan out

            if (seenOnce)
            {
                cam.PanToPosition(Setup.Width * 0.5f, Setup.Height * 0.5f, 0, null); // ease
            }
            else
            {
                cam.PanToPosition(Setup.Width, 0, 0, null); // ease
            }
            cam.HardPanToPosition(pos.x, pos.y, time); // turbo linear
        }

        // With time 3.0 this waits 1.5 s; with 1.5 it waits zero, so the HUD appears at once. The
        // later 1.5 s wait brings the whole intro to time seconds.
        yield return new WaitForSeconds(time - 1.5f);

        if (worldView.HudUi)
        {
            worldView.HudUi.SetVisible(true);
        }

        seenOnce = true;
        Sound.SwitchMusic(Sound.Music.Canvas);

        yield return new WaitForSeconds(1.5f);

        if (ProfileConflictDialog.ShouldShowConflicts())
        {
            Session.Instance.Queues.QueueCanvas(() => ProfileConflictDialog.Show());
        }

        DailyRewardDialog.ShowIfReady();
        DailyCampaignUtils.ShowDailyCampaignFailedDialog();
    }

    public override IEnumerator OnWorldViewDepature(WorldView worldView, SceneFlightPlan flightPlan)
    {
        // Don't zoom away when going to a new modal
        if (RootUI.Instance.HasDialog)
            yield break;

        // state changes and fades while worldView disabled
        var cam = worldView.Camera;
        // The zoom goes back to 10% of the way toward minZoom, the same level a first intro starts
        // from.
        var targetZoom = Mathf.Lerp(cam.maxZoom, cam.minZoom, 0.1f);
        worldView.Camera.AnimateFOV(targetZoom, 1.5f);
        if (worldView.HudUi)
        {
            worldView.HudUi.SetVisible(false);
            yield return new WaitForSeconds(0.25f);
        }
    }
}
