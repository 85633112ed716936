/*
 * Positions a popup panel next to a tracked transform and draws it above that transform's panel.
 * It nudges the popup up when its bound widget would hang below the screen bottom, and closes it
 * when a full-size invisible background widget is clicked.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class BaseContextMenuOverlay : MonoBehaviour
{
    protected Transform trackingTransform;
    protected Vector3 trackingOffset;

    protected UIWidget  backgroundCollider;
    public    UIWidget BoundWidget;

    protected virtual void Start()
    {
        AddBackgroundCollider();
    }

    protected virtual void AddBackgroundCollider()
    {
        if (backgroundCollider)
            return;

        // Child widget at depth -1000, anchored to this object with zero offsets, so its box
        // collider covers the overlay and catches clicks outside the menu content.
        var go = NGUITools.AddChild(gameObject);
        backgroundCollider = go.AddComponent<UIWidget>();
        backgroundCollider.depth = -1000;
        go.AddComponent<BoxCollider>();
        go.AddComponent<ButtonSymbolMessage>().OnClickAction = CloseFromBackground;
        backgroundCollider.autoResizeBoxCollider = true;

        backgroundCollider.SetAnchor(gameObject, 0, 0, 0, 0);
    }

    public void Track(Transform t, Vector3 offset)
    {
        trackingTransform = t;
        trackingOffset = offset;

        var panel = UIPanel.Find(t);
        if (panel)
        {
            var p = GetComponent<UIPanel>();
            // The depth is raised only when needed, so the overlay is drawn above the tracked
            // object's panel.
            if(p.depth <= panel.depth)
                p.depth = panel.depth + 1;
        }
    }

    private Vector3 lastPos;
    
    protected virtual void LateUpdate()
    {
        if (trackingTransform)
        {
            var pos = trackingTransform.position;
            // Repositions only when the tracked world position has moved; the offset is then added
            // in local space.
            if (lastPos != pos)
            {
                lastPos = pos;
                transform.position = trackingTransform.position;
                transform.localPosition += trackingOffset;

                FitWithinScreen();
            }
        }
    }

    protected virtual void FitWithinScreen()
    {
        if (BoundWidget)
        {
            var bounds = NGUIMath.CalculateRelativeWidgetBounds(BoundWidget.transform);
            float min_y = -RootUI.Instance.Height * 0.5f;
            // Bottom edge of the bound content; e.g. height 768 gives min_y -384, and y -300 with
            // 150-tall bounds gives -450, so the overlay shifts up by 66.
            float max_y = transform.localPosition.y - bounds.size.y;
            if (max_y < min_y)
            {
                var p = new Vector3(0, min_y - max_y);
                transform.localPosition += p;
                OnFitWithinScreenOffset(p);
            }
        }
    }

    protected virtual void OnFitWithinScreenOffset(Vector3 offset)
    {
    }

    protected virtual void CloseFromBackground()
    {
        Close();
    }

    public virtual void Close()
    {
        if(this)
            Destroy(gameObject);
    }
}
