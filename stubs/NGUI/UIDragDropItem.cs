// Stand-in for NGUI's UIDragDropItem (UI toolkit): an object that follows drag messages and is released over a surface; subclasses hook the start, move and release.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	public enum Restriction
	{
		None,
		Horizontal,
		Vertical,
		PressAndHold,
	}

	public Restriction restriction = Restriction.None;
	public bool cloneOnDrag = false;
	public float pressAndHoldDelay = 1f;
	public bool interactable = true;

	protected Transform mTrans;
	protected Transform mParent;
	protected bool mDragging = false;

	protected virtual void Start()
	{
		mTrans = transform;
	}

	void OnDragStart()
	{
		if (!interactable || !enabled) return;
		StartDragging();
	}

	public virtual void StartDragging()
	{
		if (mDragging) return;
		if (mTrans == null) mTrans = transform;
		mDragging = true;
		OnDragDropStart();
	}

	void OnDrag(Vector2 delta)
	{
		if (!interactable || !mDragging || !enabled) return;
		OnDragDropMove(delta);
	}

	void OnDragEnd()
	{
		if (!interactable || !enabled || !mDragging) return;
		StopDragging(UICamera.hoveredObject);
	}

	public void StopDragging(GameObject go)
	{
		if (!mDragging) return;
		mDragging = false;
		OnDragDropRelease(go);
	}

	protected virtual void OnDragDropStart()
	{
		mParent = mTrans.parent;
	}

	/// <summary>Moves the item by the drag, within its restriction.</summary>
	protected virtual void OnDragDropMove(Vector2 delta)
	{
		if (restriction == Restriction.Horizontal) delta.y = 0f;
		else if (restriction == Restriction.Vertical) delta.x = 0f;
		mTrans.localPosition += (Vector3)delta;
	}

	protected virtual void OnDragDropRelease(GameObject surface)
	{
		OnDragDropEnd();
	}

	protected virtual void OnDragDropEnd() { }
}
