/*
 * Each LateUpdate places this UI over a tracked world transform plus Offset using the main camera.
 * It destroys itself once a tracked transform disappears.
 */
using UnityEngine;

public class TransformTrackingUI : MonoBehaviour
{
	private bool isTracking;
	
	public Transform TrackingTransform
	{
		get;
		private set;
	}

    public Vector3 Offset;
    public float zoomScaleFactor = 0;

	public virtual void Track(Transform view)
	{
        TrackingTransform = view;

		isTracking = true;
	}
	
	protected virtual void LateUpdate()
	{
		if (TrackingTransform != null)
		{
			Camera cam = Camera.main;
			
			if (!cam)
			{
				return;
			}

			transform.position = TileViewUtils.UIPositionFromView(cam, TrackingTransform.position + Offset, transform);

			if (zoomScaleFactor != 0)
			{
				// Scale is inversely proportional to field of view: a factor of 60 at 30 degrees
				// gives a scale of 2.
				transform.localScale = (Vector3.one * zoomScaleFactor / cam.fieldOfView);
			}
			
		}
		else if (isTracking)
		{
			GameObject.Destroy(gameObject);
		}
	}
}
