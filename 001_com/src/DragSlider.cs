/*
 * Moves its transform within DragRange while the Dragger collider is pressed and dragged, and
 * tracks a smoothed velocity. AnchorValue is the clamped, axis-masked position that drags, tweens
 * and SetToBottom all write through. Press, release and click on the collider raise the three
 * events.
 */
using UnityEngine;
using Holoville.HOTween;
using System;

public class DragSlider : MonoBehaviour
{
	public Collider Dragger;
	/// <summary>
	/// An axis with zero width or height is locked: the getter reports 0 for it and the setter
	/// leaves it unchanged.
	/// </summary>
	public Rect DragRange;
	public EaseType DefaultEaseType = EaseType.EaseOutCirc;
	
	Vector3 dragStartPosition;
	Vector2 dragStartAnchor;
	
	public bool Dragging { get; private set; }
	public Vector2 EstimatedVelocity { get; private set; }
	
	public event System.Action StartedDragging;
	public event System.Action EndedDragging;
	public event System.Action ClickedDrag;
	
	public void Awake()
	{
		if(Dragger)
		{
			ButtonSymbolMessage tapMessageListener = Dragger.gameObject.AddComponent<ButtonSymbolMessage>();
			tapMessageListener.OnPressAction = this.OnDragTapPressed;
			tapMessageListener.OnClickAction = this.OnDragTapClicked;
		}
	}
	
	public void Update()
	{
		if(Dragging)
		{
			// Velocity decays to 0.2 of its value each frame, then gains 0.3 of this frame's
			// movement.
			EstimatedVelocity *= 0.2f;
			Vector3 mousePosition = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
			// The new anchor is the anchor at press time plus the pointer's UI-space displacement;
			// e.g. start anchor (0,100) and a 40-unit upward move target (0,140), before clamping.
			Vector3 offset = (mousePosition - dragStartPosition);
			offset.x += dragStartAnchor.x;
			offset.y += dragStartAnchor.y;
			
			Vector2 dragValue = new Vector2(offset.x, offset.y);
			EstimatedVelocity += (dragValue - AnchorValue) * 0.3f;
			AnchorValue = dragValue;
		}
	}
	
	public void AnimateToAnchor(Vector2 value, float seconds = 0.5f, System.Action callback = null)
	{
		// Any running tween on this slider is killed first so two tweens never fight.
		HOTween.Kill(this);
		
		TweenParms toParms = new TweenParms();
		// The tween animates the AnchorValue property by name, so each step is clamped by its
		// setter.
		toParms.NewProp("AnchorValue", value);
		toParms.Ease(DefaultEaseType);
		if(callback != null)
		{
			toParms.OnComplete((p_callbackData) => { callback(); });
		}
		
		HOTween.To(this, seconds, toParms);
	}
	
	public void AnimateToTop(float seconds, System.Action callback = null)
	{
		AnimateToAnchor(new Vector2(0, DragRange.yMax), seconds, callback);
	}
	
	public void AnimateToBottom(float seconds, System.Action callback = null)
	{
		AnimateToAnchor(new Vector2(0, DragRange.yMin), seconds, callback);
	}

	public void SetToBottom()
	{
		AnchorValue = new Vector2(0, DragRange.yMin);
	}

	public Vector2 AnchorValue
	{
		get
		{
			Vector3 pos = transform.localPosition;
			return new Vector2(DragRange.width != 0 ? pos.x : 0, DragRange.height != 0 ? pos.y : 0);
		}
		set
		{
			Vector3 pos = transform.localPosition;
			// The int cast truncates toward zero, so 12.7 becomes 12 and -3.5 becomes -3.
			int x = (int)Mathf.Clamp(value.x, DragRange.xMin, DragRange.xMax);
			int y = (int)Mathf.Clamp(value.y, DragRange.yMin, DragRange.yMax);
			
			if(DragRange.width != 0)
				pos.x = x;
			if(DragRange.height != 0)
				pos.y = y;
			
			transform.localPosition = pos;
		}
	}
	
	void OnDragTapPressed(bool pressed)
	{
		Dragging = pressed;
		
		if(pressed)
		{
			// Vector3.one converts to (1,1).
			EstimatedVelocity = Vector3.one;
			dragStartPosition = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
			dragStartAnchor = AnchorValue;

			if(StartedDragging != null)
			{
				StartedDragging();
			}
		}
		else
		{
			if(EndedDragging != null)
			{
				EndedDragging();
			}
		}
	}

	void OnDragTapClicked()
	{
		if(ClickedDrag != null)
		{
			ClickedDrag();
		}
	}
}
