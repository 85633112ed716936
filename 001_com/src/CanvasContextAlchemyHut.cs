/*
 * Context panel for a crafting building. It shows one of several states: crafting turned off,
 * crafting in progress, building under construction, building being upgraded, or idle. Populate
 * reads the crafting record for the entity and subscribes to the profile's crafting start and
 * finish events, each of which re-runs Populate. While a recipe is active, Update refreshes the
 * countdown and skip cost every frame. The recipe template and state fields are shared by
 * Populate, Update and the bottom button handler, and both must be set before any timer or skip
 * logic runs.
 */
using System;
using System.Collections.Generic;
using comms;
using UnityEngine;
using com.torvinex.wolf.config;
using JsonFx.Json;
using Wolf;
using com.torvinex.wolf.model;

public class CanvasContextAlchemyHut : CanvasContextUpgrade
{
	// coming soon elements
	[SerializeField] private UILabel craftingUnavailableLabel;
	[SerializeField] private ButtonSymbol showCraftingRecipesButton;
	[SerializeField] private GameObject showCraftingRecipesFakeButton;
	
	// crafting elements
	[SerializeField] private GameObject bottomCraftingSection;
	[SerializeField] private ButtonSymbol bottomCraftingButton;
	[SerializeField] private ResourceAmountSymbol bottomCraftingCurrencyLabel;
	[SerializeField] private UILabel bottomCraftingFullLabel;
	
	[SerializeField] private GameObject craftingTimeRemainingRoot;
	[SerializeField] private UILabel craftingTimeRemainingLabel;
	[SerializeField] private UILabel craftingInProgressLabel;
	[SerializeField] private UILabel craftingInProgressSkipLabel;
	
	/// <summary>
	/// Recipe template fetched from shared config by the active recipe id. It is null when the
	/// entity has no crafting record, and Populate treats that as not crafting.
	/// </summary>
	private CraftingRecipeTemplate currentCraftingRecipeTemplate;
	/// <summary>
	/// The player's crafting record for this entity, holding the recipe id and the Unix start time
	/// used to compute the finish time.
	/// </summary>
	private CraftingRecipeTO currentCraftingRecipeState;

	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		
		// Old handlers are removed before new ones are added, because HandleCraftingChanged
		// re-enters Populate. Without this, every repopulate would add another pair of handlers.
		Unlisten();
		Session.Instance.Profile.Crafting.CraftingStarted += HandleCraftingChanged;
		Session.Instance.Profile.Crafting.CraftingFinished += HandleCraftingChanged;
		
		currentCraftingRecipeState = UserProfile.Current.Crafting.FindCraftingRecipeState(entity);
		// Reset before the lookup so a template from an earlier entity or a finished craft can't
		// keep the in-progress UI showing.
		currentCraftingRecipeTemplate = null;
		if (currentCraftingRecipeState != null)
		{
			currentCraftingRecipeTemplate = Config.Shared.GetCraftingRecipeById(currentCraftingRecipeState.recipeId);
		}
		
		// Crafting is keyed on the template, not the record, so a record whose recipe id has no
		// config entry counts as not crafting.
		bool isCrafting = currentCraftingRecipeTemplate != null;
		bool beingBuilt = entity.Building.BeingBuilt;
		bool beingUpgraded = entity.Building.BeingUpgraded;
		// The flag defaults to false, so when it is absent the panel stays in its coming-soon
		// state.
		bool featureEnabled = FeatureFlags.CheckFlag("crafting", false);
		
		// Hidden first and shown again only when a recipe is active.
		GameObjectUtils.SetActiveIfExists(this.craftingInProgressSkipLabel, false);
		
		if(currentCraftingRecipeTemplate != null)
		{
			GameObjectUtils.SetActiveIfExists(this.craftingInProgressLabel, true);
			PopulateUtil.Populate(
				this.craftingInProgressLabel,
				Lang.Tran(
					"crafting-progress-context-desc",
					new Dictionary<string, string>()
					{
						{ "recipe", Lang.Tran(currentCraftingRecipeTemplate.name) }
					},
					"Crafting [recipe]"
				)
			);
			
			GameObjectUtils.SetActiveIfExists(this.craftingInProgressSkipLabel, true);
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(this.craftingInProgressLabel, false);
		}
		
