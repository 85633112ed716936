/*
 * Adds press feedback, click sounds and a darkening overlay to a button driven by a ButtonSymbol
 * on the same object. Awake hooks the symbol's press, click and enable events and picks a
 * Background widget. The overlay sprite is created lazily as a child of that Background and shared
 * by the press flash, the disabled look and blinking. OnDisable and OnEnable save and restore the
 * overlay's alpha so a re-enabled button looks as it did.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using Bounds = UnityEngine.Bounds;

public class WolfButton : ActionHighlightUi, Symbolic
{
	public bool InternalOverlay = true;

	public bool InternalScale = true;

	public bool InternalDisabledStateOverlay = true;

	public WolfButtonSound InternalSound = WolfButtonSound.Normal;

	public UIWidget Background;

	public const string DEFAULT_SOUND = "button_select";

	public const string CONFIRM_SOUND = "button_confirm";

	public const string CANCEL_SOUND = "button_cancel";

	public const string BATTLE_SOUND = "button_battle";

	private const float TargetScale = 1.05f;

	private const float ScaleTime = 0.2f;

	private static readonly Color DisabledOverlayColor = new Color(0f, 0f, 0f, 0.5f);

	private static readonly Color EnabledOverlayColor = new Color(1f, 1f, 1f, 0f);

	private const float OverlayAlpha = 0.5f;

	private const int OverlayDepth = 200;

	private TweenAlpha overlayTween;

	private Vector3 initialScale;

	private UISprite overlay;

	private bool blinking;

	/// <summary>
	/// Alpha to restore on enable; null when a fade was running at disable time or nothing needs
	/// restoring.
	/// </summary>
	private float? overlayAlphaOnDisable;

	protected override void Awake()
	{
		base.Awake();
		ButtonSymbol symbol = GetComponent<ButtonSymbol>();
		if (symbol)
		{
			symbol.OnPress += HandleOnPress;
			symbol.OnClick += HandleOnClick;
			symbol.EnableChanged += HandleEnableChanged;
			// Background falls back in order to a widget on this object, one on the symbol's
			// collider, then the symbol's sprite.
			if (!Background)
			{
				Background = GetComponent<UIWidget>();
				if (!Background && symbol.InternalCollider)
				{
					Background = symbol.InternalCollider.GetComponent<UIWidget>();
				}
				if (!Background)
				{
					Background = symbol.Sprite;
				}
			}
			// Applies the disabled look at once for buttons that start disabled or must look
			// disabled.
			if (!symbol.Enabled || symbol.ForceLookDisabled())
			{
				HandleEnableChanged(symbol, false);
			}
		}
	}

	protected override void Start()
	{
		// Guarded because HandleOnPress may call Start before Unity does; initialScale is captured
		// once, so presses always scale from the resting size.
		if (!started)
		{
			base.Start();
			initialScale = base.transform.localScale;
		}
	}

	private void HandleOnClick(ButtonSymbol btn)
	{
	}

	private void HandleOnPress(ButtonSymbol btn, bool pressed)
	{
		if (!base.enabled)
		{
			return;
		}
		if (!started)
		{
			Start();
		}
		if (InternalScale)
		{
			// Scales to 1.05 times the resting size over 0.2 seconds while held and back on
			// release; a resting scale of 1 goes to 1.05.
			TweenScale tweenScale = TweenScale.Begin(base.gameObject, 0.2f, (!pressed) ? initialScale : (initialScale * 1.05f));
			tweenScale.method = UITweener.Method.EaseInOut;
		}
		// While blinking a press neither flashes nor clears the overlay, so the blink tween is
		// left running.
		if (!Background || blinking)
		{
			return;
		}
		if (pressed)
		{
			TryCreateOverlay();
			if (overlay)
			{
				TweenAlpha tweenAlpha = TweenAlpha.Begin(overlay.gameObject, 0.2f, 0.5f);
				tweenAlpha.method = UITweener.Method.EaseOut;
				tweenAlpha.style = UITweener.Style.Once;
			}
		}
		else if (overlay && !btn.ForceLookDisabled())
		{
			// Release fades the overlay out unless the symbol must keep looking disabled.
			FadeOverlayOut();
		}
	}

	public void OnButtonClicked()
	{
		if (InternalSound == WolfButtonSound.None)
		{
			return;
		}
		string soundEvent = null;
		// None returned early above; the other values map to the matching sound constants.
		switch (InternalSound)
		{
		case WolfButtonSound.Normal:
			soundEvent = "button_select";
			break;
		case WolfButtonSound.Confirm:
			soundEvent = "button_confirm";
			break;
		case WolfButtonSound.Cancel:
			soundEvent = "button_cancel";
			break;
		case WolfButtonSound.Battle:
			soundEvent = "button_battle";
			break;
		}
		if (soundEvent != null)
		{
			Sound.PostEvent(soundEvent, null);
		}
	}

	private void HandleEnableChanged(ButtonSymbol btn, bool enabled)
	{
		if (!InternalDisabledStateOverlay)
		{
			return;
		}
		if (enabled)
		{
			if (overlay)
			{
				overlay.color = EnabledOverlayColor;
			}
		}
		else
		{
			TryCreateOverlay();
			if (overlay)
			{
				// Stops a running fade-out so it cannot lighten the disabled tint of black at half
				// alpha.
				if (overlayTween != null)
				{
					overlayTween.enabled = false;
				}
				overlay.color = DisabledOverlayColor;
			}
		}
	}

	private void TryCreateOverlay()
	{
		UnityAsset overlaySprite = Config.Shared.uiConfig.overlaySprite;
		// Returns without creating anything if overlays are off, one exists, no sprite is
		// configured, there is no Background or no session profile, so callers check overlay
		// afterwards.
		if (!InternalOverlay || overlay || overlaySprite == null || !Background || !Session.Exists || Session.Instance.Profile == null)
		{
			return;
		}
		overlay = NGUITools.AddChild<UISprite>(Background.gameObject);
		if (overlay)
		{
			// Centered on the Background's bounds at its size, drawn at depth 200 and starting
			// invisible.
			Bounds bounds = Background.CalculateBounds();
			overlay.transform.localPosition = bounds.center;
			overlay.width = Background.width;
			overlay.height = Background.height;
			overlay.depth = 200;
			overlay.alpha = 0f;
			ResourceLoader.Instance.LoadInto(overlay, overlaySprite);
		}
	}

	public void StartBlinking(float time = 1f)
	{
		TryCreateOverlay();
		if (overlay)
		{
			blinking = true;
			// PingPong keeps the alpha cycling toward 0.5 and back until StopBlinking fades it
			// out.
			TweenAlpha tweenAlpha = TweenAlpha.Begin(overlay.gameObject, time, 0.5f);
			tweenAlpha.method = UITweener.Method.EaseInOut;
			tweenAlpha.style = UITweener.Style.PingPong;
		}
	}

	public void StopBlinking()
	{
		if (overlay)
		{
			blinking = false;
			FadeOverlayOut();
		}
	}

	public void FadeOverlayOut()
	{
		if (overlay != null)
		{
			// Kept in overlayTween so the disabled look and OnDisable can stop this fade.
			overlayTween = TweenAlpha.Begin(overlay.gameObject, 0.2f, 0f);
			overlayTween.method = UITweener.Method.EaseIn;
			overlayTween.style = UITweener.Style.Once;
		}
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		if (overlay)
		{
			// If a fade-out is still running nothing is saved, so the overlay stays hidden after
			// re-enable; otherwise the current alpha is kept for OnEnable.
			overlayAlphaOnDisable = ((overlayTween != null && overlayTween.enabled) ? null : new float?(overlay.alpha));
			if (overlayTween != null)
			{
				overlayTween.enabled = false;
			}
			overlay.alpha = 0f;
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		if (overlay && overlayAlphaOnDisable.HasValue)
		{
			overlay.alpha = overlayAlphaOnDisable.Value;
			overlayAlphaOnDisable = null;
		}
	}
}
