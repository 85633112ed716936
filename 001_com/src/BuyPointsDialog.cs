using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

public class BuyPointsDialog : BaseDialog
{
	[SerializeField] private BuyPointsItem[] items;

	/// <summary>
	/// Returns null if the prefab can't be loaded or the dialog can't be added; onComplete is then
	/// never called.
	/// </summary>
	public static BaseDialog Show(PointsEvent pointsEvent, Action onComplete)
	{
		var prefab = (GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.buyPointsDialog, false);
		if (prefab != null)
		{
			var inst = RootUI.AddDialogPrefab<BuyPointsDialog>(prefab);
			if (inst != null)
			{
				inst.Setup(pointsEvent, onComplete);
				return inst;
			}
		}
		return null;
	}

	private void Setup(PointsEvent pointsEvent, Action onComplete)
	{
		int[] multiples = Config.Shared.globals.pointsEventBuyMultiples;
		// Only as many offers as both the prefab slots and the configured multiples allow; extra
		// slots are hidden.
		int numItemsVisible = Mathf.Min(items.Length, multiples.Length);

		int currentPoints = pointsEvent.GetCurrentScore();
		int totalPossiblePoints = pointsEvent.CalcMaxRewardScore();

		// work out how many points are actually buyable
		int absoluteBuyablePoints = Mathf.Max(totalPossiblePoints - currentPoints, 0);

		for (int i = 0; i < items.Length; ++i)
		{
			BuyPointsItem item = items[i];
			if (i >= numItemsVisible)
			{
				item.gameObject.SetActive(false);
				continue;
			}
			int multiple = multiples[i];
			int purchaseAmount = multiple * pointsEvent.resourceBuyIncrement;
			// if we're offering something greater than the max buyable amount then slice it down
			if (purchaseAmount >= absoluteBuyablePoints)
			{
				purchaseAmount = absoluteBuyablePoints;
				// stop after we've generated the final cheap buy option
				numItemsVisible = i + 1;
			}
			item.Setup(this, pointsEvent, purchaseAmount, onComplete);
		}
	}
}
