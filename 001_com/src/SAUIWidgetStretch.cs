using UnityEngine;

/// <summary>
/// This script will stretch the widget to the size of the target gameObject, to be added to widget that need to stretch
/// developer also could change the offset of the stretch
/// </summary>
[RequireComponent(typeof(UIWidget))]
[ExecuteInEditMode]
public class SAUIWidgetStretch : MonoBehaviour {
    public Transform Target;
    public bool Horizental;
    public bool Vertical;
    /// <summary>
    /// Define the Offset of the Stretch area
    /// </summary>
    public Rect Offset;

    /// <summary>
    /// Nothing happens automatically, so anchors change only when UpdateAnchors is called.
    /// </summary>
    void Start() {
        
    }

    public void UpdateAnchors()
    {
        if (Target == null)
        {
            // A missing Target falls back to the parent and is stored, so later calls keep that
            // parent even if the hierarchy changes.
            Target = transform.parent;
        }

        UIWidget widget = GetComponent<UIWidget>();
        if (Horizental)
        {
            widget.leftAnchor.target = Target;
            // Offset fields are reused as edge offsets: x is left, width is right, y is top and
            // height is bottom. They are truncated to int, so 10.7 becomes 10.
            widget.leftAnchor.absolute = (int)Offset.x;
            widget.rightAnchor.target = Target;
            widget.rightAnchor.absolute = (int)Offset.width;
        }
        else
        {
            // Turning an axis off clears only the anchors pointing at Target; anchors to other
            // targets are kept.
            if (widget.leftAnchor.target == Target)
            {
                widget.leftAnchor.target = null;
            }
            if (widget.rightAnchor.target == Target)
            {
                widget.rightAnchor.target = null;
            }
        }

        if (Vertical)
        {
            widget.topAnchor.target = Target;
            widget.topAnchor.absolute = (int)Offset.y;
            widget.bottomAnchor.target = Target;
            widget.bottomAnchor.absolute = (int)Offset.height;
        }
        else
        {
            if (widget.topAnchor.target == Target)
            {
                widget.topAnchor.target = null;
            }
            if (widget.bottomAnchor.target == Target)
            {
                widget.bottomAnchor.target = null;
            }
        }
        // Applies the new anchors straight away instead of waiting for the widget's own update.
        widget.UpdateAnchors();
    }
}
