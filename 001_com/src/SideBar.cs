/*
 * Slides a side panel by a single Visibility value, 0 closed and 1 open, driven either by HOTween
 * animations or by dragging a handle. The Visibility setter moves the container and fades the
 * holder, then raises VisibilityChanged. Open and Close animate the value while keeping Opened,
 * content interactivity, the side-state event and a pushed session dialog context in step. A drag
 * starts on press, is tracked in Update, and settles open or closed on release.
 */
using Holoville.HOTween;
using System;
using UnityEngine;

//Main Container of lobby sidebar and chat sidebar
public class SideBar : MonoBehaviour
{
	/// <summary>
	/// Overshoot allowed at each end, in container widths: up to 0.12 past open, and down to -0.12
	/// below closed while unlocked.
	/// </summary>
	private const float BOUNDING = 0.12f;

	[SerializeField] private UIWidget slidableContainer;
	[SerializeField] private Collider slideDragger;
	[SerializeField] private UIWidget holder;
	[SerializeField] private SideBarContent content;

	private float dragVelocityEstimate;
	private Vector3 dragStartPosition;
	private float dragStartVisibility;

	public Action<bool> SideStateChanged;
	private bool openedWhileDragging;

	/// <summary>
	/// Starts at -1 so the Awake assignment of 0 counts as a change and positions the container.
	/// </summary>
	private float _visibility = -1.0f;

	private com.torvinex.wolf.config.DialogTypeContext context;
	private ChatMessageContextOverlay currentChatContextOverlay;

	public event Action<float> VisibilityChanged;

	//Singleton instance
	public static SideBar Current { get; private set; }
	public SideBarContent Content { get { return content; } }
	public bool Opened { get; private set; }
	public bool Dragging { get; private set; }
	public bool Locked { get; private set; }

	private void Awake()
	{
		Current = this;
		Visibility = 0f;
		if (slideDragger)
		{
			var b = slideDragger.gameObject.AddComponent<ButtonSymbolMessage>();
			b.OnPressAction = OnDragTapPressed;
			b.OnClickAction = ToggleOpenClose;
		}
	}

	void Start()
	{
		UIUtils.MakeUISceneLoadPersisted(gameObject);

		gameObject.AddMissingComponent<HideOnDialog>();

		Session.Instance.Stopped += HandleSessionStopped;

		// -0.2 is drawn at the -0.12 clamp, and easing to 0 over 2 seconds slides the panel's edge
		// into view.
		Visibility = -0.2f;
		AnimationToVisibility(0f, 2f);
		content.InitLobby();
	}

	/// <summary>
	/// Locking kills tweens, ends any drag and parks the panel a full width off screen at -1.
	/// Unlocking restores the open state, or animates closed, according to Opened.
	/// </summary>
	public void SetLock(bool value)
	{
		if (Locked == value)
		{
			return;
		}
		Locked = value;
		if (value)
		{
			HOTween.Kill(this);
			Dragging = false;
			content.SetInteractable(false);
			Visibility = -1.0f;
		}
		else
		{
			if (Opened)
			{
				Visibility = 1.0f;
				content.SetInteractable(true);
			}
			else
			{
				Close();
			}
		}

	}

	public void Open()
	{
		if (Visibility != 1.0f)
		{
			content.SetInteractable(false);
			AnimationToVisibility(1f, -1, () => content.SetInteractable(true));
		}
		else
		{
			content.SetInteractable(true);
		}
		if (!Opened)
		{
			Opened = true;
			if (content != null)
			{
				content.Show();
			}
			AnnounceSideChanged(true);
			// Created once and reused: it is pushed on every open and removed on close.
			if (context == null)
			{
				context = new com.torvinex.wolf.config.DialogTypeContext(Config.GameHandle.Root);
				context.dialogClass = GetType().Name;
			}
			Session.Instance.Context.PushContext(context);
		}
	}

	public void Close()
	{
		content.SetInteractable(false);
		if (Visibility != 0.0f)
		{
			AnimationToVisibility(0f, -1, () =>
			{
				if (content != null)
				{
					content.Hide();
				}
			});
		}
		if (Opened)
		{
			Opened = false;
			AnnounceSideChanged(false);
			if (context != null)
			{
				Session.Instance.Context.RemoveContext(context);
			}
		}
	}

	public void AnimationToVisibility(float value, float time = -1f, Action callback = null)
	{
		// Killing the previous tween lets a new one start from the current value. HOTween sets
		// Visibility by name, so each step goes through its setter.
		HOTween.Kill(this);
		var tweenParms = new TweenParms();
		tweenParms.NewProp("Visibility", value);
		tweenParms.Ease(EaseType.EaseOutCirc);
		if (callback != null)
		{
			tweenParms.OnComplete((p_callbackData) =>
			{
				callback();
			});
		}
		HOTween.To(this, time < 0 ? .5f : time, tweenParms);
	}

	private void ToggleOpenClose()
	{
		if (Locked)
		{
			return;
		}
		if (Opened)
		{
			Close();
		}
		else
		{
			Open();
		}
	}

