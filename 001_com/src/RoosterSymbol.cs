using UnityEngine;

/// <summary>
/// Notification badge. The count comes from Refresh(count) or from a formula; the badge shows
/// while the count is above zero. The number is shown up to CapValue ("N+" above it); with
/// CapValue 0 the badge shows no number.
/// </summary>
public class RoosterSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public GameObject InternalBadge;

	[SymbolInternal]
	public UILabel InternalLabel;

	public int CapValue = 99;

	/// <summary>
	/// Re-evaluates the formula every frame, for counts that change without an event.
	/// </summary>
	public bool RefreshEveryFrame;

	private RoosterDelegate formula;
	private int count;

	void OnEnable()
	{
		if (formula != null)
		{
			Refresh();
		}
	}

	void Update()
	{
		if (RefreshEveryFrame && formula != null)
		{
			Refresh();
		}
	}

	/// <summary>
	/// Sets the formula and applies its count at once.
	/// </summary>
	public void SetRoosterFormula(RoosterDelegate roosterFormula)
	{
		formula = roosterFormula;
		Refresh();
	}

	/// <summary>
	/// Re-evaluates the formula; without one the last count is shown again.
	/// </summary>
	public void Refresh()
	{
		if (formula != null)
		{
			count = formula();
			GameObjectUtils.SetActiveIfExists(InternalBadge, count > 0);
		}
		UpdateLabel();
	}

	public void Refresh(int newCount)
	{
		count = newCount;
		GameObjectUtils.SetActiveIfExists(InternalBadge, count > 0);
		UpdateLabel();
	}

	private void UpdateLabel()
	{
		if (!InternalLabel)
		{
			return;
		}
		if (CapValue <= 0)
		{
			InternalLabel.gameObject.SetActive(false);
			return;
		}
		InternalLabel.gameObject.SetActive(true);
		InternalLabel.text = count > CapValue ? CapValue + "+" : count.ToString();
	}
}
