/*
 * Base for UI that follows a map node's transform. SetView starts tracking, stores the node and
 * calls the subclass's Populate. Clicks on the collider are forwarded to the node unless other UI
 * blocks the touch.
 */
using System;
using UnityEngine;

public abstract class MapNodeOverlayUI : TransformTrackingUI
{
	[SerializeField]
	protected UILabel nameLabel;

	[SerializeField]
	protected UILabel subtitleLabel;

	[SerializeField]
	protected Collider clickCollider;

	protected BaseMapNodeView NodeView;

	protected virtual void Awake()
	{
		if (clickCollider != null)
		{
			UIUtils.MakeUIPassthrough(clickCollider);
			UIEventListener.Get(clickCollider.gameObject).onClick = delegate
			{
				if (!RootUI.IsTouchBlockedByUI(true))
				{
					OnColliderClicked();
				}
			};
		}
	}

	protected virtual void OnColliderClicked()
	{
		if (NodeView)
		{
			NodeView.OnOverlayClicked();
		}
	}

	protected virtual void Update()
	{
		if (!NodeView)
		{
			// Removes the overlay once its node has been destroyed.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void SetView(BaseMapNodeView view)
	{
		Track(view.transform);
		NodeView = view;
		Populate();
	}

	public void Repopulate()
	{
		Populate();
	}

	protected abstract void Populate();
}