		// Branch order sets precedence: a disabled feature beats an active craft, an active craft
		// beats construction, and construction beats upgrading. For example, a hut being upgraded
		// while it crafts shows the crafting controls and hides the upgrade button.
		if(!featureEnabled)
		{
			if(this.showCraftingRecipesButton != null)
			{
				this.showCraftingRecipesButton.Disable();
			}
			GameObjectUtils.SetActiveIfExists(this.UpgradeButton, true);
			PopulateUtil.Populate(this.craftingUnavailableLabel, Lang.Tran("comingsoon","Coming Soon!"));
			GameObjectUtils.SetActiveIfExists(this.craftingUnavailableLabel, true);
			
			GameObjectUtils.SetActiveIfExists(this.showCraftingRecipesFakeButton, false);
			GameObjectUtils.SetActiveIfExists(this.bottomCraftingSection, false);
		}
		else
		{
			if(isCrafting)
			{
				if(this.showCraftingRecipesButton != null)
				{
					this.showCraftingRecipesButton.Enable();
				}
				GameObjectUtils.SetActiveIfExists(this.UpgradeButton, false);
				GameObjectUtils.SetActiveIfExists(this.craftingUnavailableLabel, false);
				
				GameObjectUtils.SetActiveIfExists(this.showCraftingRecipesFakeButton, true);
				GameObjectUtils.SetActiveIfExists(this.bottomCraftingSection, true);
				
				// Fills the time and cost right away instead of waiting for the next Update frame.
				UpdateCraftingInProgress();
			}
			else if(beingBuilt)
			{
				if(this.showCraftingRecipesButton != null)
				{
					this.showCraftingRecipesButton.Disable();
				}
				GameObjectUtils.SetActiveIfExists(this.UpgradeButton, true);
				PopulateUtil.Populate(this.craftingUnavailableLabel, Lang.Tran("building-in-progress","Building in Progress"));
				GameObjectUtils.SetActiveIfExists(this.craftingUnavailableLabel, true);
				
				GameObjectUtils.SetActiveIfExists(this.showCraftingRecipesFakeButton, false);
				GameObjectUtils.SetActiveIfExists(this.bottomCraftingSection, false);
			}
			else if(beingUpgraded)
			{
				if(this.showCraftingRecipesButton != null)
				{
					this.showCraftingRecipesButton.Enable();
				}
				GameObjectUtils.SetActiveIfExists(this.UpgradeButton, true);
				GameObjectUtils.SetActiveIfExists(this.craftingUnavailableLabel, false);
				
				GameObjectUtils.SetActiveIfExists(this.showCraftingRecipesFakeButton, true);
				// During an upgrade the recipes can still be browsed, but the bottom crafting
				// section stays hidden.
				GameObjectUtils.SetActiveIfExists(this.bottomCraftingSection, false);
			}
			else
			{
				if(this.showCraftingRecipesButton != null)
				{
					this.showCraftingRecipesButton.Enable();
				}
				GameObjectUtils.SetActiveIfExists(this.UpgradeButton, true);
				GameObjectUtils.SetActiveIfExists(this.craftingUnavailableLabel, false);
				
				GameObjectUtils.SetActiveIfExists(this.showCraftingRecipesFakeButton, true);
				GameObjectUtils.SetActiveIfExists(this.bottomCraftingSection, false);
			}
		}
	}
	
	private void Unlisten()
	{
		// Guarded by Session.HasProfile so the unsubscribe doesn't touch Session.Instance.Profile
		// when there is no profile.
		if (Session.HasProfile)
		{
			Session.Instance.Profile.Crafting.CraftingStarted -= HandleCraftingChanged;
			Session.Instance.Profile.Crafting.CraftingFinished -= HandleCraftingChanged;
		}
	}

	/// <summary>
	/// Both arguments are ignored; any crafting start or finish in the profile repopulates this
	/// panel for its current entity.
	/// </summary>
	private void HandleCraftingChanged(string recipeId, int craftingEntityId)
	{
		Populate(this.CurrentEntity);
	}

	override protected void Update()
	{
		base.Update();
		// Checked every frame so the countdown text and premium cost drop as server time advances.
		if(this.currentCraftingRecipeTemplate != null && this.currentCraftingRecipeState != null)
		{
			UpdateCraftingInProgress();
		}
	}

	public void CraftingBottomButtonPressed()
	{
		if(this.currentCraftingRecipeTemplate != null && this.currentCraftingRecipeState != null)
		{
			// Finish time is the Unix start time plus the recipe duration. With craftingTimeSecs
			// 600 and server time 450 s after the start, timeLeft is 150 s.
			DateTime finishTime = DateUtils.UnixTimeStampToDateTime(this.currentCraftingRecipeState.startTime).AddSeconds(this.currentCraftingRecipeTemplate.craftingTimeSecs);
			TimeSpan timeLeft = finishTime.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());
			bool timeLeftBased = timeLeft.TotalSeconds > 0.0;
			
			// While time remains, the player must pay premium currency to skip; once the timer has
			// elapsed, the craft is finished at no cost.
			if (timeLeftBased)
			{
				int cost = TimeCost.GetCostForTime(timeLeft);
				var costResource = ConfigUtils.CreateResource(ResourceType.Premium, cost);
				// The cost check resolves through a callback. Only on success does the skip
				// command start and the panel repopulate; a cancel only logs the cost.
				Requirements.Act(costResource, result =>
					                 {
						if (result.Success)
						{
							comms.PayToSkipCraftingCommand.StartSequence(currentCraftingRecipeTemplate, this.CurrentEntity);
							this.Populate(this.CurrentEntity);
						}
						else if (result.Cancelled)
						{
							Logger.InfoCh("UI", "Failed requirements for " + JsonWriter.Serialize(costResource));
						}
					});
			}
			else
			{
				// The timer has run out, so the finish command is sent directly and the panel is
				// refreshed.
				comms.FinishCraftingCommand.StartSequence(currentCraftingRecipeTemplate, this.CurrentEntity);
				this.Populate(this.CurrentEntity);
			}
		}
	}
	
	private void UpdateCraftingInProgress()
	{
		if(this.currentCraftingRecipeTemplate != null && this.currentCraftingRecipeState != null)
		{
			DateTime finishTime = DateUtils.UnixTimeStampToDateTime(this.currentCraftingRecipeState.startTime).AddSeconds(this.currentCraftingRecipeTemplate.craftingTimeSecs);
			TimeSpan timeLeft = finishTime.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());
			
			bool timeLeftBased = timeLeft.TotalSeconds > 0.0;
			// While time remains, the countdown and cost are shown; otherwise only the full label
			// is. The time label is not rewritten after the timer ends.
			GameObjectUtils.SetActiveIfExists(this.craftingTimeRemainingRoot, timeLeftBased);
			GameObjectUtils.SetActiveIfExists(this.bottomCraftingCurrencyLabel, timeLeftBased);
			GameObjectUtils.SetActiveIfExists(this.bottomCraftingFullLabel, !timeLeftBased);
			if(timeLeftBased)
			{
				PopulateUtil.Populate(
					this.craftingTimeRemainingLabel,
					Lang.Tran(
						"time-to-craft",
						new Dictionary<string, string>()
						{
							{ "time", DateUtils.CreateFriendlyTimeSpanString(timeLeft, string.Empty, false)}
						},
						"Time to craft: [time]"
					)
				);
				
				// A zero cost for the remaining time shows the skip-for-free text in place of a
				// premium amount.
				int cost = TimeCost.GetCostForTime(timeLeft);
				if(cost > 0)
				{
					this.bottomCraftingCurrencyLabel.SetType(ResourceType.Premium);
					this.bottomCraftingCurrencyLabel.SetAmount(cost);
				}
				else
				{
					this.bottomCraftingCurrencyLabel.SetType(ResourceType.NA);
					this.bottomCraftingCurrencyLabel.InternalLabel.text = Lang.Tran("skip-for-free");
				}
			}
		}
	}
	
	private void OnDestroy()
	{
		// Removes the profile event handlers so a destroyed panel is no longer called back.
		Unlisten();
	}

	public void ShowCraftingRecipesClicked()
	{
		Crafting.CraftingDialogFactory.Show(this.CurrentEntity);
	}
}
