/*
 * Keeps one UI root alive across scenes and runs the dimmed background behind dialogs. Instance
 * finds or creates the root on demand, while HasInstance and Exists only report on it. The
 * background fades in when the first dialog is queued, then fades out and deactivates when the
 * last one closes. The current dialog's PlaySounds setting decides whether that close plays a
 * sound.
 */
using UnityEngine;
using com.torvinex.wolf.config;

[RequireComponent(typeof(UIRoot))]
public class RootUI : SARootUI
{
	public const string NAME = "RootUI";

    private static RootUI instance = null;

	[SerializeField] private UIWidget backgroundWidget;
	[SerializeField] private UIFont[] PreloadedFonts;
	public GameObject CustomBackgroundHolder;

    public static bool HasInstance
    {
        get
        {
            return instance != null;
        }
    }

    public static RootUI Instance
    {
        get
        {
            // Lookup order: first an existing root-level object named RootUI, then, only in play
            // mode, a copy loaded from Resources/UI/RootUI and named to match. In edit mode this
            // can return null.
            if (!instance)
            {
                var ob = GameObject.Find("/" + NAME);
                if (ob)
                {
                    instance = ob.GetComponent<RootUI>();
                }
                if (!instance && Application.isPlaying)
                {
                    ob = (GameObject) ResourceLoader.Instantiate(Resources.Load("UI/" + NAME));
                    ob.name = NAME;
                    instance = ob.GetComponent<RootUI>();
                }
            }
            return instance;
        }
    }

    [SerializeField] UITexture Notch;

    public static void SetupNotch()
	{
	}

    public static void RemoveElements()
    {
        // Does nothing when no root exists, so calling it never creates one.
        if (instance)
        {
			instance.RemoveElementsForSceneLoad();// dupe with base class

            instance.CloseAllDialogs();

            if (instance.HudsHolder) {
                GameObjectUtils.DestroyChildren(instance.HudsHolder, false);
            }
        }
    }

	public static bool Exists
	{
		get
		{
			return instance != null;
		}
	}

	[SerializeField] private Texture blurredBackground;

	public Texture BlurredBackground {
		get {
			return blurredBackground;
		}
	}

	public void ShowCustomBackgroundHolder(bool show) {
		GameObjectUtils.SetActiveIfExists(CustomBackgroundHolder, show);
	}

	private EventDelegate OnDialogFadedOutDelegate;

	public float BackgroundFadeIn = 0.25f;
	public float BackgroundFadeOut = 0.25f;
	public float BackgroundAlpha = 0.4f;

	public float DialogFadeIn = 0.5f;
	public float DialogFadeInScale = 0.8f;
	
	public float DialogFadeOut = 0.2f;
	public float DialogFadeOutScale = 1.1f;

	private bool DialogPlaysSounds = true;

    protected override void Awake()
    {
		instance = this;

		base.Awake ();

		PersistBetweenScenes();

		// The background starts hidden, and tapping it closes the current dialog.
		if (backgroundWidget) {
			backgroundWidget.gameObject.SetActive(false);
			ButtonSymbolMessage buttonSymbol = backgroundWidget.gameObject.AddComponent<ButtonSymbolMessage>();
			buttonSymbol.OnClickAction = OnBackgroundClicked;
		}

		// This shared callback hides the background after its fade-out. OnFirstDialogQueue must
		// strip it from the tween.
		OnDialogFadedOutDelegate = new EventDelegate(delegate() {
						if (backgroundWidget) {								
							backgroundWidget.gameObject.SetActive(false);
						}
				});
	}

	protected override void RemoveElementsForSceneLoad () {
		TouchControlsEnabled = true;
		base.RemoveElementsForSceneLoad ();
		if (CustomBackgroundHolder) {
			GameObjectUtils.DestroyChildren(CustomBackgroundHolder, false);
		}
	}


	protected virtual void OnBackgroundClicked() {
		if (currentDialog) {
            currentDialog.CloseFromBackground();
		}
	}

	public SABaseDialog GetCurrentDialog() {
		return currentDialog;
	}

	public void CloseCurrentDialog() {
		if (currentDialog) {
			currentDialog.Close();
		}
	}

    public void SetBackgroundVisible(bool visible)
    {
        // Toggles only the widget's enabled flag; the fades use the GameObject's active state, so
        // the two work independently.
        if (backgroundWidget != null)
        {
            backgroundWidget.enabled = visible;
        }
    }

