// Stand-in for NGUI's UIRoot (UI toolkit): the top of a UI, whose height in UI pixels sets the pixel size adjustment against the screen.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public static List<UIRoot> list = new List<UIRoot>();

	public enum Scaling
	{
		Flexible,
		Constrained,
		ConstrainedOnMobiles,
	}

	public Scaling scalingStyle = Scaling.Flexible;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
	public bool fitWidth = false;
	public bool fitHeight = true;

	/// <summary>The height of the screen in UI pixels.</summary>
	public int activeHeight
	{
		get
		{
			if (scalingStyle == Scaling.Flexible)
			{
				int h = Mathf.Max(2, Screen.height);
				if (h < minimumHeight) return minimumHeight;
				if (h > maximumHeight) return maximumHeight;
				return h;
			}
			if (fitWidth && !fitHeight && Screen.height > 0)
				return Mathf.RoundToInt(manualWidth * (float)Screen.height / Mathf.Max(1, Screen.width));
			return manualHeight;
		}
	}

	/// <summary>UI pixels per screen pixel.</summary>
	public float pixelSizeAdjustment
	{
		get
		{
			int height = Mathf.RoundToInt(Screen.height);
			return height == -1 ? 1f : GetPixelSizeAdjustment(height);
		}
	}

	public float GetPixelSizeAdjustment(int height)
	{
		height = Mathf.Max(2, height);
		if (scalingStyle == Scaling.Constrained) return (float)manualHeight / height;
		if (height < minimumHeight) return (float)minimumHeight / height;
		if (height > maximumHeight) return (float)maximumHeight / height;
		return 1f;
	}

	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = go != null ? NGUITools.FindInParents<UIRoot>(go) : null;
		return (root != null) ? root.pixelSizeAdjustment : 1f;
	}

	protected virtual void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	protected virtual void OnDisable()
	{
		list.Remove(this);
	}
}
