/*
 * Turns camera pan and field-of-view changes during a battle into Camera player inputs for the
 * world's InputProvider. It runs every tick and also on the camera's drag or zoom event, but only
 * while the director's stage is Started. The first call submits a full snapshot with tickCount 1.
 * After that, each movement registers a fresh input with the provider when it starts, then fills
 * in its camera data once the camera has moved far enough and enough ticks have passed. Commits
 * stop after MAX_COMMITS.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class CameraTracker : TileWorldComponent {

    IsoCamera camera;
    BattleDirector director;
    Vector2 start;
    Vector2 end;
    float startFov;
    float endFov;
    uint trackingTick;
    /// <summary>
    /// Read nowhere in this class.
    /// </summary>
    bool commited;
    bool started;
    int commitCount;
    PlayerInputTO input = new PlayerInputTO();

    int COMMIT_INTERVAL = 10;
    int MAX_COMMITS = 50;

    public CameraTracker() : base() {

    }

    public override void OnPromotedToPrimaryWorld()
    {
        camera = WorldView.Current.Camera;
        camera.OnDragOrZoomChange += TrackCamera;
        director = World.FindComponent<BattleDirector>();
    }

    public override void OnDemotedFromPrimaryWorld() {
        if (camera != null) {
            camera.OnDragOrZoomChange -= TrackCamera;
        }
    }

    public override void Tick(float deltaTime) {
        TrackCamera();
    }

    public void TrackCamera(bool changed) {
        TrackCamera();
    }

    public void TrackCamera() {
        if (director != null &&
            director.Stage == BattleDirectorStage.Started) {
            Vector2 pan = camera.GetCurrentPan();
            float fov = camera.FieldOfView;
            track(pan, fov, World.TickNumber);
        }
    }

    private void track(Vector2 cam, float fov, uint tickNumber) {

        // Stops a second call, from the tick and the drag event, on the tick where tracking last
        // began.
        if (trackingTick == tickNumber) {
            return;
        }

        if (commitCount >= MAX_COMMITS) {
            return;
        }
        if (!started) {
            input.type = PlayerInputTO.Type.Camera;
            input.camera = new PlayerInputCameraTO() {
                fov = fov, x = cam.x, y = cam.y,
                tickCount = 1,
            };
            World.InputProvider.TrackCamera(input);
            started = true;
            trackingTick = tickNumber;
            // A null input means the next call begins tracking a new movement.
            input = null;
        }
        else if (input == null) {
            startTrackingNextMovement(cam, fov, tickNumber);
        }
        else {
            float d = (cam - start).sqrMagnitude;
            float fd = Math.Abs(fov - startFov);
            // The thresholds are squared pan distance above 2, which is a distance of about 1.41,
            // or a field-of-view change above 1.
            if (d > 2 || fd > 1)  {
                // Example: tracking began at tick 100 and the camera passes the threshold at tick
                // 105, so nothing is committed. At tick 111 the check 111 - 100 > 10 passes and
                // the input is filled with tickCount 11.
                if (tickNumber - trackingTick > COMMIT_INTERVAL) {
                    commitCount++;
                    input.type = PlayerInputTO.Type.Camera;
                    input.camera = new PlayerInputCameraTO() {
                        fov = fov, x = cam.x, y = cam.y,
                        tickCount = tickNumber - trackingTick,
                    };
                    input = null;
                }
            }
            else {
                // Small movements only advance the pending input's tick number. The start point
                // stays put, so drift builds up against the original start.
                input.tickNumber = tickNumber;
            }
        }

    }

    private void startTrackingNextMovement(Vector2 cam, float fov, uint tickNumber) {
        if (commitCount >= MAX_COMMITS) {
            return;
        }
        startFov = fov;
        start = cam;
        trackingTick = tickNumber;
        input = new PlayerInputTO();
        input.type = PlayerInputTO.Type.Camera;
        // The input goes to the provider with no camera data yet, and track fills it in later when
        // the movement is committed.
        World.InputProvider.TrackCamera(input);
    }
    

}
