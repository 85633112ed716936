/*
 * Base for battle deploy buttons. Awake hooks the attached ButtonSymbol's press and click events
 * and raises them again as OnPress and OnClick, carrying this button, and finds a child highlight
 * if none was assigned. Subclasses implement TryDeploy and AddRadiusView and may override
 * CanStartDeploy, SetDragging and StackPercent; CancelDeploy forwards to whoever set
 * CancelDeployRequest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public abstract class BattleDeployButton : MonoBehaviour, Symbolic
{
	public const float STACK_COLLAPSE_RATIO = 0.33f;
	public const float ANIMATION_TIME = 0.5f;

	public Action CancelDeployRequest;
	protected ButtonSymbol Button;

	public Action<BattleDeployButton, bool> OnPress;
	public Action<BattleDeployButton> OnClick;

	public Transform VisibilityHolder;

	[SerializeField]
	protected ActionHighlightUi Highlight;

	protected float _visiblity = 1.0f;

	public virtual void Awake()
	{
		// Requires a ButtonSymbol on the same object.
		Button = GetComponent<ButtonSymbol>();
		Button.OnPress += HandleOnPress;
		Button.OnClick += HandleOnClick;

		if(Highlight == null)
		{
			Highlight = GetComponentInChildren<ActionHighlightUi>();
		}
	}

	protected virtual void HandleOnPress(ButtonSymbol button, bool pressed)
	{
		if (OnPress != null)
		{
			OnPress(this, pressed);
		}
	}

	private void HandleOnClick(ButtonSymbol button)
	{
		if(OnClick != null)
		{
			OnClick(this);
		}
	}

	protected void SetText(string text, int index = 0)
	{
		LabelSymbol lbl = GetComponent<LabelSymbol>();
		if(lbl)
		{
			lbl.SetText(text, index);
		}
	}

	public abstract void AddRadiusView(BattleSpellsBar spellsBar, List<DeployRadiusView> RadiusViews);

	public virtual void SetDragging(bool dragging)
	{
	}

	public virtual bool CanStartDeploy()
	{
		return true;
	}

	protected void CancelDeploy()
	{
		if (CancelDeployRequest != null)
		{
			CancelDeployRequest();
		}
	}

	public abstract bool TryDeploy(TilePosition tile);

	public virtual float Visibility
	{
		get
		{
			return _visiblity;
		}
		set
		{
			_visiblity = value;

			if (VisibilityHolder)
			{
				// Slides the holder left as visibility drops: 1 gives x 0, 0.5 gives -90, and
				// anything at or below 0 gives -180.
				float posX = Mathf.Clamp(1 - value, 0, 1) * -180;
				VisibilityHolder.localPosition = new Vector3(posX, 0, 0);
			}
		}
	}

	public virtual float StackPercent
	{
		get
		{
			return 1.0f;
		}
	}
}
