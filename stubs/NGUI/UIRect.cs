// Stand-in for NGUI's UIRect (UI toolkit): the anchored rectangle under widgets and panels; it keeps its anchors and alpha, nothing is drawn.
using UnityEngine;

/// <summary>
/// Keeps four anchor points and caches its transform, parent and root. OnEnable resets each
/// anchor's rect. Start runs OnInit and OnStart, then anchors once unless updateAnchors is
/// OnUpdate; in that case Update anchors every frame. Subclasses place themselves through OnAnchor.
/// </summary>
public abstract class UIRect : MonoBehaviour
{
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative = 0f;
		public int absolute = 0;

		[System.NonSerialized] public UIRect rect;
		[System.NonSerialized] public Camera targetCam;

		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }

		public void Set(float relative, float absolute)
		{
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}

		public void Set(Transform target, float relative, float absolute)
		{
			this.target = target;
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}
	}

	public enum AnchorUpdate
	{
		OnEnable,
		OnUpdate,
		OnStart,
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint(1f);

	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	protected GameObject mGo;
	protected Transform mTrans;
	protected UIRoot mRoot;
	protected UIRect mParent;
	protected bool mStarted = false;

	public GameObject cachedGameObject { get { if (mGo == null) mGo = gameObject; return mGo; } }
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

	public abstract float alpha { get; set; }

	/// <summary>Alpha times the alpha of every rect above it.</summary>
	public abstract float CalculateFinalAlpha(int frameID);

	public float finalAlpha { get { return CalculateFinalAlpha(0); } }

	public abstract Vector3[] localCorners { get; }
	public abstract Vector3[] worldCorners { get; }

	public bool isAnchored
	{
		get { return leftAnchor.target || rightAnchor.target || topAnchor.target || bottomAnchor.target; }
	}

	public bool isFullyAnchored
	{
		get { return leftAnchor.target && rightAnchor.target && topAnchor.target && bottomAnchor.target; }
	}

	public UIRect parent
	{
		get
		{
			Transform t = cachedTransform.parent;
			mParent = t != null ? NGUITools.FindInParents<UIRect>(t) : null;
			return mParent;
		}
	}

	public UIRoot root
	{
		get
		{
			if (mRoot == null) mRoot = NGUITools.FindInParents<UIRoot>(cachedTransform);
			return mRoot;
		}
	}

	public virtual void Invalidate(bool includeChildren) { }

	public virtual void ParentHasChanged()
	{
		mParent = null;
		mRoot = null;
	}

	/// <summary>Moves the sides to their anchor targets (their target's rectangle, or its position).</summary>
	public void UpdateAnchors()
	{
		if (isAnchored) OnAnchor();
	}

	protected abstract void OnAnchor();

	public void SetAnchor(Transform t)
	{
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		ResetAnchors();
		UpdateAnchors();
	}

	public void SetAnchor(GameObject go)
	{
		SetAnchor(go != null ? go.transform : null);
	}

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor.Set(t, 0f, left);
		rightAnchor.Set(t, 1f, right);
		bottomAnchor.Set(t, 0f, bottom);
		topAnchor.Set(t, 1f, top);
		ResetAnchors();
		UpdateAnchors();
	}

	public void ResetAnchors()
	{
		leftAnchor.rect = leftAnchor.target ? leftAnchor.target.GetComponent<UIRect>() : null;
		rightAnchor.rect = rightAnchor.target ? rightAnchor.target.GetComponent<UIRect>() : null;
		bottomAnchor.rect = bottomAnchor.target ? bottomAnchor.target.GetComponent<UIRect>() : null;
		topAnchor.rect = topAnchor.target ? topAnchor.target.GetComponent<UIRect>() : null;
	}

	/// <summary>The position of an anchor's side in this rect's parent space.</summary>
	protected Vector3 GetAnchorSides(AnchorPoint ap, Transform parentSpace, out Vector3[] sides)
	{
		sides = null;
		UIRect r = ap.target.GetComponent<UIRect>();
		if (r != null)
		{
			Vector3[] wc = r.worldCorners;
			sides = new Vector3[4];
			for (int i = 0; i < 4; ++i)
				sides[i] = parentSpace != null ? parentSpace.InverseTransformPoint(wc[i]) : wc[i];
		}
		Vector3 pos = ap.target.position;
		return parentSpace != null ? parentSpace.InverseTransformPoint(pos) : pos;
	}

	protected virtual void Awake()
	{
		mStarted = false;
		mGo = gameObject;
		mTrans = transform;
	}

	protected virtual void OnEnable()
	{
		ResetAnchors();
		if (mStarted && updateAnchors == AnchorUpdate.OnEnable) UpdateAnchors();
		OnInit();
	}

	protected virtual void OnInit() { }

	protected virtual void OnDisable() { }

	protected void Start()
	{
		mStarted = true;
		OnInit();
		OnStart();
		if (updateAnchors != AnchorUpdate.OnUpdate) UpdateAnchors();
	}

	public void Update()
	{
		if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors();
		OnUpdate();
	}

	protected abstract void OnStart();

	protected virtual void OnUpdate() { }
}
