/*
 * Shows the detail panel for one selected crafting recipe: its ingredient list, translated name,
 * icon with a rarity-coloured border, remaining craft count, result tooltip, requirement line and
 * craft button. Setup stores the recipe and the recipe the building is already working on, then
 * Refresh rebuilds every static part before the craft button is configured. Refresh hides the
 * timer label, and the per-frame Update may show it again depending on the recipe state. The label
 * shows either a countdown to the start or end of the recipe's time window, or the time left on a
 * craft running in this building. The requirement line explains a requirement-locked recipe or a
 * building busy with a different recipe.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace Crafting
{
	public class RecipeDetails : MonoBehaviour
	{
		[SerializeField]		private RecipeRequirementsList RequirementsList;
		[SerializeField]		private UILabel Name;
		[SerializeField]		private UILabel CraftsRemaining;
		[SerializeField]		private UILabel CraftRemainingTime;
		[SerializeField]		private PortraitPanelSymbol Icon;
		[SerializeField]		private UISprite IconBorder;
		[SerializeField]		private UILabel IconBorderTitle;
		[SerializeField]		private CraftButton Button;
		[SerializeField]		private CustomTextTooltipAnchor Tooltip;
		[SerializeField]		private UILabel RequirementsText;
		/// <summary>
		/// Recipe on display; null until Setup runs, which is why Update returns early while it is
		/// unset.
		/// </summary>
		private Recipe CurrentRecipe;
		/// <summary>
		/// Recipe the building is currently crafting, if any; it is compared by reference with
		/// CurrentRecipe to decide whether the busy or collect message applies.
		/// </summary>
		private Recipe RecipeCraftingInBuilding;
		
		/// <summary>
		/// Refresh runs before Button.Setup, so the panel is filled from the new recipe before the
		/// button is set up; the entity is used only by the button.
		/// </summary>
		public void Setup( Recipe recipe, Recipe recipeCraftingInThisBuilding, TileEntity entity )
		{
			CurrentRecipe = recipe;
			RecipeCraftingInBuilding = recipeCraftingInThisBuilding;
			Refresh();
			Button.Setup( CurrentRecipe, entity );
		}

		/// <summary>
		/// Rebuilds every non-timer part from CurrentRecipe, whose Template is read without null
		/// checks, so Setup must have run first; it can be called again to redraw after a state
		/// change.
		/// </summary>
		public void Refresh()
		{
			RequirementsList.Populate( CurrentRecipe );
			// Called after Populate so the newly filled ingredient list is reset to its beginning.
			RequirementsList.ResetToBeginning();
			if ( Name != null )
			{
				PopulateUtil.Populate(Name, Lang.Tran( CurrentRecipe.Template.name ));
			}
			RefreshQuantityRemaining();
			Utils.SetRecipeImage( CurrentRecipe.Template, Icon );
			SetupRecipeRarity();
			// The timer label starts hidden here; from the next frame Update decides whether the
			// current state needs it.
			GameObjectUtils.SetActiveIfExists( CraftRemainingTime, false );
			SetupTooltip( CurrentRecipe );
			UpdateLockRequirements();
		}

		/// <summary>
		/// updates lock requirements and makes them visible if needed
		/// </summary>
		private void UpdateLockRequirements()
		{
			// Stays null unless the recipe is requirement-locked and actually has a craft
			// requirement; a null or empty message falls through to the building checks.
			string lockRequirements = null;
			if (CurrentRecipe.RecipeState == Recipe.State.RequirementLocked &&  CurrentRecipe.Template.craftRequirement != null)
			{
				// Evaluates the recipe's craft requirement and uses the result's short message as
				// the displayed text.
				Requirements.EvalResult evalResult = Requirements.Eval(BasePredicate.Create(CurrentRecipe.Template.craftRequirement));
				lockRequirements = evalResult.GetShortMessage();
			}

			if (!string.IsNullOrEmpty(lockRequirements))
			{
				PopulateUtil.Populate(RequirementsText, lockRequirements);
				RequirementsText.gameObject.SetActive(true);
			}
			else if ( RecipeCraftingInBuilding != null && RecipeCraftingInBuilding != CurrentRecipe )
			{
				// Reached only when there is no lock message and the building holds a different
				// recipe; the text names that recipe and its folder.
				string buildingRequirementsText = string.Empty;
				Dictionary<string, string> Params = new Dictionary<string, string>
				{
					{"folder",Lang.Tran(RecipeCraftingInBuilding.Template.folder.name)}, 
					{"recipe", Lang.Tran(RecipeCraftingInBuilding.Template.name)}
				};
				// A finished recipe in the building produces the collect message; any other state
				// of it produces the busy message.
				if (RecipeCraftingInBuilding.RecipeState == Recipe.State.ReadyToComplete)
				{
					buildingRequirementsText = Lang.Tran("crafting-building-collect", Params);
				}
				else
				{
					buildingRequirementsText = Lang.Tran("crafting-building-busy", Params);
				}
			
				RequirementsText.text = buildingRequirementsText;
				RequirementsText.gameObject.SetActive(true);
			}
			else
			{
				// No lock message, and the building is either free or crafting this same recipe,
				// so the requirement line is hidden.
				RequirementsText.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Colours the icon border by rarity: white with the title hidden when the recipe has no
		/// rarity, otherwise the rarity's parsed colour and translated name. The same colour is
		/// also applied to a sprite found under the title label.
		/// </summary>
		private void SetupRecipeRarity()
		{
			GameObjectUtils.SetActiveIfExists( IconBorder, true );
			GameObjectUtils.SetActiveIfExists( IconBorderTitle, true );
			Color borderColor = Color.white;
			
			Rarity rarity = CurrentRecipe.GetRarity();
			if ( rarity == null )
			{
				IconBorderTitle.gameObject.SetActive( false );
			}
			else
			{
				IconBorderTitle.gameObject.SetActive( true );
				IconBorderTitle.text = Lang.Tran( rarity.name );
				borderColor = CmsConverter.ParseColor( rarity.colour );
			}

			IconBorder.color = borderColor;
			// GetComponentInChildren searches the title label's object and its children for the
			// first UISprite; if none exists, only the border is tinted.
			UISprite bgSprite = IconBorderTitle.GetComponentInChildren<UISprite>();
			if ( bgSprite != null )
			{
				bgSprite.color = borderColor;
			}
		}

		/// <summary>
		/// Shows the remaining count only for recipes with a positive craft cap from the current
		/// profile; a cap of zero or less hides the label.
		/// </summary>
		private void RefreshQuantityRemaining()
		{
			if ( CraftsRemaining == null )
			{
				return;
			}
			int maxQuantity = UserProfile.Current.Crafting.GetMaxQuantity( CurrentRecipe.Template.id );
			if ( maxQuantity > 0 )
			{
				GameObjectUtils.SetActiveIfExists( CraftsRemaining, true );
				int quantityUsed = UserProfile.Current.Crafting.GetQuantityUsed( CurrentRecipe.Template.id );
				// Clamped at zero, e.g. cap 5 and 7 used gives max(5 - 7, 0) = 0, never -2.
				int remaining = Mathf.Max( maxQuantity - quantityUsed, 0 );
				Dictionary<string, string> replacements = new Dictionary<string, string>
				{
					{"num", remaining.ToString()},
				};
				CraftsRemaining.text = Lang.Tran( "craft-label-quantity-remaining", replacements);
			}
			else
			{
				GameObjectUtils.SetActiveIfExists( CraftsRemaining, false );
			}
		}

		/// <summary>
		/// Only these four states touch the timer label; in every other state it keeps whatever
		/// text and visibility it last had.
		/// </summary>
		private void Update()
		{
			if ( CurrentRecipe == null )
			{
				return;
			}
			switch ( CurrentRecipe.RecipeState )
			{
				case Recipe.State.NotMade:
				case Recipe.State.InProgressInAnotherBuilding:
				case Recipe.State.BeforeStartTime:
					UpdateTimeLimit();
					break;
				case Recipe.State.InProgressInThisBuilding:
					UpdateInProgress();
					break;
			}
		}

		/// <summary>
		/// Counts down to the recipe's time window: before the start time it shows time until
		/// availability, and while not yet made it shows time until the end. Template times are
		/// converted with ToDateTimeMs and compared with server time; a value of zero or less skips
		/// that countdown.
		/// </summary>
		private void UpdateTimeLimit()
		{
			if ( CraftRemainingTime == null )
			{
				return;
			}
			Recipe.State state = CurrentRecipe.RecipeState;
			CraftingRecipeTemplate template = CurrentRecipe.Template;
			if ( state == Recipe.State.BeforeStartTime && template.startTime > 0 )
			{
				DateTime startTime = DateUtils.ToDateTimeMs( template.startTime );
				// Server time, not the device clock, is the reference, e.g. a start time 90
				// seconds ahead gives a 90-second span for the Time placeholder.
				DateTime currentTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
				if ( currentTime < startTime )
				{
					TimeSpan time = ( startTime - currentTime );
					Dictionary<string, string> replacements = new Dictionary<string, string>
					{
						{"Time",DateUtils.CreateFriendlyTimeSpanString(time, string.Empty)},
					};
					CraftRemainingTime.text = Lang.Tran( "recipe-available-in", replacements );
					GameObjectUtils.SetActiveIfExists( CraftRemainingTime, true );
				}
				else
				{
					GameObjectUtils.SetActiveIfExists( CraftRemainingTime, false );
				}
			}
			else if ( state == Recipe.State.NotMade && template.endTime > 0 )
			{
				// InProgressInAnotherBuilding, and NotMade or BeforeStartTime without a positive
				// time, skip both countdowns and reach the final branch, which hides the label.
				DateTime endTime = DateUtils.ToDateTimeMs( template.endTime );
				DateTime currentTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
				if ( currentTime < endTime )
				{
					TimeSpan time = ( endTime - currentTime );
					Dictionary<string, string> replacements = new Dictionary<string, string>
					{
						{"Time",DateUtils.CreateFriendlyTimeSpanString(time, string.Empty)},
					};
					CraftRemainingTime.text = Lang.Tran( "recipe-time-remaining", replacements );
					GameObjectUtils.SetActiveIfExists( CraftRemainingTime, true );
				}
				else
				{
					// After the end time, the text switches to the time-up message and the label's
					// visibility is left as it was.
					CraftRemainingTime.text = Lang.Tran( "recipe-timeup" );
				}
			}
			else
			{
				GameObjectUtils.SetActiveIfExists( CraftRemainingTime, false );
			}
		}

		/// <summary>
		/// For a craft running in this building, finds the player's progress entry for this recipe
		/// and entity and computes end = start + craftingTimeSecs. The start is converted with
		/// UnixTimeStampToDateTime rather than the millisecond converter used for template times.
		/// For example, a craft with craftingTimeSecs 3600 that started 15 minutes ago leaves a
		/// 45-minute span.
		/// </summary>
		private void UpdateInProgress()
		{
			// With no profile or no progress entry, the label keeps its previous state.
			if ( UserProfile.Current == null )
			{
				return;
			}
			CraftingRecipeTO recipeProgress = UserProfile.Current.Crafting.GetRecipeProgressForRecipe( CurrentRecipe.Entity, CurrentRecipe.Template.id );
			if ( recipeProgress == null )
			{
				return;
			}
			DateTime startTime = DateUtils.UnixTimeStampToDateTime( recipeProgress.startTime );
			DateTime endTime = startTime.AddSeconds( CurrentRecipe.Template.craftingTimeSecs );
			TimeSpan time = endTime.Subtract( Wolf.BasicServerTime.Instance.GetCurrentTime() );
			Dictionary<string, string> replacements = new Dictionary<string, string>
			{
				{"time",DateUtils.CreateFriendlyTimeSpanString(time, string.Empty)},
			};
			// "Skip [time]" is passed as the last argument alongside the time placeholder.
			CraftRemainingTime.text = Lang.Tran( "button-skip-time", replacements, "Skip [time]" );
			GameObjectUtils.SetActiveIfExists( CraftRemainingTime, true );
		}

		/// <summary>
		/// Builds the tooltip from the recipe's first result reward, branching on the reward's type
		/// and looking up the matching config template by id. A failed lookup, or a reward type not
		/// listed, leaves both title and description as empty strings. Crafting resources, ancients
		/// and statues produce only a description, and crafting recipes produce only a title.
		/// </summary>
		public void SetupTooltip( Recipe selectedRecipe )
		{
			if ( Tooltip == null )
			{
				return;
			}
			
			BaseReward rec = Utils.GetFirstResultOfRecipe( selectedRecipe.Template );
			string tooltipTitle = string.Empty;
			string tooltipDescription = string.Empty;

			if ( rec is CurrencyReward )
			{
				// A currency result reads as an amount plus resource name, e.g. 1500 is shown as
				// "1,500" by AddCommasToNumber.
				Resource resource = ( rec as CurrencyReward ).resource;
				tooltipTitle = WolfLang.GetName( resource.type );
				tooltipDescription = Lang.Tran( "number-of-resource",new Dictionary<string, string>
				{
				    { "Number", StringUtils.AddCommasToNumber( resource.amount ) },
				    { "Resource", WolfLang.GetName( resource.type ) }
				} );
			}
			else if ( rec is TimeLimitedPerkReward )
			{
				string perkId = ( rec as TimeLimitedPerkReward ).perk_id;
				PerkTemplate template = Config.Shared.GetPerkById( perkId );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description );
				}
			}
			else if ( rec is RewardSubscriptionReward )
			{
				string subId = ( rec as RewardSubscriptionReward ).rewardSubscription_id;
				RewardSubscriptionTemplate template = Config.Shared.GetRewardSubscriptionById( subId );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description );
				}
			}
			else if ( rec is CraftingResourceReward )
			{
				CraftingResourceReward cr = rec as CraftingResourceReward;
				CraftingResourceTemplate template = Config.Shared.GetCraftingResourceById( cr.craftingResource_id );
				if ( template != null )
				{
					tooltipTitle = string.Empty;
					tooltipDescription = Lang.Tran( template.name );
				}
			}
			else if ( rec is TitanLevelReward )
			{
				string titanId = ( rec as TitanLevelReward ).titan_id;
				TitanTemplate template = Config.Shared.GetTitanById( titanId );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description );
				}
			}
			else if ( rec is EvolutionMaterialReward )
			{
				EvolutionMaterialReward em = rec as EvolutionMaterialReward;
                EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById(em.evolutionMaterial_id);
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description, template.GetEvoReplacements() );
				}
			}
			else if ( rec is TimeLimitedAncientReward )
			{
				TimeLimitedAncientReward tia = rec as TimeLimitedAncientReward;
				if ( tia.ancient != null )
				{
					tooltipTitle = string.Empty;
					tooltipDescription = Lang.Tran( tia.ancient.name );
				}
			}
			else if ( rec is RelicReward )
			{
				RelicReward rr = rec as RelicReward;
				// Relic rewards are looked up among evolution materials using relicId_id.
				EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById( rr.relicId_id );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description );
				}
			}
			else if ( rec is BattleBoosterReward )
			{
				string boosterId = ( rec as BattleBoosterReward ).boost_id;
                BaseBoost template = Config.Shared.GetBoostById(boosterId);
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description );
				}
			}
			else if ( rec is MaterialReward )
			{
				MaterialReward mr = rec as MaterialReward;
				EnhanceMaterialTemplate template = Config.Shared.GetEnhanceMaterialById( mr.material_id );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					// The material description combines the reward's name and its experience
					// amount, with "[name] [quant]" passed as the last argument.
					tooltipDescription = Lang.Tran( "primus-plus-quantity", new Dictionary<string, string>
					{
						{"name", mr.GetName()},
						{"quant", StringUtils.AddCommasToNumber( mr.GetExperienceAmount() )}
					},"[name] [quant]" );
				}
			}
			else if ( rec is StatueReward )
			{
				StatueReward sr = rec as StatueReward;
				Statue template = Config.Shared.GetStatueById( sr.statue_id );
				if ( template != null )
				{
					Dictionary<string, string> replacements = new Dictionary<string, string>
					{
						{"rarity",Lang.Tran( PlayerStatues.GetStatueRarityKey( template.level ) )}, 
						{"statue", Lang.Tran( template.upgradePath.name )}
					};
					tooltipTitle = string.Empty;
					tooltipDescription = Lang.Tran( "statue-with-rarity", replacements );
				}
			}
			else if ( rec is ChestReward )
			{
				string cid = ( rec as ChestReward ).chestId_id;
				ClientChestTemplate template = Config.Shared.GetClientChestById( cid );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					// The chest description is its translated description followed directly by the
					// chest's drop-rate text.
					tooltipDescription = Lang.Tran( template.descr ) + template.GetChestDropRateTranslation();
				}
			}
			else if ( rec is TimeLimitedEvolutionMaterialReward )
			{
				string mid = ( rec as TimeLimitedEvolutionMaterialReward ).evolutionMaterial_id;
                EvolutionMaterialTemplate template = Config.Shared.GetEvolutionMaterialById(mid);
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = Lang.Tran( template.description, template.GetEvoReplacements() );
				}
			}
			else if ( rec is CraftingRecipeReward )
			{
				string recId = ( rec as CraftingRecipeReward ).craftingRecipe_id;
				CraftingRecipeTemplate template = Config.Shared.GetCraftingRecipeById( recId );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = string.Empty;
				}
			}
			else if ( rec is TitanGearReward )
			{
				string gearId = ( rec as TitanGearReward ).gear_id;
				TitanGearTemplate template = Config.Shared.GetTitanGearById( gearId );
				if ( template != null )
				{
					tooltipTitle = Lang.Tran( template.name );
					tooltipDescription = TitanGear.CreateDescriptionWithEquippableTitans( template );
				}
			}

			// The tooltip receives whatever the branches produced, including empty strings when no
			// branch filled them.
			if ( tooltipTitle != null || tooltipDescription != null )
			{
				Tooltip.Set( tooltipTitle, tooltipDescription );
			}
		}
	}
}
