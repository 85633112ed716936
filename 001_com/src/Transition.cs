/*
 * Shows a full-screen loading overlay that stays up while any Lock is held and fades out once none
 * remain. Show reuses the live overlay or spawns the prefab for the requested type, then hands out
 * a Lock. Releasing the last Lock runs the actions queued through WhenReleased. LateUpdate starts
 * the fade-out when the lock set is empty, and OnFadedOut destroys the object. The static text and
 * progress calls update the current overlay and do nothing without one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class Transition : MonoBehaviour {
    private static Transition instance = null;
    private static string prevText;

    public static Lock Show(TransitionType type = TransitionType.Default)
    {
        return TryShow(type).Retain();
    }

    public static void ReleaseAllLocks()
    {
        if (instance)
        {
            instance.ReleaseAll();
        }
    }

    public static TranstionState State
    {
        get
        {
            // With no overlay the state reads FadedOut, so Transitioning is false.
            return instance ? instance.state : TranstionState.FadedOut;
        }
    }

    public static bool Transitioning {
		get {
			return State != TranstionState.FadedOut;
		}
	}

    public static void SetText(string text)
    {
        // Only changed text is logged. TryShow clears prevText, so the first label of a new
        // overlay is logged again.
        if (prevText != text)
        {
            prevText = text;
            Logger.InfoCh("UI", "Transition label: " + text);
        }
        if (instance && instance.mainLabel)
        {
            instance.mainLabel.text = text;
        }
    }

    public static void SetProgress(float ratio)
    {
        if (instance && instance.progress)
        {
            // A negative ratio hides the bar, and GetProgress then reports it as 0.
            if (ratio < 0) {
                instance.progress.gameObject.SetActive(false);
                instance.progress.value = ratio;
            }
            else 
            {
                instance.progress.gameObject.SetActive(true);
                instance.progress.value = ratio;
            }
        }
    }

    public static float GetProgress()
    {
        if (instance && instance.progress && instance.progress.gameObject.activeSelf)
        {
            return instance.progress.value;
        }
        return 0;
    }

    public static void AddProgress(float ratio)
    {
        SetProgress(GetProgress() + ratio);
    }

    public static void AddFakeProgress()
    {
        float dt = UnityEngine.Time.deltaTime;
        float prog = GetProgress();
        // Each frame adds deltaTime times the smaller of 0.25 and the gap left to 1. At 0.5 with
        // dt 0.02 the step is 0.005; at 0.9 it is 0.002, so the bar slows near 1 without passing
        // it.
        prog += (Mathf.Min(0.25f, 1f - prog)) * dt;
        SetProgress(prog);
    }

    private static Transition TryShow(TransitionType type = TransitionType.Default)
    {
        // Reuses an instance that is not fading out; one that is fading out is replaced by a new prefab.
        if (instance && State != TranstionState.FadingOut)
        {
            return instance;
        }
        Logger.InfoCh("UI", "Transition: Started Fading IN " + type);
        // A new overlay replaces the static instance. An old one already fading out keeps running,
        // because LateUpdate's ownership check skips the FadingOut state.
        prevText = null;
        GameObject prefab = GetPrfab(type);
        instance = RootUI.AddPrefab<Transition>(prefab);
        instance.gameObject.SetActive(true);
        UIUtils.MakeUISceneLoadPersisted(instance.gameObject);
        return instance;
    }

    private static GameObject GetPrfab(TransitionType type)
    {
        string path;
        // Unlisted types fall back to the default UI/Transition prefab.
        switch (type)
        {
            case TransitionType.Wolf:
                path = "UI/TransitionWolf";
                break;
            case TransitionType.QuickLoad:
                path = "UI/TransitionTransparent";
                break;
            case TransitionType.Battle:
                path = "UI/TransitionBattle";
                break;
            case TransitionType.AssetBundle:
                path = "UI/TransitionAssetBundle";
                break;
            case TransitionType.SurvivalBattle:
                path = "UI/TransitionSurvivalBattle";
                break;
            default:
                path = "UI/Transition";
                break;
        }
        return Resources.Load(path) as GameObject;
    }


    public class Lock
    {
        Transition parent;
        public Lock(Transition parent)
        {
            this.parent = parent;
        }
        public void Release()
        {
            // The Unity null check skips the release when the overlay has already been destroyed.
            if (parent)
            {
                parent.Release(this);
            }
        }
    }

    public UnityEngine.Animation FadingAnimation;

    public UnityEngine.AnimationClip FadeOutClip;

    [SerializeField] private UILabel mainLabel;
    [SerializeField] private UIProgressBar progress;
    [SerializeField] private GameObject[] hideOnFadeOut;
    [SerializeField] private UISprite bgImage;
    public UITweener tweener;

    HashSet<Lock> locks = new HashSet<Lock>();
    Queue<Action> onReleaseActions = new Queue<Action>();
    TranstionState state;

    void Awake()
    {
        
        GameObjectUtils.SetActiveIfExists(progress, false);

        state = TranstionState.FadingIn;

        // Without an auto-playing fade animation, the overlay counts as faded in straight away.
        if (FadingAnimation == null || !FadingAnimation.playAutomatically)
        {
            state = TranstionState.FadedIn;
        }
        if (bgImage != null)
        {
            UnityAsset uAsset = TimedThemeUtils.GetLoadingScreenForLastUsedTheme();
            if (uAsset != null)
            {
                // The themed loading image is applied only if its bundle is already loaded;
                // nothing here loads it.
                if (ResourceLoader.Instance.IsLoaded(uAsset.id))
                {
                    ResourceLoader.Instance.LoadInto(bgImage, uAsset);
                }
                else
                {
                    Logger.InfoCh("resource", "TimedThemes - image bundle not loaded yet!");
                }
            }
            else
            {
                Logger.InfoCh("resource", "TimedThemes - GetLoadingScreenForLastUsedTheme returning nothing!");
            }
        }
    }

    public static void WhenReleased(Action act)
    {
        // Runs at once when there is no overlay or no lock holds it; otherwise it waits for the
        // last Release.
        if (instance == null || instance.locks.Count == 0)
        {
            act();
            return;
        }
        instance.onReleaseActions.Enqueue(act);
    }

    public Lock Retain()
    {
        Lock unlock = new Lock(this);
        locks.Add(unlock);
        Logger.InfoCh("UI", "Transition.Retain. currently has " + locks.Count + " locks");
        return unlock;
    }

    public void Release(Lock unlock)
    {
        // Unknown or already released locks are ignored, so releasing the same lock twice has no
        // effect.
        if (locks.Contains(unlock))
        {
            locks.Remove(unlock);
            Logger.InfoCh("UI", "Transition.Release now has " + locks.Count + " locks. (will transition out on next update if no new)");
            if (locks.Count == 0)
            {
                // Queued actions run in order only when the count reaches 0. If no new lock
                // arrives, LateUpdate then starts the fade-out.
                while (onReleaseActions.Count > 0)
                {
                    onReleaseActions.Dequeue()();
                }
            }
        }
    }

    public void ReleaseAll()
    {
        // Clears the locks without running queued WhenReleased actions, then fades out with the
        // animation.
        int count = locks.Count;
        locks.Clear();
        Logger.InfoCh("UI", "Transition.ReleasedAll. had " + count + " locks.");
		Out(false);
    }

    void LateUpdate()
    {
        // Transition out whenever we have no locks, until an animation picks us up
        if (state != TranstionState.FadingOut)
        {
            // An overlay that is no longer the static instance, and is not fading out, destroys
            // itself.
            if (instance != this)
            {
                Destroy(gameObject);
                Logger.WarnCh("UI", "Invalid transition state, Transition object is not the same as the static instance. destroying self");
                return;
            }
            if (locks.Count == 0)
            {
                Out();
            }
        }
    }

    public void OnFadedIn()
    {
        Logger.InfoCh("UI", "Transition: Faded IN. is shared instance = " + (instance == this));
        state = TranstionState.FadedIn;
    }

    public void OnFadedOut()
    {
        // Unity's null check stops a call on an overlay that has already been destroyed.
        if (!this)
        {
            return;
        }
        Logger.InfoCh("UI", "Transition: Faded OUT. is shared instance = " + (instance == this));
        state = TranstionState.FadedOut;
        Destroy(gameObject);
    }

    void Out(bool instantly = false)
    {
        bool animate = true;
        // Calling Out while already fading out changes nothing, so the animation is not restarted.
        animate = state != TranstionState.FadingOut;
        state = TranstionState.FadingOut;

        Logger.InfoCh("UI", "Transition: Started Fading OUT, animate: " + animate + ". is shared instance = " + (instance == this));

        if (animate)
        {
            GameObjectUtils.SetAllActive(false, hideOnFadeOut);

            // An instant request, or a missing animation or clip, finishes the fade-out and
            // destroys the overlay right away.
            if (!instantly && FadingAnimation && FadeOutClip)
            {
                FadingAnimation.Play(FadeOutClip.name);
            }
            else
            {
                OnFadedOut();
            }
        }
    }
}
