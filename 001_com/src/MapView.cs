using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the map scenes (world, campaign, alliance and war maps). While it exists it is
/// CurrentMap; on Awake it adds its HUD to the UI root, and it spawns node views at positions
/// and keeps the selected one.
/// </summary>
public class MapView : BaseSceneView
{
	public static MapView CurrentMap { get; private set; }

	/// <summary>
	/// HUD prefab for this map; when unset, subclasses fall back to the one named in config.
	/// </summary>
	public GameObject MapUIPrefab;

	/// <summary>
	/// Node prefab used when CreateNodeView is given none.
	/// </summary>
	[SerializeField]
	protected BaseMapNodeView defaultNodePrefab;

	/// <summary>
	/// Its children, in order, are the spawn points of the nodes.
	/// </summary>
	[SerializeField]
	protected Transform spawnPositions;

	private BaseMapNodeView selection;

	/// <summary>
	/// Raised with the new selection (null when cleared) each time it changes.
	/// </summary>
	public event System.Action<BaseMapNodeView> SelectionChanged;

	/// <summary>
	/// True while the camera is being dragged or zoomed, so a tap that ends a pan opens nothing.
	/// </summary>
	protected bool isPanning
	{
		get { return Camera != null && Camera.IsDraggingOrZooming; }
	}

	public BaseMapNodeView Selection
	{
		get { return selection; }
		set { SetSelection(value); }
	}

	protected virtual void Awake()
	{
		CurrentMap = this;

		Object hudPrefab = GetHUDPrefab();
		if (hudPrefab)
		{
			HudUi = RootUI.AddPrefab<BaseHudUi>(hudPrefab);
		}
	}

	protected virtual void Start()
	{
	}

	protected override void OnDestroy()
	{
		if (CurrentMap == this)
		{
			CurrentMap = null;
		}
		base.OnDestroy();
	}

	/// <summary>
	/// Runs on the map prefab before it is instantiated, so a map can load what it needs first.
	/// </summary>
	public virtual IEnumerator OnBeforeMapViewLoaded()
	{
		yield break;
	}

	protected virtual Object GetHUDPrefab()
	{
		return MapUIPrefab;
	}

	protected virtual BaseMapNodeView GetDefaultNodePrefab<T>() where T : BaseMapNodeView
	{
		return defaultNodePrefab;
	}

	/// <summary>
	/// The old selection loses focus before the new one gains it; null clears the selection.
	/// </summary>
	public virtual void SetSelection(BaseMapNodeView value)
	{
		if (selection == value)
		{
			return;
		}
		if (selection)
		{
			selection.LostFocus();
		}
		selection = value;
		if (selection)
		{
			selection.GainedFocus();
		}
		if (SelectionChanged != null)
		{
			SelectionChanged(selection);
		}
	}

	/// <summary>
	/// A tap on the map itself (not a drag, a zoom or a touch on the UI) clears the selection.
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		if (!Camera.IsDraggingOrZooming && !RootUI.IsTouchBlockedByUI(false))
		{
			SetSelection(null);
		}
	}

	/// <summary>
	/// Adds a node view under the map at the given scene position, from prefab or else the
	/// default node prefab; null when there is neither.
	/// </summary>
	protected T CreateNodeView<T>(Vector3 position, T prefab = null) where T : BaseMapNodeView
	{
		BaseMapNodeView source = prefab != null ? prefab : GetDefaultNodePrefab<T>();
		if (source == null)
		{
			Logger.WarnCh("map", "No node prefab for " + typeof(T).Name);
			return null;
		}
		GameObject go = NGUITools.AddChild(gameObject, source.gameObject);
		go.transform.position = position;
		return go.GetComponent<T>();
	}

	/// <summary>
	/// Scene positions for count nodes from the spawn points. Unsmoothed, the first count spawn
	/// points; smoothed, count points spread at equal distances along the path through all of
	/// them (first and last on its ends).
	/// </summary>
	protected List<Vector3> GetSpawnPositions(int count, bool smooth)
	{
		List<Vector3> points = new List<Vector3>();
		if (spawnPositions != null)
		{
			for (int i = 0; i < spawnPositions.childCount; i++)
			{
				points.Add(spawnPositions.GetChild(i).position);
			}
		}

		if (!smooth || points.Count < 2 || count < 2)
		{
			return points.GetRange(0, Mathf.Min(count, points.Count));
		}

		float length = 0f;
		for (int i = 1; i < points.Count; i++)
		{
			length += Vector3.Distance(points[i - 1], points[i]);
		}

		List<Vector3> result = new List<Vector3>(count);
		int segment = 1;
		float segmentStart = 0f;
		for (int n = 0; n < count; n++)
		{
			float target = length * n / (count - 1);
			// Moves to the segment that holds the target distance.
			while (segment < points.Count - 1 && segmentStart + Vector3.Distance(points[segment - 1], points[segment]) < target)
			{
				segmentStart += Vector3.Distance(points[segment - 1], points[segment]);
				segment++;
			}
			float segmentLength = Vector3.Distance(points[segment - 1], points[segment]);
			float t = segmentLength > 0f ? Mathf.Clamp01((target - segmentStart) / segmentLength) : 0f;
			result.Add(Vector3.Lerp(points[segment - 1], points[segment], t));
		}
		return result;
	}
}
