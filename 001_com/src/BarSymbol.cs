using UnityEngine;

/// <summary>
/// Progress bar: the main, secondary and tertiary bars are sized to their value's share of the
/// background width (the secondary bar usually previews the value after an upgrade).
/// </summary>
public class BarSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public UIWidget InternalBarBackground;

	[SymbolInternal]
	public UIWidget InternalMainBar;

	[SymbolInternal]
	public UIWidget InternalSecondaryBar;

	[SymbolInternal]
	public UIWidget InternalTertiaryBar;

	[SymbolInternal]
	public UILabel InternalTitleLabel;

	[SymbolInternal]
	public UILabel InternalValueLabel;

	protected float mainValue;
	protected float maxValue;
	protected float secondaryValue;
	protected float tertiaryValue;

	public string Title
	{
		get { return InternalTitleLabel ? InternalTitleLabel.text : null; }
		set
		{
			if (InternalTitleLabel)
			{
				InternalTitleLabel.text = value;
			}
		}
	}

	public float SecondaryValue
	{
		get { return secondaryValue; }
	}

	public void SetValue(float value, float max)
	{
		mainValue = value;
		maxValue = max;
		Fill(InternalMainBar, mainValue);
		// The other bars share the maximum, so they are resized with it.
		Fill(InternalSecondaryBar, secondaryValue);
		Fill(InternalTertiaryBar, tertiaryValue);
	}

	/// <summary>
	/// A max of 0 or less keeps the main bar's maximum.
	/// </summary>
	public void SetSecondaryValue(float value, float max = 0f)
	{
		secondaryValue = value;
		if (max > 0f)
		{
			maxValue = max;
		}
		Fill(InternalSecondaryBar, secondaryValue);
	}

	public void SetTertiaryValue(float value, float max = 0f)
	{
		tertiaryValue = value;
		if (max > 0f)
		{
			maxValue = max;
		}
		Fill(InternalTertiaryBar, tertiaryValue);
	}

	/// <summary>
	/// Share of the maximum, clamped to 0..1. Without a maximum any positive value fills the bar
	/// (a completed row is set as 1 of 0).
	/// </summary>
	protected float GetFraction(float value)
	{
		if (maxValue <= 0f)
		{
			return value > 0f ? 1f : 0f;
		}
		return Mathf.Clamp01(value / maxValue);
	}

	private void Fill(UIWidget bar, float value)
	{
		if (bar && InternalBarBackground)
		{
			bar.width = Mathf.RoundToInt(InternalBarBackground.width * GetFraction(value));
		}
	}
}
