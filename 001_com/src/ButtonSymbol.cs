using UnityEngine;
using System;

/// <summary>
/// A clickable symbol. Touches reach it through a ButtonSymbolMessage on InternalCollider (or on
/// this object when no collider is set); clicks and presses are passed on only while Enabled.
/// A click raises OnClick, then sends ClickFunctionName to ClickTarget when both are set.
/// </summary>
public class ButtonSymbol : MonoBehaviour, Symbolic
{
	public enum ButtonState
	{
		Normal,
		Pressed,
		Disabled,
	}

	[SymbolInternal]
	public Collider InternalCollider;

	[SymbolInternal]
	public UISprite Sprite;

	/// <summary>
	/// Sprite names per look; an empty name leaves the sprite as it is for that look.
	/// </summary>
	public string InternalNormalSprite;
	public string InternalPressedSprite;
	public string InternalDisabledSprite;

	/// <summary>
	/// Inspector-wired receiver: ClickFunctionName is sent to it, with this button as argument.
	/// </summary>
	public GameObject ClickTarget;
	public string ClickFunctionName;

	public event Action<ButtonSymbol> OnClick;
	public event Action<ButtonSymbol, bool> OnPress;

	/// <summary>
	/// Raised with false when the button turns to the disabled look and true when it leaves it.
	/// </summary>
	public event Action<ButtonSymbol, bool> EnableChanged;

	[SerializeField]
	private bool enabledState = true;

	private bool forceLookDisabled;
	private ButtonState state = ButtonState.Normal;

	/// <summary>
	/// Whether clicks and presses are passed on. Setting it also applies the matching look.
	/// </summary>
	public bool Enabled
	{
		get { return enabledState; }
		set
		{
			enabledState = value;
			forceLookDisabled = false;
			SetState(value ? ButtonState.Normal : ButtonState.Disabled);
		}
	}

	void Awake()
	{
		ButtonSymbolMessage message = ButtonSymbolMessage.Get(InternalCollider ? InternalCollider.gameObject : gameObject);
		message.OnClickAction = HandleClick;
		message.OnPressAction = HandlePress;
	}

	public void Enable()
	{
		Enabled = true;
	}

	public void Disable()
	{
		Enabled = false;
	}

	/// <summary>
	/// Clickable, but drawn as disabled (the click usually explains why the action is not
	/// available).
	/// </summary>
	public void EnableUsingDisabledState()
	{
		enabledState = true;
		forceLookDisabled = true;
		SetState(ButtonState.Disabled);
	}

	/// <summary>
	/// Not clickable, but drawn as pressed, as a selected tab is.
	/// </summary>
	public void DisableUsingPressedState()
	{
		enabledState = false;
		forceLookDisabled = false;
		SetState(ButtonState.Pressed);
	}

	public bool ForceLookDisabled()
	{
		return forceLookDisabled;
	}

	/// <summary>
	/// Shows the look for state; EnableChanged is raised when the disabled look comes or goes.
	/// </summary>
	public void SetState(ButtonState newState)
	{
		bool wasDisabledLook = state == ButtonState.Disabled;
		state = newState;

		string spriteName = GetSpriteForState(newState);
		if (Sprite && !string.IsNullOrEmpty(spriteName))
		{
			Sprite.spriteName = spriteName;
		}

		bool isDisabledLook = newState == ButtonState.Disabled;
		if (wasDisabledLook != isDisabledLook && EnableChanged != null)
		{
			EnableChanged(this, !isDisabledLook);
		}
	}

	/// <summary>
	/// Uses one sprite for every look, so state changes no longer swap the image.
	/// </summary>
	public void RemoveButtonStatesImages(string spriteName)
	{
		InternalNormalSprite = spriteName;
		InternalPressedSprite = spriteName;
		InternalDisabledSprite = spriteName;
		if (Sprite)
		{
			Sprite.spriteName = spriteName;
		}
	}

	/// <summary>
	/// Sets the text of the LabelSymbol on this object; index 0 is the main label.
	/// </summary>
	public void SetText(string text, int index = 0)
	{
		LabelSymbol labels = GetComponent<LabelSymbol>();
		if (labels)
		{
			labels.SetText(text, index);
		}
	}

	/// <summary>
	/// Drops every OnClick listener, then adds action when given.
	/// </summary>
	public void ResetOnClick(Action<ButtonSymbol> action = null)
	{
		OnClick = action;
	}

	private string GetSpriteForState(ButtonState buttonState)
	{
		switch (buttonState)
		{
			case ButtonState.Pressed:
				return InternalPressedSprite;
			case ButtonState.Disabled:
				return InternalDisabledSprite;
			default:
				return InternalNormalSprite;
		}
	}

	private void HandlePress(bool pressed)
	{
		if (!enabledState)
		{
			return;
		}
		// A button forced to look disabled keeps that look while pressed.
		if (!forceLookDisabled)
		{
			SetState(pressed ? ButtonState.Pressed : ButtonState.Normal);
		}
		if (OnPress != null)
		{
			OnPress(this, pressed);
		}
	}

	private void HandleClick()
	{
		if (!enabledState)
		{
			return;
		}
		if (OnClick != null)
		{
			OnClick(this);
		}
		// A listener may have destroyed the button (closing its dialog).
		if (!this)
		{
			return;
		}
		if (ClickTarget && !string.IsNullOrEmpty(ClickFunctionName))
		{
			ClickTarget.SendMessage(ClickFunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
		// Lets a WolfButton on this object play its click sound.
		SendMessage("OnButtonClicked", SendMessageOptions.DontRequireReceiver);
	}
}
