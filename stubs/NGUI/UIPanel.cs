// Stand-in for NGUI's UIPanel (UI toolkit): a rect that groups widgets and keeps its depth, alpha and clipping region; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	/// <summary>Panels that are enabled.</summary>
	public static List<UIPanel> list = new List<UIPanel>();

	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
	}

	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;

	/// <summary>Widgets under a panel marked static are not moved by it.</summary>
	public bool widgetsAreStatic = false;

	/// <summary>Keeps the panel's content on screen.</summary>
	public bool alwaysOnScreen = false;

	public bool softBorderPadding = true;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
	[SerializeField] int mDepth = 0;
	[SerializeField] int mSortingOrder = 0;
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public override float CalculateFinalAlpha(int frameID)
	{
		UIRect pt = parent;
		return pt != null ? pt.CalculateFinalAlpha(frameID) * mAlpha : mAlpha;
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public int sortingOrder
	{
		get { return mSortingOrder; }
		set { mSortingOrder = value; }
	}

	public UIDrawCall.Clipping clipping
	{
		get { return mClipping; }
		set { mClipping = value; }
	}

	public bool hasClipping
	{
		get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; }
	}

	/// <summary>x, y: centre; z, w: size of the clipping rectangle, before the clip offset.</summary>
	public Vector4 baseClipRegion
	{
		get { return mClipRange; }
		set
		{
			if (Mathf.Abs(mClipRange.x - value.x) > 0.001f ||
				Mathf.Abs(mClipRange.y - value.y) > 0.001f ||
				Mathf.Abs(mClipRange.z - value.z) > 0.001f ||
				Mathf.Abs(mClipRange.w - value.w) > 0.001f)
			{
				mClipRange = value;
			}
		}
	}

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set { mClipOffset = value; }
	}

	public Vector2 clipSoftness
	{
		get { return mClipSoftness; }
		set { mClipSoftness = value; }
	}

	/// <summary>The clipping rectangle with the offset applied; without clipping, the screen-sized view.</summary>
	public Vector4 finalClipRegion
	{
		get
		{
			Vector2 size = GetViewSize();
			if (mClipping != UIDrawCall.Clipping.None)
				return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, size.x, size.y);
			return new Vector4(0f, 0f, size.x, size.y);
		}
	}

	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }

	/// <summary>The clipped size, or the screen's size in UI pixels when the panel does not clip.</summary>
	public Vector2 GetViewSize()
	{
		if (mClipping != UIDrawCall.Clipping.None)
			return new Vector2(mClipRange.z, mClipRange.w);
		Vector2 size = new Vector2(Screen.width, Screen.height);
		UIRoot rt = root;
		if (rt != null) size *= rt.pixelSizeAdjustment;
		return size;
	}

	public override Vector3[] localCorners
	{
		get
		{
			Vector4 cr = finalClipRegion;
			float x0 = cr.x - 0.5f * cr.z;
			float y0 = cr.y - 0.5f * cr.w;
			float x1 = x0 + cr.z;
			float y1 = y0 + cr.w;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			Transform wt = cachedTransform;
			for (int i = 0; i < 4; ++i) c[i] = wt.TransformPoint(c[i]);
			return c;
		}
	}

	/// <summary>The offset that moves the rectangle min..max back inside the clipping region.</summary>
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector4 cr = finalClipRegion;
		float offsetX = cr.z * 0.5f;
		float offsetY = cr.w * 0.5f;
		Vector2 minRect = new Vector2(min.x, min.y);
		Vector2 maxRect = new Vector2(max.x, max.y);
		Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY);
		Vector2 maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
		if (softBorderPadding && mClipping == UIDrawCall.Clipping.SoftClip)
		{
			minArea.x += mClipSoftness.x;
			minArea.y += mClipSoftness.y;
			maxArea.x -= mClipSoftness.x;
			maxArea.y -= mClipSoftness.y;
		}
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x;
		float contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x;
		float areaY = maxArea.y - minArea.y;
		if (contentX > areaX)
		{
			float diff = contentX - areaX;
			minArea.x -= diff;
			maxArea.x += diff;
		}
		if (contentY > areaY)
		{
			float diff = contentY - areaY;
			minArea.y -= diff;
			maxArea.y += diff;
		}
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}

	/// <summary>Nothing is drawn, so there is nothing to rebuild.</summary>
	public override void Invalidate(bool includeChildren) { }

	public void Refresh() { }

	public static UIPanel Find(Transform trans)
	{
		return Find(trans, false, -1);
	}

	public static UIPanel Find(Transform trans, bool createIfMissing)
	{
		return Find(trans, createIfMissing, -1);
	}

	/// <summary>The nearest panel at or above trans; when there is none and createIfMissing is set, a panel is added to the topmost object.</summary>
	public static UIPanel Find(Transform trans, bool createIfMissing, int layer)
	{
		UIPanel panel = null;
		Transform top = trans;
		while (panel == null && trans != null)
		{
			panel = trans.GetComponent<UIPanel>();
			if (panel != null) return panel;
			top = trans;
			trans = trans.parent;
		}
		if (createIfMissing && top != null)
			panel = top.gameObject.AddComponent<UIPanel>();
		return panel;
	}

	protected override void OnInit()
	{
		base.OnInit();
		if (!list.Contains(this)) list.Add(this);
	}

	protected override void OnDisable()
	{
		list.Remove(this);
		base.OnDisable();
	}

	protected override void OnStart() { }

	/// <summary>A clipping panel's region follows its anchors: the region is set from the four anchored sides.</summary>
	protected override void OnAnchor()
	{
		if (mClipping == UIDrawCall.Clipping.None) return;
		Transform trans = cachedTransform;
		Transform parentT = trans.parent;
		Vector2 size = GetViewSize();
		Vector2 offset = trans.localPosition;

		float lt = mClipRange.x + mClipOffset.x - 0.5f * size.x + offset.x;
		float rt = lt + size.x;
		float bt = mClipRange.y + mClipOffset.y - 0.5f * size.y + offset.y;
		float tt = bt + size.y;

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

		baseClipRegion = new Vector4(
			Mathf.Lerp(lt, rt, 0.5f) - offset.x - mClipOffset.x,
			Mathf.Lerp(bt, tt, 0.5f) - offset.y - mClipOffset.y,
			rt - lt,
			tt - bt);
	}
}
