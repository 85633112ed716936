/*
 * Stacks toast notifications downward from the stacker's origin and releases delayed ones on a
 * schedule. Toast handles one toast's fade-and-shrink removal and its position tweens.
 * ToastStacker parents new toasts, keeps them oldest first and trims older non-sticky ones beyond
 * AmountToShow. It re-lays the stack after each add or removal. Scheduled toasts wait deactivated
 * in a queue until Update's running clock reaches their time, and at most one is released per
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;

public class Toast : MonoBehaviour
{
	public bool Sticky = false;
	public bool HasAppeared;
	public TweenPosition PositionTween;
	public TweenAlpha AlphaTween;
	public LabelSymbol Labels;
	public ButtonSymbol Button;
	public Transform sizingNode;

	/// <summary>
	/// Set once a fade-out starts, so a toast disabled during the fade is destroyed in OnDisable.
	/// </summary>
	private bool removed = false;

	public void Remove()
	{
		if (!this) 
		{
			return;
		}
		
		// A toast inactive in the hierarchy gets no fade and is destroyed at once.
		if(!gameObject.activeInHierarchy)
		{
			Destroy(gameObject);
			return;
		}

		removed = true;

		// The previous alpha tween is stopped and destroyed before the fade-out starts, so only
		// one alpha tween drives the toast.
		if(AlphaTween)
		{
			AlphaTween.enabled = false;
			Destroy(AlphaTween);
		}

		var duration = 0.25f;
		AlphaTween = TweenAlpha.Begin(gameObject, duration, 0);
		TweenScale.Begin(gameObject, duration, new Vector3(0.5f,0.5f,1));
		AlphaTween.AddOnFinished(delegate() {
			Destroy(gameObject);
		});
	}

	void OnDisable()
	{
		if(removed)
		{
			Destroy(gameObject);
		}
	}

	public UITweener MoveTo(Vector3 destination, float duration = 0.25f)
	{
		UITweener tween = null;

		// A zero or negative duration jumps straight to the destination and returns null, so
		// callers can attach finish callbacks only when a tween exists.
		if(duration <= 0)
		{
			this.transform.localPosition = destination;
		}
		else
		{
			PositionTween = TweenPosition.Begin(gameObject, duration, destination);
			PositionTween.worldSpace = false;
			PositionTween.from = transform.localPosition;
			PositionTween.to = destination;
			tween = PositionTween;
		}
		return tween;
	}

	public void SetNotification(com.torvinex.wolf.config.DefaultNotification config)
	{
		if(Labels)
		{
			if (config.title != null)
				Labels.SetText(Lang.Tran(config.title));
			if (config.subtitle != null)
				Labels.SetText2(Lang.Tran(config.subtitle));
		}
		if(Button && !string.IsNullOrEmpty(config.url))
		{
			Button.ResetOnClick(
				delegate(ButtonSymbol sym){
					Application.OpenURL(config.url);
				});
		}
	}

}

public class ToastStacker : MonoBehaviour
{
    /// <summary>
    /// Counted from the newest toast. Sticky toasts are never trimmed but still use up this count.
    /// </summary>
    public int AmountToShow = 2;
    public float toastMargin = 10;
    public GameObject testToastTemplate;
    public float slideInDuration = 0.5f;
    public float pushUpDuration = 0.5f;

    readonly List<Toast> toasts = new List<Toast>();
    Queue<ScheduledToast> schedule = new Queue<ScheduledToast>();

    /// <summary>
    /// relativeTime is advanced by Update. lastToastTime is the time on that clock when the most
    /// recently scheduled toast is due.
    /// </summary>
    float relativeTime = 0;
    float lastToastTime = 0;

    int NonStickyToastCount { get { return toasts.FindAll(a => a.Sticky == false).Count; } }

    public Toast AddToast(GameObject newToastObj)
    {
        return AddToast(newToastObj.AddMissingComponent<Toast>());
    }

    public Toast AddToast(Toast newToast)
    {
        newToast.gameObject.SetActive(true);

        // preserve scale, it gets reset by parenting or messes up the tween alpha/scale
        Vector3 scale = newToast.transform.localScale;
        newToast.transform.parent = gameObject.transform;
        newToast.transform.localScale = scale;


        float rootY = 0;

        if (toasts.Any())
        {
            // A new toast goes just below the bottom edge of the last toast, less toastMargin.
            rootY = CalculateToastBounds(toasts.Last()).min.y - toastMargin;
        }

        Bounds toastDimensions = CalculateToastBounds(newToast);
        toasts.Add(newToast);

        // This places the toast's right edge at x = 0, while RepositionToast tweens its left edge
        // there. With x bounds 0..200, the toast starts at x = -200 and slides to 0.
        newToast.MoveTo(new Vector3(-toastDimensions.max.x, rootY - toastDimensions.max.y), duration: 0);

        // Trimming runs before the layout, so removed toasts take no space.
        RemoveExpiredToast();
        RepositionToast();

        return newToast;
    }

    public Toast ScheduleToast(GameObject newToastObj, float delayFromLast)
    {
        return ScheduleToast(newToastObj.AddMissingComponent<Toast>(), delayFromLast);
    }

    public Toast ScheduleToast(Toast newToast, float delayFromLast)
    {
        newToast.gameObject.SetActive(false);

        // With no non-sticky toast shown and nothing queued, delays count from now; otherwise they
        // chain after the last scheduled toast. At relativeTime 10, delays of 2 and 3 release
        // toasts at 12 and 15.
        if (NonStickyToastCount == 0 && schedule.Count == 0) {
            lastToastTime = relativeTime;
        }

        lastToastTime += delayFromLast;
        schedule.Enqueue(new ScheduledToast (newToast, lastToastTime));

        return newToast;
    }

    void Update()
    {
        if (schedule.Count > 0)
        {
            // Only the head is checked, so a due toast waits behind an earlier one.
            float nextToastTime = schedule.Peek().Time;

            if (relativeTime >= nextToastTime)
            {
                AddToast(schedule.Dequeue().Toast);
            }
        }

        relativeTime += Time.deltaTime;
    }

    void RemoveExpiredToast()
    {
        int countToShow = AmountToShow;

        // Walks from newest to oldest. With AmountToShow 2 and toasts [A, B sticky, C], C and B
        // use up the count and A is removed.
        for (int i = toasts.Count - 1; i >= 0; i--)
        {
            Toast toast = toasts[i];

            if(countToShow <= 0 && !toast.Sticky)
            {
				toast.Remove();
                toasts.RemoveAt(i);
            }
			else
            {
                countToShow--;
            }
        }
    }

    public void RemoveToast(GameObject notificationItem)
    {
        if (notificationItem == null) return;

        Toast toast = notificationItem.GetComponent<Toast>();
        if (!toast)
        {
            Logger.Warn("Missing toast component in notification " + notificationItem);
            return;
        }

        toasts.Remove(toast);
		toast.Remove();

        // The stack is re-laid only while the stacker is active.
        if(gameObject.activeInHierarchy)
        {
            RepositionToast();
        }
    }

	/// <summary>
	/// Returns a new list holding matching shown toasts first, then matching queued toasts in
	/// release order.
	/// </summary>
	public IList<Toast> GetActiveOrQueuedToasts(Predicate<Toast> predicate)
	{
		List<Toast> toasts = new List<Toast>();
		toasts.AddRange(this.toasts.FindAll(t => predicate(t)));
		
		foreach (var scheduledToast in schedule)
		{
            if (predicate(scheduledToast.Toast))
            {
                toasts.Add(scheduledToast.Toast);
            }
		}

		return toasts;
	}

	public void RemoveAll()
	{
		for (int i = this.toasts.Count - 1; i >= 0; i--)
        {
            // Index 0 is taken on each pass, so the loop runs once for every toast in the list and
            // empties it.
            Toast toast = this.toasts[0];
            this.toasts.RemoveAt(0);
            if(toast)
            {
                toast.Remove();
            }
		}
		this.schedule.Clear();
	}
	
    void RepositionToast()
    {
        // Each toast's top edge goes at y, which then drops by the toast's height plus the margin.
        // With heights 40 and 60 and a margin of 10, the tops land at 0 and -50.
        float y = 0;

        foreach (var toast in toasts)
        {
            Bounds toastDimensions = CalculateToastBounds(toast);

            var pos = new Vector3(-toastDimensions.min.x, y - toastDimensions.max.y);
            var tween = toast.MoveTo (pos, 0.25f);

            if(tween != null)
            {
                // The toast is copied to a local so the finish callback sets HasAppeared on this
                // toast.
                Toast appearingToast = toast;
				tween.AddOnFinished(delegate() 
                {
					appearingToast.HasAppeared = true;
                });
            }

            y -= toastDimensions.size.y + toastMargin;
        }
    }

    Bounds CalculateToastBounds(Toast toast)
    {
        // When a sizingNode is set, its widget bounds size the toast instead of the whole toast
        // hierarchy.
        if (toast.sizingNode != null)
        {
            return NGUIMath.CalculateRelativeWidgetBounds(toast.sizingNode, true);
        }

        return NGUIMath.CalculateRelativeWidgetBounds(toast.transform, true);
    }

    public void AddTestToast()
    {
        GameObject toastObj = (GameObject)ResourceLoader.Instantiate(testToastTemplate);
        toastObj.name = "Test toast " + DateTime.Now.ToString("T");

        AddToast(toastObj);
    }

    class ScheduledToast
    {
        public Toast Toast;
        public float Time;

        public ScheduledToast(Toast toast, float time)
        {
            Toast = toast;
            Time = time;
        }
    }
}
