/*
 * Base class for HUD screens that fade and slide in and out. SetVisible either sets
 * VisiblityAnimation at once or tweens it over HudVisibleAnimationTime, and the property setter
 * applies each value to the panel alpha and to the offsets of the listed screen anchors. A value
 * of 1 is fully shown with the anchors at their normal positions; 0 is transparent with the
 * anchors pushed 25 units outward by GetAnchorOffset.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Collections.Generic;

public abstract class BaseHudUi : MonoBehaviour
{
	public const float HudVisibleAnimationTime = 1.5f;

	[SerializeField]
	protected List<UIAnchor> screenAnchors;

	private Tweener tween;
	private UIPanel panel;
	public bool CanExit = true;

	/// <summary>
	/// Starts at 1, so a HUD begins fully visible and SetVisible(true) returns at once.
	/// </summary>
	private float _visibiltyAni = 1;

	public virtual void Close()
	{
		Destroy(gameObject);
	}

	public virtual void SetVisible(bool visible, bool animated = false)
	{
		// Any running tween is stopped first so that two tweens never drive the property at the
		// same time.
		if(tween != null)
		{
			tween.Kill();
			tween = null;
		}

		float target = visible ? 1.0f : 0.0f;
		// Returns early only when already at the target; a half-finished fade restarts from its
		// current value.
		if(target == VisiblityAnimation)
		{
			return;
		}

		if (animated)
		{
			TweenParms parms = new TweenParms();
			// The tween sets the property by name, so renaming VisiblityAnimation breaks animated
			// visibility.
			parms.Prop("VisiblityAnimation", target);
			parms.Ease(visible ? EaseType.EaseOutCubic : EaseType.EaseInOutSine);
			tween = HOTween.To(this, HudVisibleAnimationTime, parms);
		}
		else
		{
			VisiblityAnimation = target;
		}
	}

	public float VisiblityAnimation
	{
		get
		{
			return _visibiltyAni;
		}
		set
		{
			_visibiltyAni = value;

			// The panel is looked up lazily; the root UI panel is rejected so the whole UI is not
			// faded, and in that case the lookup repeats on every set.
			if(panel == null)
			{
				panel = UIPanel.Find(transform, false);
				if(panel && panel.gameObject == RootUI.Instance.gameObject)
				{
					panel = null;
				}
			}

			if (panel)
			{
				panel.alpha = Mathf.Min(1f, value);
			}

			if (screenAnchors != null)
			{
				foreach (UIAnchor a in screenAnchors)
				{
					if (a)
					{
						// Lerps from the outward offset at 0 to no offset at 1; e.g. a BottomLeft
						// anchor at 0.5 sits at (-12.5, -12.5).
						a.pixelOffset = Vector2.Lerp(GetAnchorOffset(a.side, 25.0f), Vector2.zero, value);
						a.enabled = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// The vertical and horizontal parts come from separate switches so that corner sides get both;
	/// e.g. TopRight with 25 gives (25, 25), Left gives (-25, 0), and unlisted sides give zero.
	/// </summary>
	protected Vector2 GetAnchorOffset(UIAnchorBase.Side anchor, float amount = 25.0f)
	{
		Vector2 offset = Vector2.zero;
		switch (anchor)
		{
		case UIAnchorBase.Side.Bottom:
			offset.y = -amount;
			break;
		case UIAnchorBase.Side.BottomLeft:
		case UIAnchorBase.Side.BottomRight:
			offset.y = -amount * 1.0f;
			break;
		case UIAnchorBase.Side.Top:
			offset.y = amount;
			break;
		case UIAnchorBase.Side.TopLeft:
		case UIAnchorBase.Side.TopRight:
			offset.y = amount * 1.0f;
			break;
		default:
			break;
		}

		switch (anchor)
		{
		case UIAnchorBase.Side.TopLeft:
		case UIAnchorBase.Side.BottomLeft:
		case UIAnchorBase.Side.Left:
			offset.x = -amount;
			break;
		case UIAnchorBase.Side.BottomRight:
		case UIAnchorBase.Side.Right:
		case UIAnchorBase.Side.TopRight:
			offset.x = amount;
			break;
		default:
			break;
		}
		return offset;
	}
}
