using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Conversions between the tile model and the scene. The model plane is x/y with height in z; the
/// scene's ground is the horizontal plane y = 0, so model (x, y, z) is shown at (x, z, y).
/// </summary>
public static class TileViewUtils
{
	private static readonly Plane GroundPlane = new Plane(Vector3.up, 0f);

	public static Vector3 ModelToView(Vector3 model)
	{
		return new Vector3(model.x, model.z, model.y);
	}

	/// <summary>
	/// The model point on the ground under a screen position (pixels), or zero when the camera
	/// looks away from the ground.
	/// </summary>
	public static Vector3 GetGroundPointFromScreen(Camera camera, Vector3 screenPosition)
	{
		Ray ray = camera.ScreenPointToRay(screenPosition);
		float distance;
		if (!GroundPlane.Raycast(ray, out distance))
		{
			return Vector3.zero;
		}
		Vector3 hit = ray.GetPoint(distance);
		return new Vector3(hit.x, hit.z, 0f);
	}

	public static Vector3 GetGroundPointFromScreenCenter(Camera camera)
	{
		return GetGroundPointFromScreen(camera, new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f));
	}

	/// <summary>
	/// Where a scene point seen by the world view's camera appears in the UI, as a world position
	/// for uiTransform (which keeps its depth plane).
	/// </summary>
	public static Vector3 UIPositionFromWorldView(Vector3 viewPosition, Transform uiTransform)
	{
		Camera worldCamera = WorldView.Current && WorldView.Current.Camera ? WorldView.Current.Camera.theCamera : Camera.main;
		return UIPositionFromView(worldCamera, viewPosition, uiTransform);
	}

	public static Vector3 UIPositionFromView(Camera worldCamera, Vector3 viewPosition, Transform uiTransform)
	{
		Camera uiCamera = UICamera.mainCamera;
		if (worldCamera == null || uiCamera == null)
		{
			return uiTransform.position;
		}
		Vector3 position = uiCamera.ViewportToWorldPoint(worldCamera.WorldToViewportPoint(viewPosition));
		Transform parent = uiTransform.parent;
		if (parent == null)
		{
			position.z = uiTransform.position.z;
			return position;
		}
		Vector3 local = parent.InverseTransformPoint(position);
		local.z = uiTransform.localPosition.z;
		return parent.TransformPoint(local);
	}

	/// <summary>
	/// Grows target to scale times its size and back within duration. A bounce still running is
	/// rewound first, so repeated bounces never grow the object.
	/// </summary>
	public static Sequence DoBounceAnimation(Transform target, Sequence running, float scale = 1.2f, float duration = 0.3f)
	{
		if (running != null)
		{
			running.Rewind();
			running.Kill();
		}
		Vector3 baseScale = target.localScale;
		Sequence sequence = new Sequence();
		sequence.Append(HOTween.To(target, duration * 0.5f, new TweenParms().Prop("localScale", baseScale * scale).Ease(EaseType.EaseOutQuad)));
		sequence.Append(HOTween.To(target, duration * 0.5f, new TweenParms().Prop("localScale", baseScale).Ease(EaseType.EaseInQuad)));
		sequence.Play();
		return sequence;
	}
}
