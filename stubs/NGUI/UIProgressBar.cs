// Stand-in for NGUI's UIProgressBar (UI toolkit): keeps a 0..1 value, fills its foreground sprite and notifies onChange.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a value clamped to 0..1 and, when numberOfSteps is above one, snapped to steps; Set runs
/// onChange, with current guarding against nested calls, and ForceUpdate shows the value only as a
/// filled foreground sprite's fill amount.
/// </summary>
public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection
	{
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom,
	}

	public static UIProgressBar current;

	public delegate void OnDragFinished();
	public OnDragFinished onDragFinished;

	/// <summary>
	/// This stub never moves the thumb, unlike NGUI, which positions it to match the value.
	/// </summary>
	public Transform thumb;

	[SerializeField] protected UIWidget mBG;
	[SerializeField] protected UIWidget mFG;
	[SerializeField] protected float mValue = 1f;
	[SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;

	public int numberOfSteps = 0;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	public UIWidget foregroundWidget
	{
		get { return mFG; }
		set { mFG = value; }
	}

	public UIWidget backgroundWidget
	{
		get { return mBG; }
		set { mBG = value; }
	}

	public FillDirection fillDirection
	{
		get { return mFill; }
		set
		{
			if (mFill != value)
			{
				mFill = value;
				ForceUpdate();
			}
		}
	}

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set { Set(value, true); }
	}

	public float alpha
	{
		get
		{
			if (mFG != null) return mFG.alpha;
			if (mBG != null) return mBG.alpha;
			return 1f;
		}
		set
		{
			if (mFG != null) mFG.alpha = value;
			if (mBG != null) mBG.alpha = value;
		}
	}

	/// <summary>Sets the value (clamped to 0..1); a change runs onChange while the bar is active.</summary>
	protected void Set(float input, bool notify)
	{
		float val = Mathf.Clamp01(input);
		if (mValue != val)
		{
			float before = value;
			mValue = val;
			if (before != value)
			{
				ForceUpdate();
				if (notify && current == null && NGUITools.GetActive(this) && onChange.Count > 0)
				{
					current = this;
					EventDelegate.Execute(onChange);
					current = null;
				}
			}
		}
	}

	/// <summary>A filled foreground sprite shows the value as its fill amount.</summary>
	public virtual void ForceUpdate()
	{
		var sprite = mFG as UIBasicSprite;
		if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
		{
			bool reverse = mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom;
			sprite.fillAmount = reverse ? 1f - value : value;
		}
	}

	protected virtual void Start()
	{
		ForceUpdate();
	}
}
