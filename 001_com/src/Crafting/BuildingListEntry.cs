/*
 * Shows one row of the building list: a building's portrait, a selection marker, and markers for
 * crafting that is complete or still running in that building. Setup finds the profile's crafting
 * record for this building and picks a marker by comparing the craft's due time with the server
 * clock. BuildingSelected announces the row through the session's UI events. Disappear fades the
 * row out, and BuildingList calls it with staggered delays.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Holoville.HOTween;
using UnityEngine;
using System.Linq;

namespace Crafting
{
    public class BuildingListEntry : MonoBehaviour
    {
        public const float TIME_BETWEEN_APPEARING = 0.1f;
        public const float DISAPPEAR_TIME = 0.3f;
        [SerializeField]
        private PortraitPanelSymbol Icon;
        [SerializeField]
        private GameObject Selected;
        [SerializeField]
        private GameObject Complete;
        [SerializeField]
        private GameObject Crafting;


        public TileEntity Building { get; private set; }

        public void Setup(TileEntity building)
        {
            Building = building;
            Icon.SetTemplate(building.TemplateAsBuilding, 1, false);
            SetIsSelected(false);

            CraftingRecipeTO[] craftingInProgress = UserProfile.Current.Crafting.GetAllCrafting();
            // Matches crafting records by alchemyWorkshopBuildingId against this building's Id.
            // When nothing matches, both markers keep whatever state they already had.
            var currentCraftRecipe = craftingInProgress.FirstOrDefault(save => save.alchemyWorkshopBuildingId == Building.Id);
            if (currentCraftRecipe != null)
            {
                var onCraftingClearOut = false;
                var onCraftingComplete = false;
                // The due time is worked out only when startTime or completedTime is zero or
                // negative. Otherwise both flags stay false and both markers are hidden.
                if (currentCraftRecipe.startTime <= 0 || currentCraftRecipe.completedTime <=0)
                {
                    
                    var Recipe = Config.Shared.GetCraftingRecipeById(currentCraftRecipe.recipeId);
                    // Start time is in milliseconds and the recipe length is in seconds. For
                    // example, start 1,000,000 ms with a 60 s recipe gives 1,060,000 ms. The 1000L
                    // keeps the multiplication in 64 bits.
                    long currentCraftRecipeTimer = currentCraftRecipe.startTime + (Recipe.craftingTimeSecs * 1000L);
                    onCraftingComplete = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs() >= currentCraftRecipeTimer;
                    
                    // Inside this branch exactly one of the two markers is shown: Complete once
                    // the due time is reached, Crafting before it.
                    onCraftingClearOut = onCraftingComplete == false;
                }

                Complete.SetActiveIfExists( onCraftingComplete);
                this.Crafting.SetActiveIfExists(onCraftingClearOut);
            }


        }

        public void BuildingSelected()
        {
            if (Session.HasInstance)
            {
                Session.Instance.UiEvents.Fire(new OnBuildingSelected(this, this.Building));
            }
        }

        public void SetIsSelected(bool selected)
        {
            Selected.SetActiveIfExists(selected);
        }

        public void Disappear(float delay)
        {
            // Tweens "alpha" on the entry's UIWidget and kills any earlier tween on it first.
            UIWidget group = GetComponent<UIWidget>();
            if (group == null)
            {
                // Adds a UIWidget when the row has none, so there is an alpha value to tween.
                group = gameObject.AddComponent<UIWidget>();
            }
            HOTween.Kill(group);
            TweenParms parms = new TweenParms();
            parms.NewProp("alpha", 0.0f);
            parms.Ease(EaseType.EaseOutCubic);
            parms.Delay(delay);
            HOTween.To(group, DISAPPEAR_TIME, parms);
        }
    }
}
