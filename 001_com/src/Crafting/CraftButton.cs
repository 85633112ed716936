/*
 * Drives a craft, collect and skip button group for one recipe in one building. Each frame Update
 * asks GetState to reduce the recipe state, the saved crafting records, the ingredients and the
 * building's Busy flag to a single State. TransitionState then shows or hides the buttons, but
 * only when that state changes or Setup has set ForceUpdate. After a transition, the matching
 * UpdateState method writes the labels. The click handlers start the crafting commands and fire an
 * OnCraft UI event so that listeners refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.eventbus;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using JsonFx.Json;
using TorviNex.Lang;
using UnityEngine;
using Wolf;

namespace Crafting
{
	public class CraftButton : MonoBehaviour
	{
		[SerializeField] private ButtonSymbol craftButton;
		[SerializeField] private LabelSymbol craftButtonLabels;

		[SerializeField] private ButtonSymbol collectButton;
		[SerializeField] private LabelSymbol collectButtonLabels;

		[SerializeField] private ButtonSymbol skipButton;
		[SerializeField] private LabelSymbol skipButtonTopLabel;
		[SerializeField] private ResourceAmountSymbol skipButtonBottomLabel;

		//This is used if the skip amount is 0.
		[SerializeField] private ButtonSymbol skipFreeButton;

		/// <summary>
		/// NoRecipe has no button of its own, so TransitionState hides every button for it. Locked
		/// keeps the craft button visible but disabled.
		/// </summary>
		private enum State
		{
			Craft,
			Collect,
			Skip,
			Locked,
			NoRecipe
		}

		/// <summary>
		/// This starts at Craft, the enum's default value. The ForceUpdate flag set by Setup makes
		/// the first Update apply the state even when GetState also returns Craft.
		/// </summary>
		private State ButtonState;
		private Recipe CurrentRecipe;
		/// <summary>
		/// Setup sets this so the next Update reapplies visibility and labels even when the state
		/// is unchanged. For example, switching from one craftable recipe to another still rewrites
		/// the craft time.
		/// </summary>
		private bool ForceUpdate;
		private TileEntity CurrentEntity;

		public void Setup(Recipe recipe, TileEntity entity)
		{
			CurrentRecipe = recipe;
			ForceUpdate = true;
			CurrentEntity = entity;
		}

		void Update()
		{
			State newState = GetState();
			// Labels, including the skip time and cost, are written only on a transition, not on
			// every frame.
			if (!TransitionState(newState))
			{
				return; // no transition
			}
			switch (ButtonState)
			{
			case State.Craft:
			// Locked uses the craft path, so the disabled button still shows the craft text and
			// the recipe's time.
			case State.Locked:
				UpdateStateCraft();
				break;

			case State.Collect:
				UpdateStateCollect();
				break;

			case State.Skip:
				UpdateStateSkip();
				break;
			}
		}


		public void OnCraftButton()
		{
			// Choosing "yes" calls OnCraft on the recipe, then queues StartCraftingCommand with
			// StartCraftResponse as its callback. Choosing "no" does nothing.
			BasicDialog.DialogData data = new BasicDialog.DialogData("title-headline-1")
			{
				Title = "confirm-craft-start-title".Tran("Start Crafting"),
				Headline = "confirm-craft-start-headline".Tran("Craft"),
				Body = "confirm-craft-start-body".Tran(new Dictionary<string, string>
				{
					{"recipe", CurrentRecipe.Template.name.Tran()},
				}, "Are you sure you would like to craft [recipe]"),

				Buttons = new Dictionary<string, Action>()
				{
					{"yes".Tran("yes"), () =>
						{
						CurrentRecipe.OnCraft();
						StartCraftingCommand.CreateAndEnqueue(CurrentRecipe.Template, CurrentRecipe.Entity, StartCraftResponse);
						}},

					{"no".Tran("no"), () => {  }},
				}
			};

			BasicDialog.Show(data);
		}

		private void StartCraftResponse(bool success, string recipeId)
		{
			// The event fires whatever the success value is, so listeners refresh after a failed
			// start as well.
			if (Session.HasInstance)
				Session.Instance.UiEvents.Fire(new OnCraft());
		}

		public void OnCollectButton()
		{
			// RefreshState runs after the finish sequence so that the next GetState sees the
			// recipe's new state.
			FinishCraftingCommand.StartSequence(CurrentRecipe.Template, CurrentRecipe.Entity);
			CurrentRecipe.RefreshState();
			if (Session.HasInstance)
				Session.Instance.UiEvents.Fire(new OnCraft());
		}

		public void OnSkipButton()
		{
			// With no saved progress for this recipe and entity, the click does nothing.
			CraftingRecipeTO saveData = UserProfile.Current.Crafting.GetRecipeProgressForRecipe(CurrentRecipe.Entity, CurrentRecipe.Template.id);
			if (saveData == null)
				return;


			DateTime startTime = DateUtils.UnixTimeStampToDateTime(saveData.startTime);
			DateTime finishTime = startTime.AddSeconds(CurrentRecipe.Template.craftingTimeSecs);
			// Time left is start plus craftingTimeSecs minus the server time. For example, a
			// recipe with craftingTimeSecs 600 that started 100 seconds ago has 500 seconds left,
			// and those 500 seconds are priced by TimeCost.
			TimeSpan timeLeft = finishTime.Subtract(BasicServerTime.Instance.GetCurrentTime());

			int timeInPremiumCost = TimeCost.GetCostForTime(timeLeft);

			com.torvinex.wolf.config.Resource cost = ConfigUtils.CreateResource(ResourceType.Premium, timeInPremiumCost);

			// On success this runs the paid skip sequence, refreshes the recipe and fires OnCraft.
			// A cancelled check only logs the cost as JSON. Any other failure does nothing here.
			Requirements.Act(cost, (requirementResult) =>
				{
					if (requirementResult.Success)
					{
						PayToSkipCraftingCommand.StartSequence(CurrentRecipe.Template, CurrentRecipe.Entity);
						CurrentRecipe.RefreshState();

						if (Session.HasInstance)
							Session.Instance.UiEvents.Fire(new OnCraft());
					}
					else if (requirementResult.Cancelled)
					{
						Logger.InfoCh("UI", "Failed requirements for " + JsonWriter.Serialize(cost));
					}
				});
		}

		private bool TransitionState(State state)
		{
			// An unchanged state with no forced update leaves the buttons exactly as they are.
			if (state == ButtonState && !ForceUpdate)
				return false;

			ForceUpdate = false;
			ButtonState = state;

			craftButton.gameObject.SetActiveIfExists(ButtonState == State.Craft || ButtonState == State.Locked);
			if (craftButton != null)
			{
				if (ButtonState == State.Locked)
					craftButton.Disable();
				else
					craftButton.Enable();
			}

			collectButton.gameObject.SetActiveIfExists(ButtonState == State.Collect);

			skipButton.gameObject.SetActiveIfExists(ButtonState == State.Skip);
			// The free skip button is hidden on every transition. UpdateStateSkip shows it again
			// only when the skip cost is not positive.
			skipFreeButton.gameObject.SetActiveIfExists(false);

			return true;
		}

		/// <summary>
		/// The checks run in order and the first match wins. Recipe state is checked first, then an
		/// existing record for this building, then ingredients, then a busy building, then
		/// CanCraft. Anything that passes none of them ends as Locked.
		/// </summary>
		private State GetState()
		{
			if (CurrentRecipe == null)
				return State.NoRecipe;

			if (CurrentRecipe.RecipeState == Recipe.State.BeforeStartTime)
			{
				return State.Locked;
			}
			if (CurrentRecipe.RecipeState == Recipe.State.ReadyToComplete)
			{
				return State.Collect;
			}
			if (CurrentRecipe.RecipeState == Recipe.State.InProgressInThisBuilding || CurrentRecipe.RecipeState == Recipe.State.InProgressInAnotherBuilding)
			{
				return State.Skip;
			}
			if (CurrentRecipe.RecipeState == Recipe.State.NotOwned)
			{
				return State.Locked;
			}

			// This reads all saved crafting records on every call, which means every frame while a
			// recipe is set.
			CraftingRecipeTO[] saveFiles = UserProfile.Current.Crafting.GetAllCrafting(); // save file fetching on update is not cool yo
			// A match from FindRecipeBeingCraftedInThisBuilding locks the button, whatever the
			// variable's name suggests.
			bool canCraft = saveFiles.Any(FindRecipeBeingCraftedInThisBuilding);
			if (canCraft)
			{
				return State.Locked;
			}
			if (!CurrentRecipe.HasAllIngredients())
			{
				return State.Locked;
			}
			EntityBuilding building = CurrentRecipe.Entity.Building;
			if (building != null && building.Busy)
			{
				return State.Locked;
			}
			if (CurrentRecipe.CanCraft)
			{
				return State.Craft;
			}
			return State.Locked;
		}

		private bool FindRecipeBeingCraftedInThisBuilding(CraftingRecipeTO save)
		{
			// This needs CurrentEntity to be set, because its Id is read here without a null
			// check.
			if (save.alchemyWorkshopBuildingId != CurrentEntity.Id)
				return false;
			// A record counts as in progress only when both times are positive. startTime 50 with
			// completedTime 0 gives false, so the method returns true and the button locks.
			// startTime 50 with completedTime 80 returns false.
			bool inProgress = save.startTime > 0 && save.completedTime > 0;
			return !inProgress;
		}

		// CRAFT BUTTON
		private void UpdateStateCraft()
		{
			if (craftButtonLabels != null)
			{
				craftButtonLabels.SetText("craft-button-craft".Tran("Craft"), 0);
				// Seconds past 59 carry over into minutes and hours, so 3700 becomes 1 hour, 1
				// minute and 40 seconds.
				var craftTime = new TimeSpan(0, 0, CurrentRecipe.Template.craftingTimeSecs);
				var craftTimeString = DateUtils.CreateCountdownFullTimeSpanString(craftTime, String.Empty);
				craftButtonLabels.SetText(craftTimeString, 1);
			}
		}


		// COLLECT BUTTON
		private void UpdateStateCollect()
		{
			if (collectButtonLabels != null)
			{
				collectButtonLabels.SetText("craft-button-collect".Tran("Collect"), 0);
			}
		}

		// SKIP BUTTON AINT NOBODY GOT TIME FOR THAT
		private void UpdateStateSkip()
		{
			// Without a saved record, none of the skip labels are written, so they keep their
			// earlier text.
			CraftingRecipeTO saveData = UserProfile.Current.Crafting.GetRecipeProgressForRecipe(CurrentRecipe.Entity, CurrentRecipe.Template.id);
			if (saveData != null)
			{
				DateTime startTime = DateUtils.UnixTimeStampToDateTime(saveData.startTime);
				DateTime finishTime = startTime.AddSeconds(CurrentRecipe.Template.craftingTimeSecs);
				TimeSpan timeLeft = finishTime.Subtract(BasicServerTime.Instance.GetCurrentTime());

				// time goes here
				Dictionary<string, string> replacements = new Dictionary<string, string>
				{
					{"time", DateUtils.CreateFriendlyTimeSpanString(timeLeft, String.Empty)}
				};

				skipButtonTopLabel.SetText("button-skip-time".Tran(replacements, "Skip [time]"), 0);

				int timeInPremiumCost = TimeCost.GetCostForTime(timeLeft);

				// A positive cost shows a premium amount on the normal skip button. Zero or less
				// swaps the normal button for the free one.
				if (timeInPremiumCost > 0)
				{
					skipButtonBottomLabel.SetType(ResourceType.Premium);

					// cost goes here
					skipButtonBottomLabel.SetAmount(timeInPremiumCost);
				}
				else
				{
					skipButton.SetActiveIfExists(false);
					skipFreeButton.SetActiveIfExists(true);
				}
			}
		}
	}

}