	protected override void OnFirstDialogQueue() {
		if (backgroundWidget) {
			backgroundWidget.gameObject.SetActive (true);
 
			
			// Starts from alpha 0 and eases to BackgroundAlpha, which is 0.4 over 0.25s by
			// default. TweenAlpha.Begin reuses the tween already on the object, which may still
			// hold the fade-out callback; without RemoveOnFinished, the background would
			// deactivate as soon as it finished fading in.
			backgroundWidget.alpha = 0;
			var tween = TweenAlpha.Begin(backgroundWidget.gameObject, BackgroundFadeIn, BackgroundAlpha);
			tween.RemoveOnFinished(OnDialogFadedOutDelegate);
			tween.method = UITweener.Method.EaseOut;			
			
		}
		base.OnFirstDialogQueue();
	}
	
	protected override void OnLastDialogQueueClosed() {
		if (backgroundWidget) {
			var tween = TweenAlpha.Begin(backgroundWidget.gameObject, BackgroundFadeOut, 0);
			// SetOnFinished replaces any earlier callbacks, so the background deactivates only
			// once it has faded to 0.
			tween.SetOnFinished(OnDialogFadedOutDelegate);
		}

		if (DialogPlaysSounds)
		{
			Sound.PostEvent("window_close", null);
		}		
		base.OnLastDialogQueueClosed();
	}

	public void PreloadFonts() {
		foreach(FontConfig fontConfig in Config.Shared.fonts) {
			// Each configured font is matched by name in PreloadedFonts. Only dynamic fonts get
			// characters rendered, for every listed size, first plain and then per style. A style
			// name such as "bold" parses case-insensitively to FontStyle.Bold; an unknown name
			// throws, and the empty catch skips just that style.
			UIFont font = System.Array.Find(PreloadedFonts, a => a.name == fontConfig.fontName);
			if(font != null && font.isDynamic && font.dynamicFont != null) {
				foreach(int fontSize in fontConfig.sizes) {
					font.dynamicFont.RequestCharactersInTexture(fontConfig.characters, fontSize);
					
					foreach(string fontStyleName in fontConfig.styles) {
						try{
							FontStyle fontStyle = (FontStyle)System.Enum.Parse(typeof(FontStyle), fontStyleName, true);
							
							font.dynamicFont.RequestCharactersInTexture(
									fontConfig.characters,
									fontSize,
									fontStyle
									);
						}
						catch {}
					}
				}
			}
		}
	}

    public GameObject AddEmptyGameObject()
    {
        return NGUITools.AddChild(HudsHolder);
    }

	public override GameObject AddDialog(UnityEngine.Object prefab) {
		GameObject result = base.AddDialog(prefab);

		if (currentDialog != null) {
			// The cast requires the current dialog to derive from BaseDialog. The flag later
			// decides whether closing the last dialog plays the window sound.
			DialogPlaysSounds = ((BaseDialog)currentDialog).PlaySounds;
		}

		return result;
	}

	protected override void PromoteQueuedDialog() {
		base.PromoteQueuedDialog();
		
		if (currentDialog != null) {
			DialogPlaysSounds = ((BaseDialog)currentDialog).PlaySounds;
		}
	}

	public static GameObject AddDialogPrefab(UnityEngine.Object prefab) {
		// A component reference is turned into its GameObject, and a null prefab returns null
		// without touching Instance.
		if (prefab is Component) {
			prefab = ((Component) prefab).gameObject;
		}
		return prefab ? Instance.AddDialog(prefab) : null;
	}
	
	public static T AddDialogPrefab<T>(UnityEngine.Object prefab) where T : Component {
		GameObject result = AddDialogPrefab(prefab);
		return result ? result.GetComponent<T>() : null;
	}

    public static GameObject AddPrefab(UnityEngine.Object prefab)
    {
        if (prefab is Component)
        {
            prefab = ((Component)prefab).gameObject;
        }
        return prefab ? Instance.Add(prefab) : null;
    }

    public static T AddPrefab<T>(UnityEngine.Object prefab) where T : Component
    {
        GameObject result = AddPrefab(prefab);
        return result ? result.GetComponent<T>() : null;
    }

    public static bool IsTouchBlockedByUI(bool ignorePassThrough = false)
    {
        // Because && binds tighter than ||, this is true while a session exists and is travelling
        // or transitioning, or whenever the touch hits UI.
        return Session.HasInstance && Session.Instance.Scenes.TravellingOrTransitioning || IsTouchHittingUI(ignorePassThrough);
    }

}
