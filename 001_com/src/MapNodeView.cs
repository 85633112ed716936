/*
 * Base for map node views that have an overlay UI of type T, built from a prefab on the current
 * map. A mouse-up counts as a click only when UI isn't blocking touch, the map camera isn't
 * dragging or zooming, and the zoom check passes.
 */
using UnityEngine;

public abstract class MapNodeView<T> : BaseMapNodeView where T : MapNodeOverlayUI {

    [SerializeField]
    protected T overlayUiprefab;

    [SerializeField]
    protected float clickableZoomThreshold = 0f;

    protected T overlayUi;

    protected virtual void Start() {
        if (overlayUiprefab && !overlayUi) {
            CreateOverlayUi(overlayUiprefab);
        }
    }

    public virtual void OnMouseUpAsButton() {
        if (RootUI.IsTouchBlockedByUI()) {
            return;
        }

        if (MapView.CurrentMap == null || !MapView.CurrentMap.Camera.IsDraggingOrZooming) {
            if (IsClickable()) {
                OnClicked();
            }
        }
    }

    protected T CreateOverlayUi(MapNodeOverlayUI prefab) {
        T script = null;
        if (prefab && MapView.CurrentMap) {
            script = MapView.CurrentMap.AddOverlayUiPrefab<T>(prefab);
            if (script != null) {
                script.SetView(this);
            }
        }
        overlayUi = script;
        return script;
    }

    private bool IsClickable() {
        // A threshold of 0 turns the zoom check off. Otherwise the main camera's field of view
        // must be at or below the threshold.
        if (clickableZoomThreshold == 0) {
            return true;
        }
        return (Camera.main.fieldOfView <= clickableZoomThreshold);
    }
}