	private void OnDragTapPressed(bool pressed)
	{
		if (Locked)
		{
			return;
		}
		Dragging = pressed;

		if (pressed)
		{
			openedWhileDragging = Opened;

			content.SetInteractable(false);

			HOTween.Kill(this);
			if (content != null)
			{
				content.Show();
			}
			dragVelocityEstimate = 0f;
			dragStartPosition = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
			dragStartVisibility = Visibility;
		}
		else
		{
			// A near-still release settles by position, where half or more opens. Otherwise the
			// sign of the last motion decides.
			if (Mathf.Abs(dragVelocityEstimate) < 0.01f)
			{
				if (Visibility >= 0.5f)
				{
					Open();
				}
				else
				{
					Close();
				}
			}
			else if (dragVelocityEstimate > 0.0f)
			{
				Open();
			}
			else
			{
				Close();
			}
		}
	}

	private void Update()
	{
		if (Dragging)
		{
			// Velocity decays to a tenth each frame and then adds this frame's change. Visibility
			// follows the pointer: with a width of 400, a 200 unit drag to the right from 0 gives
			// 0.5.
			dragVelocityEstimate *= 0.1f;
			var mouseScreenPosition = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
			Vector3 dragDelta = mouseScreenPosition - dragStartPosition;
			var previous = Visibility;
			Visibility = dragStartVisibility + dragDelta.x / slidableContainer.width;
			dragVelocityEstimate += Visibility - previous;

			if (openedWhileDragging)
			{
				if (Visibility < 0.1f)
				{
					openedWhileDragging = false;
					AnnounceSideChanged(false);
				}
			}
			else
			{
				if (Visibility > 0.1f)
				{
					openedWhileDragging = true;
					AnnounceSideChanged(true);
				}
			}
		}
	}

	public float Visibility
	{
		get
		{
			return _visibility;
		}

		set
		{
			if (_visibility != value)
			{
				_visibility = value;
				// Only the raw value is stored, and listeners get the clamped value used for
				// layout.
				var actualValue = SetSideBarPosition(value);
				if (VisibilityChanged != null)
				{
					VisibilityChanged(actualValue);
				}
			}
		}
	}

	private float SetSideBarPosition(float value)
	{
		if (slidableContainer)
		{
			var pos = slidableContainer.transform.localPosition;
			// Past 1 the overshoot is eased and capped: 1.5 gives 1 - (0.5 * -1.5) * 0.12 = 1.09,
			// and 2 or more gives 1.12.
			if (value > 1)
			{
				var i = Mathf.Min(2f, value) - 1;
				value = 1f - ((i) * (i - 2f)) * BOUNDING;
			}
			if (!Locked)
			{
				value = Mathf.Max(value, -BOUNDING);
			}
			var leftOffset = UISafeRegion.Enabled ? UISafeRegion.LeftOffset : 0;
			// At 0 the container sits at the root's left edge plus any safe-area inset, and each
			// unit moves it one container width to the right.
			pos.x = ((slidableContainer.width) * value) - (RootUI.Instance.Width * 0.5f) + leftOffset;
			slidableContainer.transform.localPosition = pos;
			if (holder != null)
			{
				holder.alpha = value;
			}
		}
		return value;
	}

	private void AnnounceSideChanged(bool opened)
	{
		if (SideStateChanged != null)
		{
			SideStateChanged(opened);
		}
	}

	void OnDisable()
	{
		HOTween.Kill(this);
		// Snaps to the end state matching Opened, then reruns Open or Close so that interactivity
		// follows.
		if (!Locked)
		{
			if (Opened)
			{
				if (Visibility != 1.0f)
				{
					Visibility = 1.0f;
					Open();
				}
			}
			else
			{
				if (Visibility != 0.0f)
				{
					Visibility = 0.0f;
					Close();
				}
			}
		}
	}

	private void HandleSessionStopped()
	{
		if(this)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		if (Session.Exists)
		{
			Session.Instance.Stopped -= HandleSessionStopped;
		}
	}

	public static GameObject LoadBakedPrefab()
	{
		return ResourceLoader.Instance.Load(Config.SharedBaked.uiConfig.messengerPanel, true) as GameObject;
	}

	/// <summary>
	/// When no instance exists and the chat requirement is absent or met, the panel prefab is added
	/// under the root UI, yet this call still returns null.
	/// </summary>
	public static SideBar EnsureInit(GameObject parent = null)
	{
		if (Current)
		{
			return Current;
		}
		var requirement = Config.Globals.chatRequirement;
		if (requirement == null || Requirements.Eval(requirement))
		{
			var sidebarPrefab = ResourceLoader.Instance.Load(Config.UIConfig.messengerPanel, false) as GameObject;
			if (sidebarPrefab)
			{
				RootUI.AddPrefab(sidebarPrefab);
			}
		}
		return null;
	}

	public static void Remove()
	{
		if (Current)
		{
			GameObject.Destroy(Current.gameObject);
			Current = null;
		}
	}

	public void NewChatMessageContextOverlayOpened(ChatMessageContextOverlay chatMessageContextOverlay)
	{
		// At most one chat context overlay stays open at a time.
		if (currentChatContextOverlay != null && currentChatContextOverlay != chatMessageContextOverlay)
		{
			currentChatContextOverlay.Close();
		}
		currentChatContextOverlay = chatMessageContextOverlay;
	}

	public void ChatMessageContextOverlayClosed(ChatMessageContextOverlay chatMessageContextOverlay)
	{
		if (currentChatContextOverlay == chatMessageContextOverlay)
		{
			currentChatContextOverlay = null;
		}
	}
}
