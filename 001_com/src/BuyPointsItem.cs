/*
 * Drives one offer row of the buy-points dialog. Setup stores the parent dialog, event, amount and
 * completion callback, then fills the icon sprites, name label and cost. Purchase uses those
 * stored fields, so it only works after Setup. On the event's purchase callback it runs the
 * completion action and then closes the dialog.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using System;
using UnityEngine;

public class BuyPointsItem : MonoBehaviour
{
	[SerializeField] private UISprite[] iconSprites;
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private ResourceAmountSymbol costSymbol;

	private BuyPointsDialog dialog;
	private PointsEvent pointsEvent;
	private int purchaseAmount;
	private Action completeCallback; // let others know we just purchased points

	public void Setup(BuyPointsDialog parentDialog, PointsEvent eventData, int amount, Action onComplete)
	{
		this.dialog = parentDialog;
		this.pointsEvent = eventData;
		this.purchaseAmount = amount;
		this.completeCallback = onComplete;

		ResourceType purchaseResource = pointsEvent.GetPurchaseResource();

		// A custom resource visual that has an image wins; otherwise the event's score icon is
		// used. Every sprite in iconSprites gets the same image.
		if (iconSprites.Length > 0)
		{
			UnityAsset debugDisplayImage = null;
			ResourceVisual iconOverride = Config.Shared.GetResourceVisualById(pointsEvent.customResourceVisual);
			if (iconOverride != null)
			{
				debugDisplayImage = iconOverride.image;
			}
			if (debugDisplayImage == null)
			{
				debugDisplayImage = pointsEvent.GetScoreIcon();
			}
			foreach (var iconSprite in iconSprites)
			{
				ResourceLoader.Instance.LoadInto(iconSprite, debugDisplayImage);
			}
		}

		PopulateUtil.Populate(nameLabel, WolfLang.String(purchaseResource, purchaseAmount));

		if (costSymbol != null)
		{
			// The cost is worked out for the event's purchase resource and amount, but it is
			// always shown with the Premium symbol.
			int cost = ResourceCost.GetCostToBuyResource(purchaseResource, purchaseAmount, pointsEvent);
			// always premium
			costSymbol.Set(ResourceType.Premium, cost);
		}
	}

	public void Purchase()
	{
		// Inside the callback the completion action runs before the dialog closes.
		pointsEvent.PurchaseResource(purchaseAmount, () =>
		{
			if (completeCallback != null)
			{
				completeCallback();
			}
			dialog.Close();
		});
	}
}
