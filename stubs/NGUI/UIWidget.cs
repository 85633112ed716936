// Stand-in for NGUI's UIWidget (UI toolkit): a rectangle that keeps its colour, alpha, size, depth and pivot and follows its anchors; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	/// <summary>Widgets that are enabled, for depth normalisation.</summary>
	public static readonly List<UIWidget> list = new List<UIWidget>();

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;

	[System.NonSerialized] public UIPanel panel;

	public bool autoResizeBoxCollider = false;
	public bool hideIfOffScreen = false;

	protected Vector3[] mCorners = new Vector3[4];

	public Color color
	{
		get { return mColor; }
		set
		{
			if (mColor != value)
			{
				mColor = value;
				Invalidate(true);
			}
		}
	}

	public override float alpha
	{
		get { return mColor.a; }
		set
		{
			if (mColor.a != value)
			{
				mColor.a = value;
				Invalidate(true);
			}
		}
	}

	/// <summary>
	/// frameID is only passed up the parent chain: unlike NGUI, no per-frame cache is kept and an
	/// invisible widget is not given zero alpha.
	/// </summary>
	public override float CalculateFinalAlpha(int frameID)
	{
		UIRect p = parent;
		return p != null ? p.CalculateFinalAlpha(frameID) * mColor.a : mColor.a;
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				// The widget keeps its place on screen: the position moves with the pivot.
				Vector3 before = worldCorners[0];
				mPivot = value;
				Vector3 after = worldCorners[0];
				Transform t = cachedTransform;
				Vector3 pos = t.position;
				float z = t.localPosition.z;
				pos.x += before.x - after.x;
				pos.y += before.y - after.y;
				t.position = pos;
				pos = t.localPosition;
				pos.z = z;
				t.localPosition = pos;
			}
		}
	}

	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(pivot); } }

	public int width
	{
		get { return mWidth; }
		set { SetDimensions(value, mHeight); }
	}

	public int height
	{
		get { return mHeight; }
		set { SetDimensions(mWidth, value); }
	}

	public int depth
	{
		get { return mDepth; }
		// Only the field changes here; NGUI's setter also takes the widget out of its panel and
		// adds it back at the new depth.
		set { mDepth = value; }
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	public bool isVisible { get { return enabled && mColor.a > 0.001f && NGUITools.GetActive(gameObject); } }

	/// <summary>
	/// These base setters, and those of mainTexture and shader below, ignore the value in this
	/// stub, where NGUI's throw NotImplementedException.
	/// </summary>
	public virtual Material material
	{
		get { return null; }
		set { }
	}

	public virtual Texture mainTexture
	{
		get
		{
			Material mat = material;
			return mat != null ? mat.mainTexture : null;
		}
		set { }
	}

	public virtual Shader shader
	{
		get
		{
			Material mat = material;
			return mat != null ? mat.shader : null;
		}
		set { }
	}

	/// <summary>x, y: bottom-left corner; z, w: top-right corner, in the widget's own space.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector3 c = LocalCorner0();
			return new Vector4(c.x, c.y, c.x + mWidth, c.y + mHeight);
		}
	}

	Vector3 LocalCorner0()
	{
		Vector2 offset = pivotOffset;
		return new Vector3(-offset.x * mWidth, -offset.y * mHeight, 0f);
	}

	public override Vector3[] localCorners
	{
		get
		{
			Vector3 c = LocalCorner0();
			float x1 = c.x + mWidth;
			float y1 = c.y + mHeight;
			mCorners[0] = new Vector3(c.x, c.y);
			mCorners[1] = new Vector3(c.x, y1);
			mCorners[2] = new Vector3(x1, y1);
			mCorners[3] = new Vector3(x1, c.y);
			return mCorners;
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3 c = LocalCorner0();
			float x1 = c.x + mWidth;
			float y1 = c.y + mHeight;
			Transform wt = cachedTransform;
			return new Vector3[]
			{
				wt.TransformPoint(c.x, c.y, 0f),
				wt.TransformPoint(c.x, y1, 0f),
				wt.TransformPoint(x1, y1, 0f),
				wt.TransformPoint(x1, c.y, 0f),
			};
		}
	}

	public void SetDimensions(int w, int h)
	{
		if (mWidth != w || mHeight != h)
		{
			mWidth = w;
			mHeight = h;
			MarkAsChanged();
			if (autoResizeBoxCollider) ResizeCollider();
		}
	}

	/// <summary>Places the widget so its bottom-left corner sits at (x, y) in its parent's space, with the given size.</summary>
	public void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		float fx = Mathf.Lerp(x, x + width, po.x);
		float fy = Mathf.Lerp(y, y + height, po.y);
		int finalWidth = Mathf.FloorToInt(width + 0.5f);
		int finalHeight = Mathf.FloorToInt(height + 0.5f);
		if (po.x == 0.5f) finalWidth = ((finalWidth >> 1) << 1);
		if (po.y == 0.5f) finalHeight = ((finalHeight >> 1) << 1);
		Transform t = cachedTransform;
		Vector3 pos = t.localPosition;
		pos.x = Mathf.Floor(fx + 0.5f);
		pos.y = Mathf.Floor(fy + 0.5f);
		if (finalWidth < 2) finalWidth = 2;
		if (finalHeight < 2) finalHeight = 2;
		t.localPosition = pos;
		width = finalWidth;
		height = finalHeight;
	}

	public Bounds CalculateBounds()
	{
		return CalculateBounds(null);
	}

	public Bounds CalculateBounds(Transform relativeParent)
	{
		if (relativeParent == null)
		{
			Vector3[] corners = localCorners;
			var b = new Bounds(corners[0], Vector3.zero);
			for (int j = 1; j < 4; ++j) b.Encapsulate(corners[j]);
			return b;
		}
		else
		{
			Matrix4x4 toLocal = relativeParent.worldToLocalMatrix;
			Vector3[] corners = worldCorners;
			var b = new Bounds(toLocal.MultiplyPoint3x4(corners[0]), Vector3.zero);
			for (int j = 1; j < 4; ++j) b.Encapsulate(toLocal.MultiplyPoint3x4(corners[j]));
			return b;
		}
	}

	/// <summary>Fits a BoxCollider on the same object to the widget's rectangle.</summary>
	public void ResizeCollider()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null) return;
		Vector4 d = drawingDimensions;
		box.center = new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, box.center.z);
		box.size = new Vector3(d.z - d.x, d.w - d.y, box.size.z);
	}

	/// <summary>Nothing is drawn, so there is no geometry to rebuild.</summary>
	public virtual void MarkAsChanged() { }

	/// <summary>
	/// Does nothing here, unlike NGUI, where it marks the widget changed, refreshes its visibility
	/// and alpha and, when asked, those of its children.
	/// </summary>
	public override void Invalidate(bool includeChildren) { }

	/// <summary>Snaps the position to whole pixels.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.z = Mathf.Round(pos.z);
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		cachedTransform.localPosition = pos;
		Vector3 ls = cachedTransform.localScale;
		cachedTransform.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
	}

	/// <summary>Finds the panel this widget belongs to, adding one at the top if there is none.</summary>
	public UIPanel CreatePanel()
	{
		if (panel == null && enabled && NGUITools.GetActive(gameObject))
			panel = UIPanel.Find(cachedTransform, true, cachedGameObject.layer);
		return panel;
	}

	public override void ParentHasChanged()
	{
		base.ParentHasChanged();
		if (panel != null)
		{
			UIPanel p = UIPanel.Find(cachedTransform, false);
			if (p != panel) panel = null;
		}
		CreatePanel();
	}

	protected override void Awake()
	{
		base.Awake();
	}

	protected override void OnInit()
	{
		base.OnInit();
		if (!list.Contains(this)) list.Add(this);
		panel = null;
		CreatePanel();
	}

	protected override void OnDisable()
	{
		list.Remove(this);
		panel = null;
		base.OnDisable();
	}

	protected override void OnStart()
	{
		CreatePanel();
	}

	/// <summary>Moves each anchored side to its target and sets the position and size from the four sides.</summary>
	protected override void OnAnchor()
	{
		Transform trans = cachedTransform;
		Transform parentT = trans.parent;
		Vector3 pos = trans.localPosition;
		Vector2 pvt = pivotOffset;

		float lt = pos.x - pvt.x * mWidth;
		float bt = pos.y - pvt.y * mHeight;
		float rt = lt + mWidth;
		float tt = bt + mHeight;

		Vector3[] sides;
		if (leftAnchor.target)
		{
			Vector3 p = GetAnchorSides(leftAnchor, parentT, out sides);
			lt = (sides != null ? Mathf.Lerp(sides[0].x, sides[2].x, leftAnchor.relative) : p.x) + leftAnchor.absolute;
		}
		if (rightAnchor.target)
		{
			Vector3 p = GetAnchorSides(rightAnchor, parentT, out sides);
			rt = (sides != null ? Mathf.Lerp(sides[0].x, sides[2].x, rightAnchor.relative) : p.x) + rightAnchor.absolute;
		}
		if (bottomAnchor.target)
		{
			Vector3 p = GetAnchorSides(bottomAnchor, parentT, out sides);
			bt = (sides != null ? Mathf.Lerp(sides[0].y, sides[1].y, bottomAnchor.relative) : p.y) + bottomAnchor.absolute;
		}
		if (topAnchor.target)
		{
			Vector3 p = GetAnchorSides(topAnchor, parentT, out sides);
			tt = (sides != null ? Mathf.Lerp(sides[0].y, sides[1].y, topAnchor.relative) : p.y) + topAnchor.absolute;
		}

		// Unlike NGUI, the position is not rounded and no aspect ratio or minimum size applies, so
		// crossed anchors can give a width or height of zero or less.
		Vector3 newPos = new Vector3(Mathf.Lerp(lt, rt, pvt.x), Mathf.Lerp(bt, tt, pvt.y), pos.z);
		int w = Mathf.FloorToInt(rt - lt + 0.5f);
		int h = Mathf.FloorToInt(tt - bt + 0.5f);
		if (trans.localPosition != newPos) trans.localPosition = newPos;
		SetDimensions(w, h);
	}
}
