// Stand-in for NGUI's UICamera (UI toolkit): the UI event camera; it keeps the last touch and hit, and a ray cast finds the nearest collider under a screen point.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	public static List<UICamera> list = new List<UICamera>();

	/// <summary>One touch or the mouse: what it is over and how far it moved.</summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 lastPos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public Camera pressedCam;
		public GameObject last;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float pressTime = 0f;
		public float clickTime = 0f;
		public bool touchBegan = true;
		public bool pressStarted = false;
		public bool dragStarted = false;
	}

	public LayerMask eventReceiverMask = -1;
	public float rangeDistance = -1f;

	public static Vector3 lastTouchPosition = Vector2.zero;
	public static Vector3 lastWorldPosition = Vector3.zero;
	public static RaycastHit lastHit;
	public static UICamera current = null;
	public static Camera currentCamera = null;
	public static MouseOrTouch currentTouch = null;
	public static GameObject hoveredObject;

	Camera mCam;

	public Camera cachedCamera
	{
		get
		{
			if (mCam == null) mCam = GetComponent<Camera>();
			return mCam;
		}
	}

	/// <summary>The camera of the first UI event camera, or null when there is none.</summary>
	public static Camera mainCamera
	{
		get
		{
			UICamera mouse = eventHandler;
			return (mouse != null) ? mouse.cachedCamera : null;
		}
	}

	public static UICamera eventHandler
	{
		get
		{
			for (int i = 0; i < list.Count; ++i)
			{
				UICamera cam = list[i];
				if (cam == null || !cam.enabled || !NGUITools.GetActive(cam.gameObject)) continue;
				return cam;
			}
			return null;
		}
	}

	/// <summary>Casts a ray from each event camera through the screen point; the first hit sets lastHit, lastWorldPosition and hoveredObject.</summary>
	public static bool Raycast(Vector3 inPos)
	{
		for (int i = 0; i < list.Count; ++i)
		{
			UICamera cam = list[i];
			if (cam == null || !cam.enabled || !NGUITools.GetActive(cam.gameObject)) continue;
			currentCamera = cam.cachedCamera;
			if (currentCamera == null) continue;
			Ray ray = currentCamera.ScreenPointToRay(inPos);
			float dist = (cam.rangeDistance > 0f) ? cam.rangeDistance : currentCamera.farClipPlane - currentCamera.nearClipPlane;
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, dist))
			{
				lastHit = hit;
				lastWorldPosition = hit.point;
				hoveredObject = hit.collider.gameObject;
				return true;
			}
		}
		hoveredObject = null;
		return false;
	}

	protected virtual void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	protected virtual void OnDisable()
	{
		list.Remove(this);
	}
}
