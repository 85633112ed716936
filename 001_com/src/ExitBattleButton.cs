/*
 * Two-tap exit button. The first tap brightens the button, shows ConfirmText and opens a window of
 * InternalHideDelay seconds. A second tap inside that window disables the button and raises
 * Confirmed. Otherwise Update fades the button back.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(ButtonSymbol))]
public class ExitBattleButton : MonoBehaviour, Symbolic
{
	public string ConfirmText;
	public float InternalBtnAlpha = 0.3f;
	public float InternalHideDelay = 3.5f;

	private ButtonSymbol btn;

	public event System.Action Confirmed;

	private float hideIn;

	void Start()
	{
		btn = GetComponent<ButtonSymbol>();
		btn.OnClick += HandleOnClick;
		btn.Enable();
		Reset();
	}

	protected virtual void Update()
	{
		if (hideIn > 0) {
			hideIn -= Time.deltaTime;
			if (hideIn <= 0f)
				Reset();
		}
	}

	private void HandleOnClick(ButtonSymbol button)
	{
		// If nothing is subscribed to Confirmed, a second tap does nothing and the button stays
		// enabled.
		if (hideIn > 0)
		{
			if (Confirmed != null)
			{
				btn.Disable();
				Confirmed();
			}
		}
		else
		{
			hideIn = InternalHideDelay;
			if (btn.Sprite)
				btn.Sprite.alpha = 1f;
			if (!string.IsNullOrEmpty(ConfirmText))
				btn.SetText(ConfirmText, 0);
		}
	}

	private void Reset()
	{
		hideIn = 0f;
		if (btn)
		{
			btn.SetText(string.Empty, 0);
			if (btn.Sprite)
				btn.Sprite.alpha = InternalBtnAlpha;
		}
	}
}
