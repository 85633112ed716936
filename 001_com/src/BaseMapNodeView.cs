/*
 * Base for clickable map nodes. Start spawns an overlay from the prefab onto the current map and
 * binds it back to this view. Clicks arrive either directly or through the overlay and end in
 * OnClicked, which makes this node the map's selection and raises Clicked.
 */
using System;
using UnityEngine;

public abstract class BaseMapNodeView : MonoBehaviour
{
	[SerializeField]
	protected MapNodeOverlayUI overlayUiprefab;

	[SerializeField]
	protected float clickableZoomThreshold;

	protected MapNodeOverlayUI overlayUi;

	public Action<BaseMapNodeView> Clicked;

	protected virtual void Start()
	{
		if (overlayUiprefab && !overlayUi)
		{
			CreateOverlayUi(overlayUiprefab);
		}
	}

	protected MapNodeOverlayUI CreateOverlayUi(MapNodeOverlayUI prefab)
	{
		MapNodeOverlayUI mapNodeOverlayUI = null;
		if (prefab && MapView.CurrentMap)
		{
			mapNodeOverlayUI = MapView.CurrentMap.AddOverlayUiPrefab<MapNodeOverlayUI>(prefab);
			if (mapNodeOverlayUI != null)
			{
				mapNodeOverlayUI.SetView(this);
			}
		}
		// Stored even when null, so a failed creation clears any earlier overlay reference.
		overlayUi = mapNodeOverlayUI;
		return mapNodeOverlayUI;
	}

	private bool IsClickable()
	{
		// A threshold of zero turns the zoom check off; otherwise the node is clickable only when
		// the main camera's field of view is at or below the threshold.
		return clickableZoomThreshold == 0f || Camera.main.fieldOfView <= clickableZoomThreshold;
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!RootUI.IsTouchBlockedByUI(false) && (MapView.CurrentMap == null || !MapView.CurrentMap.Camera.IsDraggingOrZooming) && IsClickable())
		{
			OnClicked();
		}
	}

	public virtual void OnOverlayClicked()
	{
		OnClicked();
	}

	protected virtual void OnClicked()
	{
		if (MapView.CurrentMap)
		{
			MapView.CurrentMap.Selection = this;
		}
		if (this.Clicked != null)
		{
			this.Clicked(this);
		}
	}

	public virtual void GainedFocus()
	{
	}

	public virtual void LostFocus()
	{
	}
}
