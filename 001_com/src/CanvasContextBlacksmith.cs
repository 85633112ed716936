/*
 * Context panel for the troop-upgrade building. It shows either the troop upgrade in progress,
 * with its countdown and skip cost, or an entry point for starting a new upgrade. Populate
 * subscribes to the profile's troop upgrade start and finish events, each of which re-runs
 * Populate. UpgradeTroopClicked first tries to finish the active upgrade, then falls back to a
 * paid premium skip, and opens the upgrades dialog when nothing is upgrading.
 */
using System;
using System.Collections.Generic;
using comms;
using UnityEngine;
using com.torvinex.wolf.config;
using JsonFx.Json;
using Wolf;

public class CanvasContextBlacksmith : CanvasContextUpgrade
{
	[SerializeField]
	private UIScalingSprite troopImage;
	
	[SerializeField]
	private UILabel troopTitleLabel;
	
	[SerializeField]
	private UILabel troopDescLabel;
	
	[SerializeField]
	private Countdown timeLeftLabel;
	
	[SerializeField]
	private RoosterSymbol rooster;
	
	[SerializeField]
	private UILabel troopRequirementLabel;
	
	[SerializeField]
	private ResourceAmountSymbol inProgressCost;
	
	[SerializeField]
	private UILabel inProgressDesc;
	
	[SerializeField]
	private GameObject inProgressNode;
	
	[SerializeField]
	private ButtonSymbol button;
	
	[SerializeField]
	private GameObject fakeButton;
	
	[SerializeField]
	private UpgradeBlacksmithDialog upgradeDialog;

	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		
		// Old handlers are dropped first because HandleUpgradeChanged re-enters Populate;
		// otherwise each refresh would add another pair.
		Unlisten();
		Session.Instance.Profile.Troops.UpgradeStarted += HandleUpgradeChanged;
		Session.Instance.Profile.Troops.UpgradeFinished += HandleUpgradeChanged;
		
		// find troop being upgraded
		PlayerTroops troops = Session.Instance.Profile.Troops;
		// The upgrading troop comes from the player's troop data, not from this entity.
		TroopTemplate upgradingTroop = troops.FindUpgradingTroop();
		
		if(upgradingTroop != null)
		{		
			GameObjectUtils.SetActiveIfExists(this.troopDescLabel, false);
			GameObjectUtils.SetActiveIfExists(this.troopRequirementLabel, false);

			GameObjectUtils.SetActiveIfExists(this.fakeButton, false);
			GameObjectUtils.SetActiveIfExists(this.rooster, false);
			
			inProgressNode.gameObject.SetActive(true);
			
			// Set up front, then replaced with the upgrade-ready text below if the timer has
			// already elapsed.
			this.troopTitleLabel.text = Lang.Tran("button-skip");
			
			DateTime finishTime = troops.FindFinishUpgradeTime();
			TimeSpan timeLeft = finishTime.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());
			// If the finish is 120 s after server time, TimeCost prices those 120 s in premium
			// currency. A zero cost, or an elapsed timer, shows the skip-for-free text instead.
			if (timeLeft.TotalSeconds > 0.0)
			{
				this.troopTitleLabel.text = Lang.Tran("button-skip");
				int cost = TimeCost.GetCostForTime(timeLeft);
				if (cost > 0)
				{
					this.inProgressCost.SetType(ResourceType.Premium);
					this.inProgressCost.SetAmount(cost);
				}
				else
				{
					this.inProgressCost.SetType(ResourceType.NA);
					this.inProgressCost.InternalLabel.text = Lang.Tran("skip-for-free");
				}
			}
			else
			{
				this.troopTitleLabel.text = Lang.Tran("upgrade-ready");
				this.inProgressCost.SetType(ResourceType.NA);
				this.inProgressCost.InternalLabel.text = Lang.Tran("skip-for-free");
			}
			
			// The Countdown component counts toward finishTime on its own, so Populate doesn't
			// need to run per frame.
			this.timeLeftLabel.SetTargetTime(finishTime);
			
