/*
 * Marks a UI element as a highlight target with a key, registers it with the session's highlight
 * registry, and shows an arrow overlay while the registry's active key matches. Start registers
 * the element and derives a default key. OnEnable and the ActiveHighlightChanged event check the
 * match again, and OnDisable and OnDestroy remove the highlight and its overlay. An ActivateUI
 * action with a matching key also turns this object on or off; that subscription is made in Awake
 * and removed only in OnDestroy, so a deactivated element can still be reactivated by its key.
 */
using com.torvinex.wolf.config;
using System;
using UnityEngine;

public class ActionHighlightUi : MonoBehaviour {
    [SerializeField] public string HighlightKey;
    public Vector2 HighlightOffset;

    /// <summary>
    /// Only DownArrow and RotatingArrow create an overlay, and they differ only in CanRotate.
    /// </summary>
    public ActionHighlightType HighlightType = ActionHighlightType.RotatingArrow;
    public bool AllowOverride = true;

    /// <summary>
    /// Called with the new state after each change, once the overlay has been created or hidden.
    /// </summary>
    public Action<bool> HighlightStateChanged;

    public bool Highlighted { get; private set; }

    private ActionHighlightOverlay highlightOverlay;

    /// <summary>
    /// Stops Start from running its setup twice, and lets OnEnable skip UpdateHighlight until Start
    /// has set the key.
    /// </summary>
    protected bool started;

    protected virtual void Awake() {
        if (Session.Exists) {
            Session.Instance.Highlights.ActivateUI += HandleActivateUI;
        }
    }

    protected virtual void Start() {
        if (started)
            return;

        started = true;
        if (Session.Exists) Session.Instance.Highlights.RegisterHighlight(this);

        // The default key is the object's name, prefixed with its parent's name when there is a
        // parent, for example "Panel/Button".
        if (string.IsNullOrEmpty(HighlightKey)) {
            HighlightKey = gameObject.name;
            var parent = transform.parent;
            if (parent) {
                HighlightKey = parent.gameObject.name + "/" + HighlightKey;
            }
        }

        UpdateHighlight();
    }

    protected virtual void OnDestroy() {
        SetUnhighlighted();

        if (Session.Exists) {
            Session.Instance.Highlights.ActivateUI -= HandleActivateUI;
            Session.Instance.Highlights.ActiveHighlightChanged -= HandleActiveHighlightChanged;
            Session.Instance.Highlights.UnregisterHighlight(this);
        }
    }

    protected virtual void OnEnable() {
        if (started) {
            UpdateHighlight();
        }

        if (Session.Exists) {
            // Removing before adding keeps a single subscription across repeated enables.
            Session.Instance.Highlights.ActiveHighlightChanged -= HandleActiveHighlightChanged;
            Session.Instance.Highlights.ActiveHighlightChanged += HandleActiveHighlightChanged;
        }
    }

    protected virtual void OnDisable() {
        SetUnhighlighted();
        if (Session.Exists && Session.Instance.Highlights != null) {
            Session.Instance.Highlights.ActiveHighlightChanged -= HandleActiveHighlightChanged;
        }
    }

    private void HandleActivateUI(ActivateUiAction action) {
        if (action.uiKey == HighlightKey) {
            // This can disable the object, which runs OnDisable and removes its highlight.
            gameObject.SetActive(action.show);
        }
    }

    private void HandleActiveHighlightChanged() {
        if (this)	// we may be destroyed by destroying the gameobject above.
            UpdateHighlight();
    }

    public void SetHighlightKey(string value) {
        if (HighlightKey != value) {
            HighlightKey = value;
            // Registers again so the registry sees the new key, then checks the match again.
            Session.Instance.Highlights.RegisterHighlight(this);
            UpdateHighlight();
        }
    }

    private void UpdateHighlight() {
        if (Session.Exists && Session.Instance.Highlights.MatchesKey(HighlightKey)) {
            SetHighlighted();
        } else {
            SetUnhighlighted();
        }
    }

    private void SetHighlighted() {
        // Only a real change of state calls OnHighlightStateChange, so overlays are never created
        // twice.
        if (!Highlighted) {
            Highlighted = true;
            OnHighlightStateChange(true);
        }
    }

    private void SetUnhighlighted() {
        if (Highlighted) {
            Highlighted = false;
            OnHighlightStateChange(false);
        }
    }

    protected virtual void OnHighlightStateChange(bool highlighted) {

        var msg = "OnHighlightStateChange " + HighlightKey
            + " [" + transform.name + "] => " + highlighted;
        msg += " (" + transform.name + ")";
        Logger.LogCh("UI", msg);

        if (highlighted) {
            CreateOverlay();
        } else if (highlightOverlay) {
            highlightOverlay.Hide();
            highlightOverlay = null;
        }

        if (HighlightStateChanged != null) {
            HighlightStateChanged(highlighted);
        }
    }

    /// <summary>
    /// The offset is scaled by lossyScale so it stays in proportion under scaled parents. z keeps
    /// the transform's own value.
    /// </summary>
    public Vector3 GetWorldPosition() {
        // NOTE: we only work with x & y, not z, in UI.
        return transform.position + new Vector3(
            HighlightOffset.x * transform.lossyScale.x,
            HighlightOffset.y * transform.lossyScale.y,
            0
        );
    }

    private void CreateOverlay() {
        // A highlight has at most one overlay.
        if (highlightOverlay) {
            return;
        }

        if (HighlightType == global::ActionHighlightType.DownArrow) {
            highlightOverlay = ActionHighlightOverlay.CreateForUi(transform, HighlightOffset);
        } else if (HighlightType == global::ActionHighlightType.RotatingArrow) {
            highlightOverlay = ActionHighlightOverlay.CreateForUi(transform, HighlightOffset);
            if (highlightOverlay) {
                highlightOverlay.CanRotate = true;
            }
        }
    }
}
