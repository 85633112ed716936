using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SideBarContent : MonoBehaviour
{
	private const float TWEEN_SECONDS = 0.33f;
	private const EaseType TWEEN_EASE = EaseType.EaseOutQuad;

	[SerializeField] private SideBarPage lobbyPrefab;
	[SerializeField] private UIPanel contentPanel;
	[SerializeField] private RoosterSymbol unreadRooster;
	[SerializeField] private SideSpeechBubble speechBubblePrefab;
	[SerializeField] private GameObject speechBubbleSpawnPoint;

	private int contentWidth;
	private bool parentInteractable;
	private bool shown;
	private bool tweening;

	List<SideBarPage> pages = new List<SideBarPage>();

	private ChatsManager chatsManager;
	private SideSpeechBubble speechBubble;

	private void Awake()
	{
		contentPanel.alwaysOnScreen = true;
		var region = contentPanel.baseClipRegion;
		// The clip height is set to the screen height; contentWidth is taken from the clip width.
		region.w = RootUI.Instance.Height;
		contentPanel.baseClipRegion = region;
		contentWidth = (int)region.z;

	}

	void Start()
	{
		Debug.Log("starting side bar content");
		if (unreadRooster)
		{
			chatsManager = Session.Instance.Chat;
			unreadRooster.RefreshEveryFrame = true;
			//Listen to each channel for unreads
			unreadRooster.SetRoosterFormula(() => chatsManager != null && chatsManager.settings != null && chatsManager.settings.showRooster ? chatsManager.TotalNonGlobalUnreadCount : 0);
			if (chatsManager != null)
			{
				chatsManager.Added += HandleAdded;
			}
		}
	}

	void HandleAdded(ChatChannel channel, IChatItem chatitem)
	{
		// Bubbles appear only while the panel is hidden, and only for the active non-global
		// channel when settings allow.
		if (channel.Scope != com.torvinex.wolf.model.ChatTO.Scope.Global && channel == chatsManager.ActiveChannel && !shown && chatsManager != null && chatsManager.settings != null && chatsManager.settings.showChatBubble)
		{
			// A live bubble is reused rather than stacking new ones.
			if (speechBubble && speechBubble.IsAlive())
			{
				speechBubble.Set(chatitem);
			}
			else if (speechBubblePrefab && speechBubbleSpawnPoint && SideSpeechBubble.ShouldShow(chatitem))
			{
				speechBubble = NGUITools.AddChild(speechBubbleSpawnPoint, speechBubblePrefab.gameObject).GetComponent<SideSpeechBubble>();
				speechBubble.Set(chatitem);
			}
		}
	}

	public void SetInteractable(bool value)
	{
		parentInteractable = value;
		// Static widgets are skipped by NGUI updates while the panel is non-interactive.
		contentPanel.widgetsAreStatic = !value;
		foreach (var page in pages)
		{
			if (page)
			{
				var panels = page.GetComponentsInChildren<UIPanel>(true);
				foreach (var panel in panels)
				{
					if (panel)
					{
						panel.widgetsAreStatic = !value;
					}
				}
			}
		}
	}

	public void InitLobby()
	{
		if (pages.Count == 0 && lobbyPrefab)
		{
			PushPage(lobbyPrefab, false);
		}
	}

	public void Show()
	{
		if (shown)
		{
			return;
		}
		shown = true;
		if (speechBubble && speechBubble.IsAlive())
		{
			speechBubble.Kill();
		}

		InitLobby();
		if (pages.Count > 0)
		{
			var page = TopPage;
			if (page)
			{
				HOTween.Kill(this);
				// Jumps to the top page without animation.
				ContentPanelPageScroll = pages.Count - 1;
				page.gameObject.SetActive(true);
			}
		}
	}

	public void Hide()
	{
		if (!shown)
		{
			return;
		}
		shown = false;
		HOTween.Kill(this);
		HideAllPages();
	}

	public SideBarPage PushPage(SideBarPage prefab, bool animate = true)
	{
		if (prefab == null)
		{
			return null;
		}

		HOTween.Kill(this);

		var height = RootUI.Instance.Height;

		SideBarPage page = NGUITools.AddChild(contentPanel.gameObject, prefab.gameObject).GetComponent<SideBarPage>();
		// Pages are sized to the clip height.
		page.SetPageStack(this, Mathf.CeilToInt(contentPanel.baseClipRegion.w));

		var pageWidget = page.GetComponent<UIWidget>();
		if (pageWidget)
		{
			if (pageWidget.pivot != UIWidget.Pivot.Left && pageWidget.pivot != UIWidget.Pivot.TopLeft)
			{
				Debug.LogWarning("Pushed page need to be left / top-left aligned");
			}
			var topPage = TopPage;
			if (topPage == null)
			{
				// The first page never animates.
				animate = false;
			}
			var bottomOffset = pageWidget.pivot == UIWidget.Pivot.TopLeft ? (height * 0.5f) : 0f;
			// Pages are laid side by side, one content width apart; page n sits at n *
			// contentWidth.
			pageWidget.transform.localPosition = new Vector3(pages.Count * contentWidth, bottomOffset, 0f);

			var pageScroll = pages.Count;

			pages.Add(page);

			if (animate)
			{
				tweening = true;
				var tweenParms = new TweenParms();
				tweenParms.NewProp("ContentPanelPageScroll", pageScroll);
				tweenParms.Ease(TWEEN_EASE);
				tweenParms.OnUpdate((k) =>{RedrawContentPanel();});
				tweenParms.OnComplete((p_callbackData) =>	{											if(!this)													return;	
																	HideAllPagesBelowTop();
																	tweening = false;
																	RedrawContentPanel();
																	if( gameObject.activeInHierarchy )
																	{
																		// Redraws again two frames later so that clipping
																		// settles after the tween.
																		StartCoroutine( DelayedRedrawContentPanel() );
																	}
															});
				HOTween.To(this, TWEEN_SECONDS, tweenParms);

			}
			else
			{
				tweening = false;
				ContentPanelPageScroll = pageScroll;
			}
		}
		else
		{
			Debug.LogWarning("Pushed page need to have UIWidget");
			HideAllPages();
			pages.Add(page);
		}
		return page;
	}

	private IEnumerator DelayedRedrawContentPanel()
	{
		yield return null;
		yield return null;
		RedrawContentPanel();
	}

	public void RedrawContentPanel()
	{
		if (contentPanel)
		{
			var panels = contentPanel.GetComponentsInChildren<UIPanel>();
			foreach (var panel in panels)
			{
				panel.Invalidate(true);
				panel.Refresh();
			}
		}
	}

	public float ContentPanelPageScroll
	{
        // Inverse of the setter: a clip x of (v + 0.5) * width gives v.
        get
        {
            //At 100% visible base clip region is at 150%
			return (contentPanel.baseClipRegion.x - (contentWidth * 0.5f)) / contentWidth;
        }
        set
        {
			var t = contentPanel.transform;
			var pos = t.localPosition;
			// Moves the panel left while the clip moves right, so page v is in view. For example,
			// v = 1 puts the panel at x = -2w and the clip at x = 1.5w.
			pos.x = -(value + 1) * contentWidth;
			t.localPosition = pos;

			var region = contentPanel.baseClipRegion;
			region.x = (value + 0.5f) * contentWidth;
			contentPanel.baseClipRegion = region;
		}
	}

	public void GotoLobby()
	{
		while (pages.Count > 1)
		{
			PopPage();
		}
	}

	//bind to popPage
	public void PopPage()
	{
		if (pages.Count > 1)
		{
			HOTween.Kill(this);
			SideBarPage poppingPage = TopPage;
			// The popped page is destroyed only after the slide back finishes, so it stays visible
			// during the tween.
			pages.Remove(poppingPage);
			SideBarPage pageUnderneath = TopPage;
			if (pageUnderneath != null)
			{
				pageUnderneath.gameObject.SetActive(true);
			}

			tweening = true;
			var tweenParms = new TweenParms();
			tweenParms.NewProp("ContentPanelPageScroll", pages.Count - 1f);
			tweenParms.Ease(TWEEN_EASE);
			tweenParms.OnUpdate((k) => contentPanel.Invalidate(true));
			tweenParms.OnComplete((p_callbackData) => {
															//Only Destory(poppingPage.gameObject) if poppingPage is not null
															if(poppingPage) 
															{ 
																Destroy(poppingPage.gameObject);  
															}
															HideAllPagesBelowTop();
															contentPanel.Invalidate(true);
															tweening = false;
														});
			HOTween.To(this, TWEEN_SECONDS, tweenParms);
		}
		else
		{
			Debug.LogWarning("Nothing left to pop.");
		}
	}

	public SideBarPage TopPage
	{
		// Removes destroyed pages from the top as a side effect.
		get
		{
			//NOTE: this should pop all highers that have been destroyed a page higher
			SideBarPage page = null;
			var index = pages.Count;
			while (index > 0)
			{
				index--;
				page = pages[index];
				if (page)
				{
					break;
				}
				pages.RemoveAt(index);
			}
			return page;
		}
	}

	public bool CanInteract()
	{
		// Input is blocked both while the parent is non-interactive and during page slides.
		return parentInteractable && !tweening;
	}

	public void RefreshCurrentPage()
	{
		if (pages.Count > 0)
		{
			// Unlike TopPage, this does not skip destroyed pages.
			SideBarPage page = pages[pages.Count - 1];
			if (page)
			{
				page.Refresh();
			}
		}
	}

	private void HideAllPages()
	{
		foreach (var page in pages)
		{
			if (page)
			{
				page.gameObject.SetActive(false);
			}
		}
	}

	private void HideAllPagesBelowTop()
	{
		for (var i = pages.Count - 2; i >= 0; i--)
		{
			if (pages[i])
			{
				pages[i].gameObject.SetActive(false);
			}
		}
	}

	private void OnDestroy()
	{
		if (chatsManager != null)
		{
			chatsManager.Added -= HandleAdded;
		}
	}
}