			PopulateUtil.Populate(
				this.inProgressDesc,
				Lang.Tran(
					"upgrade-troop-inprogress",
					new Dictionary<string, string>()
					{
						{ "level", StringUtils.AddCommasToNumber(upgradingTroop.level) },
						{ "name", EntityConfigUtils.GetName(upgradingTroop) }
					},
					"Level [level] [name] Upgrade in Progress"
				)
			);
			
			if (this.troopImage)
			{
				ResourceLoader.Instance.LoadInto(this.troopImage, upgradingTroop.portrait, true);
			}
		}
		else
		{
			this.troopTitleLabel.text = Lang.Tran("button-improve-troops");
			this.inProgressNode.gameObject.SetActive(false);
			
			string buildingErrorText = null;
			// Construction is checked before upgrading, so a building under construction shows the
			// building-in-progress text. Either case disables the button.
			if(entity.Building.BeingBuilt)
			{
				buildingErrorText = Lang.Tran("building-in-progress","Building in Progress");
			}
			else if(entity.Building.BeingUpgraded)
			{
				buildingErrorText = Lang.Tran("upgrade-inprogress-no-level","Building Upgrading");
			}
			
			if(buildingErrorText != null)
			{
				this.button.Disable();
				PopulateUtil.Populate(this.troopRequirementLabel, buildingErrorText);
				GameObjectUtils.SetActiveIfExists(this.troopRequirementLabel, true);
				GameObjectUtils.SetActiveIfExists(this.troopDescLabel, false);
				GameObjectUtils.SetActiveIfExists(this.fakeButton, false);
				GameObjectUtils.SetActiveIfExists(this.rooster, false);
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(this.troopRequirementLabel, false);
				GameObjectUtils.SetActiveIfExists(this.troopDescLabel, true);
				GameObjectUtils.SetActiveIfExists(this.fakeButton, true);
				GameObjectUtils.SetActiveIfExists(this.rooster, true);
			}
			
			if (this.troopImage)
			{
				// With no upgrade running, the image shows a configured UI asset, and is left
				// unchanged when config has none.
				UnityAsset asset = Config.UIConfig.blacksmithUpgradingContextImg;
				if(asset != null)
				{
					ResourceLoader.Instance.LoadInto((UISprite)this.troopImage, asset, true);
				}
			}
		}
		
		if(this.rooster != null)
			rooster.SetRoosterFormula(() => ConfigUtils.GetTroopUpgradesAvailable(Session.Instance.Profile));
		
		if(this.UpgradeButton != null)
		{
			this.UpgradeButton.UpdateButtomBackgroundImage();
		}
	}
	
	private void Unlisten()
	{
		if (Session.HasProfile)
		{
			Session.Instance.Profile.Troops.UpgradeStarted -= HandleUpgradeChanged;
			Session.Instance.Profile.Troops.UpgradeFinished -= HandleUpgradeChanged;
		}
	}

	/// <summary>
	/// The troop argument is ignored; any upgrade start or finish repopulates the panel.
	/// </summary>
	private void HandleUpgradeChanged(TroopTemplate troop)
	{
		Populate(this.CurrentEntity);
	}

	private void OnDestroy()
	{
		Unlisten();
	}

	public void UpgradeTroopClicked()
	{
		PlayerTroops troops = Session.Instance.Profile.Troops;
		TroopTemplate troop = troops.FindUpgradingTroop();

		if (troop != null)
		{
			// A false result means time still remains. That time is priced in premium currency and
			// charged through Requirements.Act before the skip command starts.
			bool finished = Session.Instance.Profile.Troops.TryFinishUpgrade();
			if (!finished)
			{
				TimeSpan timeLeft = Session.Instance.Profile.Troops.FindUpgradeFinishTimeLeft();
				int cost = TimeCost.GetCostForTime(timeLeft);
				var costResource = ConfigUtils.CreateResource(ResourceType.Premium, cost);
				Requirements.Act(costResource, result =>
				{
					if (result.Success)
					{
						comms.PayToSkipUpgradeTroopCommand.StartSequence(troop);
					}
					else if (result.Cancelled)
					{
						Logger.InfoCh("UI", "Failed requirements for " + JsonWriter.Serialize(costResource));
					}
				});
			}
		}
		else
		{
			// No troop is upgrading, so the button opens the dialog for choosing one.
			TroopUpgradesDialog.Show();
		}
	}
}
