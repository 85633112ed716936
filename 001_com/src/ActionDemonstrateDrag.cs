/*
 * Animates this overlay from a start point to a finish point in a loop, as a drag demonstration,
 * until the session evaluates new actions that contain no drag demonstration. Show builds the
 * single instance from a configured prefab on first use and passes each action to Demonstrate,
 * which restarts the looping coroutine only when the action object changes. Start subscribes to
 * the session context: PreEvaluate marks the view invalidated, Evaluated records whether any drag
 * action arrived, and Update destroys the view when an invalidation has no drag action after it.
 * Drag points resolve either to a named UI highlight or to a world tile or building; a world
 * finish point also gets a deploy-target marker.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using com.torvinex.wolf.config;

public class ActionDemonstrateDrag : MonoBehaviour {
    const string ANIM_FADEIN = "TutorialTroopFadeIn";
    const string ANIM_TOUCH = "TutorialTroopHold";
    const string ANIM_RELEASE = "TutorialTroopRelease";
    const string ANIM_FADEOUT = "TutorialTroopFadeOut";

    [SerializeField] private GameObject overlayRoot = null;
    [SerializeField] private UIScalingSprite overlaySprite = null;

    /// <summary>
    /// The one shared view. Show reuses it, and Hide and OnDestroy clear it so the next Show builds
    /// a fresh one from the prefab.
    /// </summary>
    static ActionDemonstrateDrag instance;

    /// <summary>
    /// Marker placed at a world finish point. This view owns it and destroys it when a new one
    /// replaces it or when the view is destroyed.
    /// </summary>
    DeployTroopTargetView deployTarget;

    /// <summary>
    /// Calling this again with the same action object leaves the running animation alone, because
    /// Demonstrate compares actions by reference.
    /// </summary>
    public static ActionDemonstrateDrag Show(DemonstrateDragAction action) {
        if (!instance) {
            var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.demonstrateDragPrefab, false);
            var go = RootUI.AddPrefab(prefab);
            instance = go.GetComponent<ActionDemonstrateDrag>();
        }

        instance.Demonstrate(action);
        return instance;
    }

    public static void Hide() {
        if (instance) {
            GameObject.Destroy(instance.gameObject);
            instance = null;
        }
    }

    public void RemoveDeployTarget() {
        if (deployTarget) {
            GameObject.Destroy(deployTarget.gameObject);
            deployTarget = null;
        }
    }

    void Start() {
        Session.Instance.Context.PreEvaluate += HandlePreEvaluate;
        Session.Instance.Context.Evaluated += HandleEvaluated;
    }

    void OnDestroy() {
        // The session may already be torn down when this view is destroyed, so unsubscribing is
        // skipped in that case.
        if (Session.Exists) {
            Session.Instance.Context.PreEvaluate -= HandlePreEvaluate;
            Session.Instance.Context.Evaluated -= HandleEvaluated;
        }

        RemoveDeployTarget();

        // Clears the static slot only if it still points to this object, so a newer instance keeps
        // its registration.
        if (instance == this) {
            instance = null;
        }
    }

    /// <summary>
    /// Start of an evaluation pass: the view counts as stale until a drag action is seen.
    /// </summary>
    void HandlePreEvaluate() {
        invalidated = true;
        hadDragSinceInvalidate = false;
    }

    void HandleEvaluated(BaseAction[] actions) {
        if (actions != null) {
            var hasDrag = Array.Exists(actions, a => a is DemonstrateDragAction);
            if (hasDrag) {
                hadDragSinceInvalidate = true;
            }
        }
    }

    void Update() {
        // if a new action has arrived that isn't drag-related, hide this view.
        if (invalidated && !hadDragSinceInvalidate) {
            // Destroying the object also runs OnDestroy, which removes the deploy target and
            // clears the instance.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The position lookups also set invalidated when a drag point can't be resolved, so a vanished
    /// target destroys the view on the next Update unless hadDragSinceInvalidate is already true.
    /// </summary>
    bool invalidated;
    bool hadDragSinceInvalidate;

    void Demonstrate(DemonstrateDragAction action) {
        // Being shown again counts as seeing a drag action, which stops Update from destroying a
        // view that Show has just reused.
        if (invalidated) {
            hadDragSinceInvalidate = true;
        }

        if (this.action != action) {
            StopAllCoroutines();

            if (overlayRoot) {
                // The overlay starts visible only when the action supplies its own sprite.
                // SetupDragPoint may change this for UI highlight points.
                overlayRoot.SetActive(action.sprite != null);
            }

            if (overlaySprite && action.sprite != null) {
                ResourceLoader.Instance.LoadInto(overlaySprite, action.sprite, true);
            }

            // A world finish point gets a marker at its tile. Any old marker is removed first, so
            // at most one exists.
            if (action.finish is WorldAbsoluteDragPoint || action.finish is WorldBuildingDragPoint) {
                RemoveDeployTarget();
                var worldPos = GetWorldPosition(action.finish);
                deployTarget = DeployTroopTargetView.Create(new Vector2(worldPos.x, worldPos.y));
            }

            StartCoroutine(DemonstrateTask(action));
        }
    }

    /// <summary>
    /// DemonstrateTask sets this on its first step, which runs inside StartCoroutine, so it is
    /// already current when Demonstrate returns.
    /// </summary>
    DemonstrateDragAction action;

    IEnumerator DemonstrateTask(DemonstrateDragAction action) {
        this.action = action;

        // wait a tick, we need to wait for targets to hide themselves via registering with action
        // controller.
        yield return null;

        // The start point is set up before the finish point, so when both are UI highlights the
        // finish point decides whether overlayRoot is shown.
        SetupDragPoint(action.start);
        SetupDragPoint(action.finish);

        // while we haven't invalidated (because an action we didn't hide for started),
        // loop infinitely
        while (true) {
            // Phase one: fade in and hold at the start point, following that point every frame in
            // case it moves.
            GetComponent<Animation>().Play(ANIM_FADEIN);
            GetComponent<Animation>().PlayQueued(ANIM_TOUCH);
            while (GetComponent<Animation>().isPlaying) {
                transform.position = GetDragPointPosition(action.start);
                yield return null;
            }

            // Phase two is a fixed 2-second move. tmult is 1/2, so t runs from 0 to 1.
            var t0 = Time.time;
            var t1 = t0 + 2f;
            var tmult = 1f / (t1 - t0);

            while (Time.time < t1) {
                // Both ends are read again every frame, so the motion follows targets that move.
                var p0 = GetDragPointPosition(action.start);
                var p1 = GetDragPointPosition(action.finish);
                var t = (Time.time - t0) * tmult;
                // Smoothstep easing. For example, t=0.25 gives 0.0625*2.5=0.15625 and t=0.5 gives
                // 0.5, so the motion starts and ends slowly.
                var progress = t * t * (3 - 2 * t);

                transform.position = p0 + (p1 - p0) * progress;
                yield return null;
            }

            // Phase three: release and fade out at the finish point, then the outer loop starts
            // again.
            GetComponent<Animation>().Play(ANIM_RELEASE);
            GetComponent<Animation>().PlayQueued(ANIM_FADEOUT);

            while (GetComponent<Animation>().isPlaying) {
                transform.position = GetDragPointPosition(action.finish);
                yield return null;
            }
        }

    }

    /// <summary>
    /// For a UI highlight point, this can copy the highlight's sprite into the overlay; overlayRoot
    /// is then shown only if the copy happened. World points are not touched.
    /// </summary>
    void SetupDragPoint(DragPoint point) {
        if (point is UIHighlightDragPoint) {
            var uiPoint = (UIHighlightDragPoint)point;
            var highlight = Session.Instance.Highlights.GetHighlightNamed(uiPoint.highlightKey);
            var doCopySprite = uiPoint.copyScalingSpriteToOverlay && overlaySprite;
            Logger.InfoCh("actions", "Drag point: ", point, "Highlight key" + uiPoint.highlightKey, "highlight", highlight, "overlaySprite ", overlaySprite);
            if (highlight == null) {
                Logger.WarnCh("actions", "Couldn't find highlight with key " + uiPoint.highlightKey);
            }

            if (highlight && doCopySprite) {
                var hlSprite = highlight.GetComponentInChildren<UIScalingSprite>();
                if (hlSprite != null)
                    overlaySprite.CopySpriteFrom(hlSprite);
                else
                    doCopySprite = false;
            }

            if (overlayRoot) {
                overlayRoot.SetActive(doCopySprite);
            }
        }
    }

    /// <summary>
    /// Returns a UI-space position. A highlight gives its own world position, and world points are
    /// converted from model space to view space to UI space. An unresolved point marks the view
    /// invalidated and returns the origin.
    /// </summary>
    Vector3 GetDragPointPosition(DragPoint point) {
        if (point is UIHighlightDragPoint) {
            var key = ((UIHighlightDragPoint)point).highlightKey;
            var hlBehaviour = Session.Instance.Highlights.GetHighlightNamed(key);
            if (hlBehaviour) {
                return hlBehaviour.GetWorldPosition();
            }
        } else if (point is WorldAbsoluteDragPoint || point is WorldBuildingDragPoint) {
            var worldPos = GetWorldPosition(point);
            return TileViewUtils.UIPositionFromWorldView(TileViewUtils.ModelToView(worldPos), this.transform);
        }

        invalidated = true;
        return Vector3.zero;
    }

    /// <summary>
    /// Returns a model-space position. An absolute tile is moved by 0.5 to its centre, so tile
    /// (3,7) gives (3.5,7.5,0). A building uses the first world entity that matches the selector.
    /// </summary>
    Vector3 GetWorldPosition(DragPoint point) {
        if (point is WorldAbsoluteDragPoint) {
            var worldPos = ((WorldAbsoluteDragPoint)point).position;
            return new Vector3(worldPos.x + 0.5f, worldPos.y + 0.5f, 0);
        } else if (point is WorldBuildingDragPoint) {
            var sel = ((WorldBuildingDragPoint)point).selector;
            var entity = WorldView.Current.World.Entities.Entities.FirstOrDefault(e => e.Matches(sel));
            if (entity != null) {
                return entity.CenterPosition;
            }
        }

        invalidated = true;
        return Vector3.zero;
    }
}
