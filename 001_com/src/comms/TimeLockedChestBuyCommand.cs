/*
 * Buys a time-locked chest. StartCoroutine records the current server time and runs BuyCoroutine
 * under a quick-load transition, and BuyCoroutine waits on this.Execute(result). The
 * request-building Execute spends the chest cost locally before any answer arrives, fills the
 * request and tracks an analytics event. When the response lacks a chest payload, the coroutine
 * shows an error dialog. On a non-Ok status it adds the stored cost back and shows a dialog for
 * that status, and on Ok it updates the profile's time-locked chest data. The transition is
 * released at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

namespace comms
{
	public class TimeLockedChestBuyCommand : WolfServiceCommand
	{
		private TimeLockedChestTemplate timeLockedChest;
		/// <summary>
		/// Server time captured in StartCoroutine, before the request is built; it is sent as a
		/// Unix millisecond timestamp.
		/// </summary>
		private DateTime buyChestTime;
		/// <summary>
		/// Set by Execute and read by BuyCoroutine to refund a failed purchase; it stays unset if
		/// Execute returned early because the chest had no item.
		/// </summary>
		private Resource chestCost;
		
		public TimeLockedChestBuyCommand() : base()
		{
		}
		
		
		public static Coroutine StartCoroutine(TimeLockedChestTemplate timeLockedChest)
		{
			var command = new TimeLockedChestBuyCommand();
			command.timeLockedChest = timeLockedChest;
			command.buyChestTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
			
			return Session.Instance.StartCoroutine(command.BuyCoroutine());
		}
		
		/// <summary>
		/// Buy the timelocked chest, show the result to player and update the state in profile.
		/// </summary>
		private IEnumerator BuyCoroutine()
		{
			var transition = Transition.Show(TransitionType.QuickLoad);
			WolfServiceResult result = new WolfServiceResult();
			yield return Session.Instance.StartCoroutine(this.Execute(result));

			// With no response at all, no dialog is shown and nothing is refunded; only the
			// transition release below runs.
			if (result.Response != null)
			{
				// A response without the chest payload shows the generic error and does not refund
				// the cost.
				if (result.Response.timeLockedChestBuy == null)
				{
					ShowError();
				}
				else if (result.Response.timeLockedChestBuy.status != RespTimeLockedChestBuy.TimeLockedChestBuyStatus.Ok)
				{
					// The refund runs for every non-Ok status, before the status-specific dialog.
					Session.Instance.Profile.Resources.Add(chestCost);
					//refund.
					switch (result.Response.timeLockedChestBuy.status)
					{
						case RespTimeLockedChestBuy.TimeLockedChestBuyStatus.ChestNotAvailable:
							ShowUnavailableError();
							break;
						default:
							ShowError();
							break;
					}
				}
				else
				{
					UpdateTimeLockedDataInProfile(Session.Instance.Profile, this.timeLockedChest);
				}
			}

			// Reached on every branch above, so the quick-load transition never outlives the
			// coroutine.
			transition.Release();
		}
		
		/// <summary>
		/// Display when we have an error about chest availability.
		/// </summary>
		private void ShowUnavailableError()
		{
			var data = new BasicDialog.DialogData("title-headline-2");
			data.Title = Lang.Tran("buychest-noreward-title", "Chest");
			data.Headline = Lang.Tran("buychest-noreward-headline", "Sorry!");
			data.Body = Lang.Tran("buychest-unavailable", "This chest is not currently available.");
			BasicDialog.Show(data);
		}
		
		private void ShowError()
		{
			var data = new BasicDialog.DialogData("title-headline-2");
			data.Title = Lang.Tran("buychest-noreward-title", "Chest");
			data.Headline = Lang.Tran("buychest-noreward-headline", "Sorry!");
			data.Body = Lang.Tran("buychest-noreward", "Better luck next time...");
			BasicDialog.Show(data);
		}
		
		protected override void Execute(WolfServiceReq req)
		{
            ShopChestItem chestItem = this.timeLockedChest.chest;
            // Without a chest item, the error dialog is shown and no request payload is set;
            // chestCost keeps its unset value.
            if (chestItem == null)
			{
				ShowError();
				return;
			}
			this.chestCost = chestItem.cost;
			
			// Local spend happens before the server confirms; BuyCoroutine adds chestCost back on
			// a non-Ok status.
			Session.Instance.Profile.Resources.Spend(chestItem.cost);
			
			req.timeLockedChestBuy = new ReqTimeLockedChestBuy()
			{
				shopChestId = this.timeLockedChest.id,
                chestBuyTime = DateUtils.DateTimeToUnixMSTimestamp(this.buyChestTime),
                cost = chestItem.cost
			};

            string eventType = "ig.buy";
            Dictionary<string, string> customParams = new Dictionary<string, string>()
            {
                {"ig_item", chestItem.id},
                {"ig_currency_type_spend", chestItem.cost.type.ToString()},
                {"ig_currency_quantity_spend", chestItem.cost.amount.ToString()},
                {"ig_item_quantity","1"},
                {"ig_item_group","chest"}
            };

            Analytics.TrackEvent(eventType, customParams);
		}
		
		/// <summary>
		/// Update time locked chest data in profile if the command is successful.
		/// </summary>
		/// <param name="profile">Profile.</param>
		/// <param name="timeLockedChest">Time locked chest.</param>
		private void UpdateTimeLockedDataInProfile(PlayerProfile profile, TimeLockedChestTemplate timeLockedChest)
		{
			// Uses the time at which the response is handled (ServerTime.NowMs), not buyChestTime.
			TimeLockedChestValidator.UpdateDataInProfile(ref profile, timeLockedChest, ServerTime.NowMs);
		}
	}
}
