/*
 * Keeps a UI object over a TileEntity's view position plus Offset, refreshing on Track and on
 * every LateUpdate, and destroys it once the entity is removed. Its scale shrinks as the camera's
 * field of view widens. A static helper floats a transform upward and fades its UIWidget.
 */
using Holoville.HOTween;
using UnityEngine;

// puts a UIWidget above a world entity
public class WorldTrackingUI : MonoBehaviour
{
    public TileEntity TrackingEntity { get; private set; }

    public Vector3 Offset;
    
    public virtual void Track(TileEntity entity)
    {
        TrackingEntity = entity;
        UpdateTrack();
    }

    protected virtual void LateUpdate()
    {
        UpdateTrack();
    }

    protected void UpdateTrack()
    {
        if (TrackingEntity != null)
        {
            if (TrackingEntity.IsRemoved)
            {
                Destroy(gameObject);
            }
            else if (WorldView.Current)
            {
                transform.position = TileViewUtils.UIPositionFromWorldView(TrackingEntity.ViewPosition + Offset, transform);
                // A field of view of 40 gives scale 0.25, and the 0.01 floor keeps the division
                // finite.
                transform.localScale = Vector3.one * 10f / Mathf.Max(0.01f, WorldView.Current.Camera.FieldOfView);
            }
        }
    }
    
    public static void DoFloatUpAnimation(Transform target, float distanceY = 80, float time = 2)
    {
        HOTween.To(target, time, "localPosition", new Vector3(0, distanceY, 0), true, EaseType.EaseOutQuart, 0f);
        // fade it out after some time
        var widget = target.GetComponent<UIWidget>();
        if (widget)
        {
            // The fade starts after 30% of the time and lasts the remaining 70%, so it ends
            // together with the rise.
            HOTween.To(widget, time * 0.7f, "alpha", 0f, false, EaseType.EaseInQuad, time * 0.3f);
        }
    }
}
