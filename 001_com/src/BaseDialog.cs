/*
 * Adds shared behavior to dialogs: fade and scale tweens on open and close, analytics events for
 * views and closes with time on screen, a session context pushed while shown, session queues
 * pumped each frame, and child dialogs closed with their parent. The context is pushed after the
 * open transition and removed first thing in the close transition. Visible time runs from enable
 * or show until disable or close, and is reported with the close event.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System;
using UnityEngine;

// stick this component on your dialogs to give them some sexy in/out behavior (this places it on the dialog root object)
public class BaseDialog : SABaseDialog, IUIActionHandler
{
    private DialogTypeContext _dialogContext;

    public DialogContainer SubDialogs = new DialogContainer();
    
    private TimeSpan? timeShownFor;
    private DateTime? timeOpened;

    /// <summary>
    /// Created on first use with the name from GetDialogContextClassName, so the same context
    /// object is pushed and later removed.
    /// </summary>
    protected DialogTypeContext DialogContext
    {
        get
        {
            if (_dialogContext == null)
            {
                _dialogContext = new DialogTypeContext(Config.GameHandle.Root);
                _dialogContext.dialogClass = GetDialogContextClassName();
            }
            return _dialogContext;
        }
    }

    protected virtual bool TrackEventsAutomatically
    {
        get { return true;}
    }

    public virtual bool PlaySounds
    {
        get { return true; }
    }


    public override void DialogShown()
    {
        base.DialogShown();
        // Showing the dialog restarts the visible-time clock.
        if (TrackEventsAutomatically)
        {
            TrackEvent("app.view");
            timeShownFor = null;
            timeOpened = DateTime.Now;
        }
    }

    protected virtual void OnEnable()
    {
        timeShownFor = null;
        timeOpened = DateTime.Now;
    }

    protected virtual void OnDisable()
    {
        CaptureTimeShownFor();
    }

    /// <summary>
    /// Records the elapsed time once and clears the start, so a later disable or close does not
    /// replace it with a longer span.
    /// </summary>
    private void CaptureTimeShownFor()
    {
        if (timeOpened != null)
        {
            timeShownFor = DateTime.Now - (DateTime)timeOpened;
            timeOpened = null;
        }
    }

    protected void TrackEvent(string eventName, Dictionary<string, string> parameters = null)
    {
        if (parameters == null)
        {
            parameters = new Dictionary<string, string>();
        }
        AddTrackingParameters(parameters);
        Analytics.TrackEvent(eventName, parameters);
    }

    protected virtual string GetTrackingAppFunnelPage()
    {
        return GetDialogContextClassName();
    }

    protected virtual void AddTrackingParameters(Dictionary<string, string> parameters)
    {
        string appFunnelPage = GetTrackingAppFunnelPage();
        // A caller-supplied app_funnel_page is kept; the default only fills a missing one.
        if (!string.IsNullOrEmpty(appFunnelPage) && !parameters.ContainsKey(Analytics.EventParam.app_funnel_page.ToString()))
        {
            parameters[Analytics.EventParam.app_funnel_page.ToString()] = appFunnelPage;
        }
    }

    protected virtual string GetDialogContextClassName()
    {
        return GetType().Name;
    }

    protected virtual void ApplyContext()
    {
        Session.Instance.Context.PushContext(DialogContext);
    }

    protected void RemoveContext()
    {
        if (_dialogContext != null)
        {
            Session.Instance.Context.RemoveContext(_dialogContext);
        }
    }

    protected override void TransitionDialogIn()
    {
        if (PlaySounds)
        {
            Sound.PostEvent("window_open");
        }

        gameObject.SetActive(true);
        var panel = GetComponent<UIPanel>();
        if (panel)
        {
            var ui = RootUI.Instance;
            // A fade time of zero or less skips the tweens and returns at once.
            float t = ui.DialogFadeIn;
            if(t <= 0)
                return;

            panel.alpha = 0.0f;
            var ta = TweenAlpha.Begin(panel.gameObject, t, 1.0f);
            // ignoreTimeScale lets the fade run even when the game's time scale is zero.
            ta.delay = 0.03f;
            ta.ignoreTimeScale = true;
            ta.method = UITweener.Method.EaseOut;
                
            float s = ui.DialogFadeInScale;
            // The scale tween runs only for a positive factor other than 1: the panel starts at
            // that scale and tweens to full size.
            if(s > 0.0f && s != 1.0f)
            {
                panel.transform.localScale = Vector3.one * s;
                var t_s = TweenScale.Begin(panel.gameObject, t, Vector3.one);
                t_s.method = UITweener.Method.EaseOut;
            }
        }

        ApplyContext();
    }

    protected override void Update()
    {
        base.Update();

        // The non-battle queue is popped only while this dialog is not blocking; the IAP queue is
        // popped every frame.
        if (!IsBlocking)
        {
            Session.Instance.Queues.PopNonBattleQueue();
        }

        Session.Instance.Queues.PopNonBattleIAPQueue();
    }

    protected override void TransitionDialogOut()
    {
        RemoveContext();

        // A dialog that is hidden rather than closed is only deactivated, not destroyed.
        if (!IsClosed)
        {
            gameObject.SetActive(false);
            return;
        }

        var panel = GetComponent<UIPanel>();
        if (panel)
        {
            var ui = RootUI.Instance;
            float t = ui.DialogFadeOut;
            // An inactive object would not run a tween, so that case and a zero fade time both
            // lead to immediate destruction.
            if(!gameObject.activeInHierarchy || t <= 0)
            {
                gameObject.SetActive(false);
                Destroy(gameObject);
            }
            else
            {
                float s = ui.DialogFadeOutScale;
                if(s > 0.0f && s != 1.0f)
                {
                    var t_s = TweenScale.Begin(panel.gameObject, t, Vector3.one * s);
                    t_s.method = UITweener.Method.EaseOut;
                }
                
                var ta = TweenAlpha.Begin(panel.gameObject, t, 0.0f);
                ta.method = UITweener.Method.EaseOut;
                // The object is destroyed only when the fade-out tween finishes.
                ta.SetOnFinished(() => 
                {
                    Destroy(gameObject);
                });
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    protected void TrackCloseEvent()
    {
        var parameters = new Dictionary<string, string>();
        // Captures the time first, so a dialog that is still enabled at close reports the span up
        // to now.
        CaptureTimeShownFor();
        if (timeShownFor != null)
        {
            parameters[Analytics.EventParam.ig_time_taken.ToString()] = ((TimeSpan)timeShownFor).TotalSeconds.ToString();
        }
        TrackEvent("app.dialog.close", parameters);
    }

    public override void Close()
    {
        // The IsClosed check keeps repeated Close calls from closing sub-dialogs again or sending
        // a second close event.
        if (!IsClosed)
        {
            // Children close before the parent.
            SubDialogs.Close();
            base.Close();
            if (TrackEventsAutomatically)
            {
                TrackCloseEvent();
            }
        }
    }

    public ComponentType OpenSubDialog<ComponentType>(GameObject prefab) where ComponentType : BaseDialog
    {
        ComponentType dialog = RootUI.AddDialogPrefab<ComponentType>(prefab);
        // Registering the dialog in SubDialogs makes it close when this dialog closes.
        SubDialogs.AddDialog(dialog);
        return dialog;
    }

    public ComponentType OpenSubDialog<ComponentType>(ComponentType componentPrefab) where ComponentType : BaseDialog
    {
        return OpenSubDialog<ComponentType>(componentPrefab.gameObject);
    }
}
