/*
 * Shows one recipe row for crafting: the recipe's name, portrait, ingredients and remaining
 * quantity. It switches among craft, skip, free-skip, collect, locked, complete and available-soon
 * views according to the state passed to Setup. Setup stores the three button callbacks, builds
 * the lock text, picks the ingredient layout that fits the ingredient count, and hides every
 * state-specific element before showing those for the current state, then fades the row in. Each
 * frame, Update refreshes one of three countdowns: until a scheduled recipe opens, until a limited
 * recipe ends, or until an in-progress craft finishes, together with its skip price.
 * RecipeEntryIngredientGroup holds one layout's ingredient elements and refreshes the visible
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Holoville.HOTween;
using UnityEngine;

public class RecipeEntry : MonoBehaviour
{
	public const float APPEAR_TIME = 0.3f;
	public const float DISAPPEAR_TIME = 0.3f;
	public const float TIME_BETWEEN_APPEARING = 0.1f;

	//UI elements
	#pragma warning disable 649
	[SerializeField] private GameObject lockedRoot;
	[SerializeField] private UILabel lockedLabel;
	[SerializeField] private GameObject completeRoot;
	[SerializeField] private PortraitPanelSymbol recipePortrait;
	[SerializeField] private Material recipePortraitMaterial;
	[SerializeField] private UILabel recipeLabel;
	[SerializeField] private GameObject ingredientsRoot;
	[SerializeField] private RecipeEntryIngredientGroup[] ingredientGroups;
	[SerializeField] private ButtonSymbol craftButton;
	[SerializeField] private LabelSymbol craftButtonLabels;
	[SerializeField] private ButtonSymbol collectButton;
	[SerializeField] private LabelSymbol collectButtonLabels;
	[SerializeField] private ButtonSymbol skipButton;
	[SerializeField] private LabelSymbol skipButtonTopLabel;
	[SerializeField] private ResourceAmountSymbol skipButtonBottomLabel;
	[SerializeField] private ButtonSymbol skipFreeButton;
	[SerializeField] private UILabel availableSoonLabel;
	[SerializeField] private UIWidget timeBasedElements;
	[SerializeField] private UIWidget pulseFrame;
	[SerializeField] private UILabel timeRemainingLabel;
	[SerializeField] private UILabel amountRemainingLabel;
    [SerializeField] private UIWidget widget;
#pragma warning restore 649
    public CustomTextTooltipAnchor resultTooltipAnchor;

    //non-UI
    private CraftingRecipeTO craftingRecipeProgress;
	private TileEntity tileEntity;
	private RecipeEntryIngredientGroup currentIngredientGroup;
	/// <summary>
	/// True only if every ingredient element that Setup shows reports enough. ShowNotMadeUI
	/// combines it with the crafting and upgrading flags to enable the craft button.
	/// </summary>
	private bool haveAllIngredientsToCraft;
	private CraftingRecipeTemplate recipeTemplate;
	public CraftingRecipeTemplate RecipeTemplate { get { return recipeTemplate; } }
	/// <summary>
	/// Set by Setup. UpdateTimeLimit can change it from BeforeStartTime to NotMade once the start
	/// time passes, which changes the branch Update takes on the next frame.
	/// </summary>
	private Crafting.Recipe.State recipeState;
	private bool entityIsCrafting;
	private bool buildingIsUpgrading;

	//delegates
	private Action<RecipeEntry> craftButtonDelegate = delegate(RecipeEntry a) { };
	private Action<RecipeEntry> collectButtonDelegate = delegate(RecipeEntry a) { };
	private Action<RecipeEntry> skipButtonDelegate = delegate(RecipeEntry a) { };

	public void Setup(CraftingRecipeTemplate template, Crafting.Recipe.State state, TileEntity entity, Action<RecipeEntry> craftButtonAction, Action<RecipeEntry> collectButtonAction, Action<RecipeEntry> skipButtonAction)
	{
		// A null template hides the row and returns before anything else, so callbacks and state
		// from an earlier Setup stay as they were.
		if (template == null)
		{
			gameObject.SetActive(false);
			return;
		}

		if (craftButtonAction != null)
		{
			this.craftButtonDelegate = craftButtonAction;
		}
		else
		{
			this.craftButtonDelegate = delegate(RecipeEntry a) { };
		}

		if (collectButtonAction != null)
		{
			this.collectButtonDelegate = collectButtonAction;
		}
		else
		{
			this.collectButtonDelegate = delegate(RecipeEntry a) { };
		}

		if (skipButtonAction != null)
		{
			this.skipButtonDelegate = skipButtonAction;
		}
		else
		{
			this.skipButtonDelegate = delegate(RecipeEntry a) { };
		}

		this.recipeState 		= state;
		this.tileEntity 		= entity;
		this.recipeTemplate 	= template;
		// True when the profile has any crafting record for this building, whatever its recipe.
		// ShowNotMadeUI then disables the craft button.
		this.entityIsCrafting 	= UserProfile.Current.Crafting.FindCraftingRecipe(this.tileEntity) != null;


        bool locked = recipeState == Crafting.Recipe.State.RequirementLocked;

        //Set current entities crafting status
        buildingIsUpgrading = entity != null && entity.Building != null && ( entity.Building.BeingUpgraded || entity.Building.WorkInProgress);


		// Lock text is built only for RequirementLocked. When the template has no requirement or
		// the message is empty, lockedLabel keeps the text it already had.
		if (locked)
		{
			string line = null;
			if (this.recipeTemplate.craftRequirement != null)
			{
				Requirements.EvalResult evalResult = Requirements.Eval(BasePredicate.Create(this.recipeTemplate.craftRequirement), null);
				line = evalResult.GetShortMessage();
			}

			if (!String.IsNullOrEmpty(line))
			{
				PopulateUtil.Populate(lockedLabel, line);
			}
		}

		PopulateUtil.Populate(recipeLabel, Lang.Tran(this.recipeTemplate.name));

		this.haveAllIngredientsToCraft = true;
		// The chosen layout is the only group left active by the loop below.
		this.currentIngredientGroup = this.GetIngredientGroup(this.recipeTemplate.ingredients.Length);
		if (this.ingredientGroups != null)
		{
			for (int i = 0; i < this.ingredientGroups.Length; i++)
			{
				if (this.ingredientGroups[i] != null)
				{
					this.ingredientGroups[i].gameObject.SetActive(this.ingredientGroups[i] == this.currentIngredientGroup);
				}
			}
		}

		// Fills the first slots and hides the rest. A two-ingredient recipe in a three-slot group
		// sets up slots 0 and 1 and hides slot 2. Ingredients beyond the slot count are neither
		// shown nor counted toward haveAllIngredientsToCraft.
		if ((this.currentIngredientGroup != null) && (this.currentIngredientGroup.Ingredients != null))
		{
			for (int i = 0; i < this.currentIngredientGroup.Ingredients.Length; i++)
			{
				if (i < this.recipeTemplate.ingredients.Length)
				{
					this.currentIngredientGroup.Ingredients[i].gameObject.SetActive(true);
					this.currentIngredientGroup.Ingredients[i].Setup(this.recipeTemplate.ingredients[i], this.recipeTemplate);
					if (!this.currentIngredientGroup.Ingredients[i].HasEnoughIngredients)
					{
						this.haveAllIngredientsToCraft = false;
					}
				}
				else
				{
					this.currentIngredientGroup.Ingredients[i].gameObject.SetActive(false);
				}
			}
		}


		Crafting.Utils.SetRecipeImage(this.recipeTemplate, this.recipePortrait, this.recipePortraitMaterial);

		this.craftingRecipeProgress = null;

        amountRemainingLabel.SetActiveIfExists(false);


        // The remaining-count label is shown only when the max quantity is positive.
        int maxQuantity = UserProfile.Current.Crafting.GetMaxQuantity(this.recipeTemplate.id);
		if (maxQuantity > 0)
		{
            amountRemainingLabel.SetActiveIfExists(true);
            RefreshQuantityRemaining();
		}


        availableSoonLabel.SetActiveIfExists(false);
		this.SetTimerUI(false);
        

        // Hides every state-specific element first, so that nothing shown by an earlier Setup call
        // stays visible and the switch only has to turn on its own elements.
        craftButton.SetActiveIfExists(false);
		skipButton.SetActiveIfExists(false);
		skipFreeButton.SetActiveIfExists(false);


		collectButton.SetActiveIfExists(false);
		completeRoot.SetActiveIfExists(false);
		lockedRoot.SetActiveIfExists(false);
		ingredientsRoot.SetActiveIfExists(false);
		// A state not listed here leaves all of these elements hidden.
		switch (this.recipeState)
		{
			case Crafting.Recipe.State.AlreadyBuiltMaxQuantity:
                completeRoot.SetActiveIfExists(true);
                amountRemainingLabel.SetActiveIfExists(false);
                break;
			case Crafting.Recipe.State.InProgressInThisBuilding:
                skipButton.SetActiveIfExists(true);
                ingredientsRoot.SetActiveIfExists(true);
				this.UpdateInProgress();
				break;
			case Crafting.Recipe.State.NotMade:
			// A recipe crafting in another building gets the same craft view as an unmade one; the
			// flags set above decide whether its button is enabled.
			case Crafting.Recipe.State.InProgressInAnotherBuilding:
				this.ShowNotMadeUI();
				break;
			case Crafting.Recipe.State.ReadyToComplete:
                collectButton.SetActiveIfExists(true);
                ingredientsRoot.SetActiveIfExists(true);
				break;
			case Crafting.Recipe.State.RequirementLocked:
                lockedRoot.SetActiveIfExists(true);
                amountRemainingLabel.SetActiveIfExists(false);
                break;
			case Crafting.Recipe.State.BeforeStartTime:
                availableSoonLabel.SetActiveIfExists(true);
                amountRemainingLabel.SetActiveIfExists(false);
                this.UpdateTimeLimit();
				break;
		}

        // AddMissingComponent reuses a highlight that is already on the button, so repeated Setup
        // calls only update it. A recipe id of 42 gives the key "recipe-entry-42".
        if (craftButton != null)
        {
            var highlight = craftButton.gameObject.AddMissingComponent<ActionHighlightUi>();
            highlight.HighlightType = ActionHighlightType.DownArrow;
            highlight.HighlightOffset = new Vector3(0, 45);
            highlight.SetHighlightKey("recipe-entry-" + recipeTemplate.id);
        }

        if(resultTooltipAnchor)
        {
            BaseReward reward = Crafting.Utils.GetFirstResultOfRecipe(recipeTemplate);
            if(reward != null)
            {
                reward.PopulateTooltip(resultTooltipAnchor);
            }
        }

        // Starting at alpha 0 and calling Appear(0) fades the row in over 0.3 s each time it is
        // set up.
        if (this.widget != null)
		{
			this.widget.alpha = 0.0f;
		}
		this.Appear(0.0f);
	}


    void RefreshQuantityRemaining()
    {
        if (amountRemainingLabel != null)
        {
            int maxQuantity = UserProfile.Current.Crafting.GetMaxQuantity(this.recipeTemplate.id);
            int quantityUsed = UserProfile.Current.Crafting.GetQuantityUsed(this.recipeTemplate.id);
            // Clamped at zero: a maximum of 5 with 7 used shows 0 remaining.
            int numRemaining = Mathf.Max(maxQuantity - quantityUsed, 0);
            amountRemainingLabel.text = Lang.Tran("craft-label-quantity-remaining", new Dictionary<string, string>() { { "num", numRemaining.ToString() } });
        }
    }

	private void SetTimerUI(bool visible)
	{
		this.timeBasedElements.SetActiveIfExists(visible);
		this.pulseFrame.SetActiveIfExists(visible);
		this.timeRemainingLabel.SetActiveIfExists(visible);
	}

	/// <summary>
	/// The craft button is enabled only when every ingredient is available, this building is not
	/// crafting, and it is not being upgraded or busy. The timer elements are shown only when the
	/// recipe has a non-zero end time.
	/// </summary>
	private void ShowNotMadeUI()
	{
		if (this.craftButton != null)
		{
			this.craftButton.Enabled = this.haveAllIngredientsToCraft && !this.entityIsCrafting && !this.buildingIsUpgrading;
		}

		this.craftButton.SetActiveIfExists(true);

		this.ingredientsRoot.SetActiveIfExists(true);

		this.SetTimerUI(this.recipeTemplate.endTime != 0);

		if (this.craftButtonLabels != null)
		{
			this.craftButtonLabels.SetText(Lang.Tran("craft-button-craft", "Craft"), 0);
			// The TimeSpan constructor carries extra seconds into minutes and hours: 3700 s
			// becomes 1 h 1 min 40 s.
			string timeText = DateUtils.CreateCountdownFullTimeSpanString(new TimeSpan(0, 0, this.recipeTemplate.craftingTimeSecs), string.Empty);
			this.craftButtonLabels.SetText(timeText, 1);
		}

	}

	/// <summary>
	/// Picks the layout at index count − 1, falling back to the last layout for larger counts. Two
	/// ingredients give index 1; five ingredients with three layouts give index 2.
	/// </summary>
	private RecipeEntryIngredientGroup GetIngredientGroup(int numIngredients)
	{
		RecipeEntryIngredientGroup ingredientGroup = null;
		if (this.ingredientGroups != null)
		{
			if (numIngredients - 1 < this.ingredientGroups.Length)
			{
				ingredientGroup = this.ingredientGroups[numIngredients-1];
			}
			else
			{
				ingredientGroup = this.ingredientGroups[this.ingredientGroups.Length-1];
			}
		}
		return ingredientGroup;
	}

	/// <summary>
	/// Kills any running tween on the widget first, so the new fade does not compete with an
	/// earlier one. The fade runs from the current alpha up to 1.
	/// </summary>
	public void Appear(float delay)
	{
		if (this.widget != null)
		{
			HOTween.Kill(this.widget);
			TweenParms parms = new TweenParms();
			parms.NewProp("alpha", 1.0f);
			parms.Ease(EaseType.EaseOutCubic);
			parms.Delay(delay);
			HOTween.To(this.widget, RecipeEntry.APPEAR_TIME, parms);
		}
	}

	/// <summary>
	/// Resets alpha to 1 first, so the fade always starts from fully visible even if an Appear
	/// tween was still running.
	/// </summary>
	public void Disappear(float delay)
	{
		if (this.widget != null)
		{
			this.widget.alpha = 1.0f;
			HOTween.Kill(this.widget);
			TweenParms parms = new TweenParms();
			parms.NewProp("alpha", 0.0f);
			parms.Ease(EaseType.EaseOutCubic);
			parms.Delay(delay);
			HOTween.To(this.widget, RecipeEntry.DISAPPEAR_TIME, parms);
		}
	}

    /// <summary>
    /// A row disabled in the middle of a fade is restored to full alpha, and its tween is stopped,
    /// so it shows normally when enabled again.
    /// </summary>
    public void OnDisable()
    {
        if (this.widget != null)
        {
            this.widget.alpha = 1.0f;
            HOTween.Kill(this.widget);
        }
    }

    public void Refresh()
	{
		if (this.currentIngredientGroup != null)
		{
			this.currentIngredientGroup.Refresh();
		}
	}

	public void CollectButtonPressed()
	{
		collectButtonDelegate(this);
	}

	public void SkipButtonPressed()
	{
		skipButtonDelegate(this);
	}

	public void CraftButtonPressed()
	{
		craftButtonDelegate(this);
	}

	/// <summary>
	/// Runs every frame while the recipe crafts in this building, so the skip label counts down
	/// live. When the price reaches zero, the paid skip button is swapped for the free one.
	/// </summary>
	private void UpdateInProgress()
	{
		if (UserProfile.Current != null)
		{
			if (this.skipButton != null && this.skipButtonTopLabel != null && this.skipButtonBottomLabel != null)
			{
				this.craftingRecipeProgress = UserProfile.Current.Crafting.GetRecipeProgressForRecipe(this.tileEntity, this.recipeTemplate.id);
				if (this.craftingRecipeProgress != null)
				{
                    // The end time is the start plus the recipe's crafting seconds. For example, a
                    // start of 10:00:00 with 600 s ends at 10:10:00, which leaves 3 min at a
                    // server time of 10:07:00.
                    DateTime started = DateUtils.UnixTimeStampToDateTime(this.craftingRecipeProgress.startTime);
					DateTime end = started.AddSeconds(this.recipeTemplate.craftingTimeSecs);
					TimeSpan timeRemaining = end.Subtract(Wolf.BasicServerTime.Instance.GetCurrentTime());

					Dictionary<string, string> data = new Dictionary<string, string>();
					data.Add("time", DateUtils.CreateFriendlyTimeSpanString(timeRemaining, string.Empty, false));
					this.skipButtonTopLabel.SetText(Lang.Tran("button-skip-time", data, "Skip [time]"), 0);

					// The premium price comes from the remaining time, so it changes as the
					// countdown runs.
					int skipCost = TimeCost.GetCostForTime(timeRemaining);
					if (skipCost > 0)
					{
						this.skipButtonBottomLabel.SetType(ResourceType.Premium);
						this.skipButtonBottomLabel.SetAmount(skipCost, false);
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

	/// <summary>
	/// Covers two countdowns, and template times are in milliseconds. For BeforeStartTime it counts
	/// down to the start time; once that passes, it switches to the craft view and becomes NotMade.
	/// For NotMade with an end time, it counts down to the end; once past, it shows the time-up
	/// text and hides the craft button, the quantity label and the pulse frame.
	/// </summary>
	private void UpdateTimeLimit()
	{
		if (this.recipeState == Crafting.Recipe.State.BeforeStartTime && this.availableSoonLabel != null && this.recipeTemplate.startTime > 0)
		{
			DateTime startDateTime = DateUtils.ToDateTimeMs(this.recipeTemplate.startTime);
			DateTime currentDateTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
			if (currentDateTime < startDateTime)
			{
				TimeSpan timeRemaining = startDateTime - currentDateTime;
				Dictionary<string, string> data = new Dictionary<string, string>();
				data.Add("Time", DateUtils.CreateFriendlyTimeSpanString(timeRemaining, string.Empty, false));
				this.availableSoonLabel.text = Lang.Tran("recipe-available-in", data);
			}
			else
			{
                availableSoonLabel.SetActiveIfExists(false);
                ShowNotMadeUI();
				// The state changes only after the craft view is shown, so from the next frame
				// Update checks the end time instead.
				this.recipeState = Crafting.Recipe.State.NotMade;
			}
		}
		else if (this.recipeState == Crafting.Recipe.State.NotMade && this.recipeTemplate.endTime > 0 && this.timeRemainingLabel != null)
		{
			// Every frame after the end time passes, the time-up text is set again and the same
			// elements are hidden again.
			DateTime endDateTime = DateUtils.ToDateTimeMs(this.recipeTemplate.endTime);
			DateTime currentDateTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
			if (currentDateTime < endDateTime)
			{
				TimeSpan timeRemaining = endDateTime - currentDateTime;
				Dictionary<string, string> data = new Dictionary<string, string>();
				data.Add("Time", DateUtils.CreateFriendlyTimeSpanString(timeRemaining, string.Empty, false));
				this.timeRemainingLabel.text = Lang.Tran("recipe-time-remaining", data);
			}
			else
			{
				this.timeRemainingLabel.text = Lang.Tran("recipe-timeup");
                craftButton.SetActiveIfExists(false);
                amountRemainingLabel.SetActiveIfExists(false);
                pulseFrame.SetActiveIfExists(false);
            }
		}
	}

	/// <summary>
	/// Complete, ready-to-collect and locked rows have no per-frame work.
	/// </summary>
	private void Update()
	{
		switch (recipeState)
		{
			case Crafting.Recipe.State.NotMade:
			case Crafting.Recipe.State.InProgressInAnotherBuilding:
			case Crafting.Recipe.State.BeforeStartTime:
				this.UpdateTimeLimit();
				break;
			case Crafting.Recipe.State.InProgressInThisBuilding:
				this.UpdateInProgress();
				break;
		}
	}

    public ButtonSymbol CraftButton { get { return craftButton; } }
    public ButtonSymbol CollectButton { get { return collectButton; } }
    public ButtonSymbol SkipButton { get { return skipButton; } }
}

/// <summary>
/// Holds one ingredient layout; RecipeEntry chooses a layout by ingredient count and activates one
/// element per ingredient.
/// </summary>
public class RecipeEntryIngredientGroup : MonoBehaviour
{
	#pragma warning disable 649
	[SerializeField] private RecipeElement[] ingredients;
	#pragma warning restore 649

	public RecipeElement[] Ingredients { get { return ingredients; } }

	/// <summary>
	/// Only active elements are refreshed, so slots that Setup hid are skipped.
	/// </summary>
	public void Refresh()
	{
		if (this.ingredients != null)
		{
			for (int i = 0; i < this.ingredients.Length; i++)
			{
				if (this.ingredients[i].gameObject.activeSelf)
				{
					this.ingredients[i].Refresh();
				}
			}
		}
	}
}
