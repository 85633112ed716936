/*
 * Context panel for a sellable building that shows its description and a sell button labelled with
 * the template's sell value. A click asks for confirmation, then enqueues a sell command and ends
 * the context through End. If the payout would push a capped resource past the player's cap, a
 * warning dialog states how much would be lost.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasContextSell : CanvasContextBase
{
	public UILabel ItemDescLabel;
	public WolfButton sellButton;
	

	protected virtual void Start()
	{
		if (sellButton != null)
		{
			var coinButton = sellButton.GetComponent<ButtonSymbol>();
			
			if (coinButton && coinButton.ClickTarget == null)
			{
				coinButton.OnClick += button => SellButtonClicked();
			}
		}
	}

	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		
		PopulateUtil.Populate(this.ItemDescLabel, EntityConfigUtils.GetDesc(this.buildingTemplate));
		
		bool shouldActivate = false;

		// The button shows only when the template has a sell value and the button carries a
		// ResourceAmountSymbol; otherwise it is hidden.
		if (sellButton != null && buildingTemplate != null && buildingTemplate.sellValue != null)
		{
			var sellButtonSymbol = sellButton.GetComponent<ResourceAmountSymbol>();
			
			if (sellButtonSymbol != null)
			{
				shouldActivate = true;
				sellButtonSymbol.Set(this.buildingTemplate.sellValue.type, this.buildingTemplate.sellValue.amount);
				
			}
		}

		GameObjectUtils.SetActiveIfExists(this.sellButton, shouldActivate);
	}

	public virtual void SellButtonClicked()
	{
		// Stops if the entity is gone or was removed after the panel was populated.
		if (this.CurrentEntity == null || this.CurrentEntity.IsRemoved) 
		{
			return;
		}
		
		WorldView.Current.Camera.StopZooming();
		
		EntityBuilding building = this.CurrentEntity.Building;

		// Cap check: holding 900 gold with a cap of 1000 and a sell value of 300 gives 1200 >
		// 1000, so the warning dialog opens instead.
		if(ConfigUtils.HasCap(this.buildingTemplate.sellValue.type) && Session.Instance.Profile.Resources.Get(this.buildingTemplate.sellValue.type) + this.buildingTemplate.sellValue.amount > Session.Instance.Profile.Resources.GetCap(this.buildingTemplate.sellValue.type))
		{
			WarnAboutResourceCapConsume(building, this.buildingTemplate);
		}
		else
		{
			BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-1");
			data.Headline = Lang.Tran("confirm-building-sell-title").ToUpper();
			var sell=this.buildingTemplate.sellValue;
			data.Body = Lang.Tran("confirm-building-sell-body",
			                      new Dictionary<string, string> {
				{ "Amount", StringUtils.AddCommasToNumber(sell.amount) },
				{ "Resource", WolfLang.GetName(sell.type)}
			});
			// Cancel maps to a null action; only the sell button enqueues the command and calls
			// End, which raises Ended.
			data.Buttons = new Dictionary<string, Action>();
			data.Buttons.Add(Lang.Tran("button-cancel","Cancel"), null);
			data.Buttons.Add(Lang.Tran("sell","Sell"), () =>
				{
					comms.SellBuildingCommand.CreateAndEnqueue(building, this.buildingTemplate,null);
					End();
				});
			BasicDialog.Show(data);
		}
	}
	
	private void WarnAboutResourceCapConsume(EntityBuilding building, BuildingTemplate buildingTemplate)
	{
		ResourceType type = buildingTemplate.sellValue.type;
		int amt = buildingTemplate.sellValue.amount;
		
		BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-1");
		data.Headline = Lang.Tran("confirm-building-sell-title",
		                          new Dictionary<string, string> {
				{ "Resource", WolfLang.GetName(type) }
			},
			"CONFIRM [Resource] USAGE"
		).ToUpper();
		
		var fitsAmount = (Session.Instance.Profile.Resources.Get(type) + amt);
		// In the example above, 1200 − 1000 gives 200 lost.
		var losesAmount = fitsAmount - Session.Instance.Profile.Resources.GetCap(type);
		
		data.Body = Lang.Tran("confirm-building-sell",
		                      new Dictionary<string, string> {
				{ "Amount", amt.ToString() },
				{ "Resource", WolfLang.GetName(type)},
				{ "LoseAmount" ,losesAmount.ToString() }
			},
			"Are you sure you want to use [Amount] [Resource]? You don't have enough [Resource] Storage to fit it all. If you use it now, you will lose [LoseAmount] [Resource]."
		);
		
		data.Buttons = new Dictionary<string, Action>();
		data.Buttons.Add(Lang.Tran("button-cancel","Cancel"), null);
		// Reuses the "sell" key, with "Use" as its fallback text.
		data.Buttons.Add(Lang.Tran("sell","Use"), () =>
			{
				comms.SellBuildingCommand.CreateAndEnqueue(building, buildingTemplate,null);
				End();
			});
		
		BasicDialog.Show(data);
	}
}
