/*
 * Places an arrow prefab over a UI transform, a world point or a world entity, following it every
 * LateUpdate and removing itself when the target is lost or its lifetime runs out. The static
 * CreateForUi and CreateForWorld factories build the object and choose its mode. A world overlay
 * on an entity also enables a collider that selects the entity in the world editor when clicked.
 */
using UnityEngine;

public class ActionHighlightOverlay : MonoBehaviour {
    [SerializeField] Transform OffsetTarget;

    [SerializeField] Collider hitCollider;

    public bool CanRotate;

    Transform target;
    TileEntity entity;
    Vector3 worldOffset;
    Vector3 uiOffset;
    bool isUi;

    public float LifeLeft;

    /// <summary>
    /// The collider starts disabled; only the entity overload of CreateForWorld turns it on.
    /// </summary>
    void Awake() {
        if (hitCollider) {
            UIEventListener.Get(hitCollider.gameObject).onClick = OnClicked;
            hitCollider.enabled = false;
        }
    }

    void LateUpdate() {
        // In UI mode the overlay destroys itself once its target transform is gone.
        if (isUi) {
            if (target) {
                transform.position = target.position;
            } else {
                Destroy(this.gameObject);
                return;
            }
        } else if (entity != null) {
            transform.position = TileViewUtils.UIPositionFromWorldView(entity.ViewPosition + worldOffset, transform);
            
            // An entity overlay hides when its entity is outside the primary world or a map scene
            // is open.
            if (entity.World != TileWorld.Primary || Session.Instance.Scenes.HasMap()) {
                this.Hide();
            }
        } else if (target) {
            transform.position = TileViewUtils.UIPositionFromWorldView(target.position + worldOffset, transform);
        } else {
            // With no entity and no target, worldOffset is used as the absolute view position.
            transform.position = TileViewUtils.UIPositionFromWorldView(worldOffset, transform);
        }

        // uiOffset is added after the world-to-UI conversion, in local space. Only CreateForUi
        // sets it.
        transform.localPosition += uiOffset;

        if (CanRotate) {
            var rot = transform.localPosition;
            // Turns the up axis back toward the local origin. For example, a local position of
            // (100,0) gives an up direction of (-100,0).
            transform.rotation = Quaternion.LookRotation(Vector3.forward, new Vector3(-rot.x, -rot.y, 0));
        }

        // A LifeLeft of zero or less means no time limit. A positive value counts down and hides
        // the overlay when it reaches zero.
        if (LifeLeft > 0) {
            LifeLeft -= Time.deltaTime;
            if (LifeLeft <= 0) {
                this.Hide();
            }
        }
    }

    void OnClicked(GameObject go) {
        if (entity != null && entity.Selectable != null && entity.World.Editor != null) {
            entity.World.Editor.Select(entity);
        }
    }

    public void Hide() {
        GameObject.Destroy(this.gameObject);
    }

    public static ActionHighlightOverlay CreateForUi(Transform target, Vector2 offset) {
        var go = Create(true);
        if (!go) {
            return null;
        }

        go.isUi = true;
        go.target = target;
        go.uiOffset = new Vector3(offset.x, offset.y, 0);
        return go;
    }

    public static ActionHighlightOverlay CreateForWorld(Vector3 offset) {
        var go = Create(false);
        if (!go) {
            return null;
        }
        go.worldOffset = TileViewUtils.ModelToView(offset);
        return go;
    }

    public static ActionHighlightOverlay CreateForWorld(TileEntity entity, Vector3 offset) {
        var go = Create(false);
        if (!go) {
            return null;
        }
        go.entity = entity;
        go.worldOffset = TileViewUtils.ModelToView(offset);
        if (go.hitCollider) {
            go.hitCollider.enabled = true;
        }
        return go;
    }

    /// <summary>
    /// When atTop is true the prefab is added through RootUI.AddPrefab. Otherwise it is made a
    /// child of the root UI and its panel depth is lowered. Returns null if the prefab fails to
    /// load.
    /// </summary>
    static ActionHighlightOverlay Create(bool atTop) {
        var prefab = ResourceLoader.Instance.Load(Config.UIConfig.highlightArrow, false);
        if (!prefab) {
            return null;
        }
        if (atTop) {
            return RootUI.AddPrefab<ActionHighlightOverlay>(prefab);
        } else {
            var go = NGUITools.AddChild(RootUI.Instance.gameObject, prefab as GameObject);
            UIPanel panel = go.GetComponent<UIPanel>();
            if (panel) panel.depth = -20;	// behind prompts/UI but in front of world
            return go.GetComponent<ActionHighlightOverlay>();
        }
    }
}
