using System.Collections.Generic;
using com.torvinex.wolf.config;
using Wolf;
using UnityEngine;

/// <summary>
/// A small cell that shows an ingredient in a recipe (Icon, Name, and count needed)
/// </summary>
public class RecipeElement : MonoBehaviour {

    [SerializeField] private PortraitPanelSymbol ingredientPortrait;
    [SerializeField] private UILabel ingredientNameLabel;
    [SerializeField] private UILabel ingredientCountLabel;
    
    /// <summary>
    /// The color for the text for this element when the player doesn't have the resource
    /// </summary>
    [SerializeField] private Color notEnoughTextColor = Color.red;

    /// <summary>
    /// The color chosen in inspector for normal name text label
    /// </summary>
    private Color nameOriginalColor = Color.white;
    /// <summary>
    /// The color chosen in inspector for normal count text label
    /// </summary>
    private Color countOriginalColor = Color.white;

    private CraftingRecipeIngredientTemplate ingredientTemplate;
    private bool haveEnoughIngredients;
    private CraftingRecipeTemplate recipeTemplate;

    /// <summary>
    /// We must store the original colors as we need to revert back to normal after changing the
    /// color of the text.
    /// </summary>
    void Awake() {
        if (ingredientNameLabel != null) {
            nameOriginalColor = ingredientNameLabel.color;
        }
        if (ingredientCountLabel != null) {
            countOriginalColor = ingredientCountLabel.color;
        }
    }

    public void Setup(CraftingRecipeIngredientTemplate _ingredientTemplate, CraftingRecipeTemplate _recipeTemplate) {
        ingredientTemplate = _ingredientTemplate;
        recipeTemplate = _recipeTemplate;
        Refresh ();
    }

    #region Liveliness
    public void Refresh() {
        // The cell hides itself when no ingredient is set, the option list is null or empty, or
        // the first option has no inner options.
        if (ingredientTemplate == null) {
            gameObject.SetActive(false);
            return;
        }

        if (ingredientTemplate.ingredientOptions == null ||
            (ingredientTemplate.ingredientOptions.Length <= 0 ||
             (ingredientTemplate.ingredientOptions[0] != null && ingredientTemplate.ingredientOptions[0].ingredientOptions == null))) {
            gameObject.SetActive(false);
            return;
        }

        if (ingredientPortrait != null) {
            BaseReward firstIngredient = PlayerCrafting.GetFirstIngredient(ingredientTemplate);
            if(firstIngredient != null) {
                if(firstIngredient is EvolutionMaterialReward) {
                    ingredientPortrait.SetTemplate(firstIngredient as EvolutionMaterialReward);
                } else if(firstIngredient is CraftingResourceReward) {
                    ingredientPortrait.SetTemplate(firstIngredient as CraftingResourceReward);
                } else if(firstIngredient is BattleBoosterReward && ingredientPortrait.ScalingSprite != null) {
                    BattleBoosterReward boosterReward = firstIngredient as BattleBoosterReward;
                    ScalingSprite scalingSprite = boosterReward.boost.GetScalingSprite();
                    ResourceLoader.Instance.LoadInto(ingredientPortrait.ScalingSprite, scalingSprite);
                } else {
                    ingredientPortrait.SetTemplate(firstIngredient);
                }
            }else {
                gameObject.SetActive(false);
                return;
            }
            
        }
        
        var numOwned = PlayerCrafting.GetNumItemsPlayerOwns(ingredientTemplate);
        var numRequired = PlayerCrafting.GetIngredientAmountRequired(ingredientTemplate);
        haveEnoughIngredients = numOwned >= numRequired;

        const string localizationKey = "craft-ingredient-progress";
        var replacements = new Dictionary<string, string>
        {
            {"amount", StringUtils.AddCommasToNumber(numOwned)},
            {"required", StringUtils.AddCommasToNumber(numRequired)},
        };
        // The last argument is the fallback pattern, which gives "1,200/3,000" for 1200 owned and
        // 3000 required.
        var finalString = Lang.Tran(localizationKey, replacements, "[amount]/[required]");

        PopulateUtil.Populate(ingredientCountLabel, finalString);
        PopulateUtil.Populate (ingredientNameLabel, ConfigUtils.GetRecipeIngredientTitle(ingredientTemplate));

        if (ingredientCountLabel != null) {
            // This needs to stay inside this method. This is because the value is
            // dynamic with the current player's resources state.
            ingredientCountLabel.color = haveEnoughIngredients ? countOriginalColor : notEnoughTextColor;
        }
    }
    #endregion

    #region UI Callbacks
    public void RecipeElementClicked()
    {
        CraftingElementDialog.Show(ingredientTemplate, recipeTemplate);
    }
    #endregion

    #region accessors
    /// <summary>
    /// Holds the value from the last Refresh, so it is stale until the cell refreshes again.
    /// </summary>
    public bool HasEnoughIngredients {
        get { return haveEnoughIngredients; }
    }
    #endregion
}
