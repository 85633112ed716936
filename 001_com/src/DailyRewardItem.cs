/*
 * Fills one day cell of the reward calendar and builds the text that names a reward. Setup hides
 * the cell for a null reward, marks past and current days, loads the small image or the template
 * portrait, and greys out future days. GetlLabelString gives text with an amount and a name for
 * currency and material rewards, and falls back to GetDetailLabelString for other reward types.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class DailyRewardItem : MonoBehaviour {
    [SerializeField]
    private UILabel dayLabel = null;
    [SerializeField]
    private GameObject collectedHolder = null;
    [SerializeField]
    private GameObject nextHolder = null;
    [SerializeField]
    private PortraitPanelSymbol portraitPanel = null;
    
    /// <summary>
    /// dayIndex is zero-based, so index 2 shows as day 3. Cells before currentIndex show as
    /// collected, the cell equal to it shows as next, and later cells are greyed out.
    /// </summary>
    public void Setup(BaseReward reward, int dayIndex, int currentIndex) {
        if (reward == null) {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        dayLabel.text = Lang.Tran("day-n", new Dictionary<string, string>() { { "n", (dayIndex + 1).ToString() } });
        collectedHolder.SetActive(dayIndex < currentIndex);
        nextHolder.SetActive(dayIndex == currentIndex);
        if (reward.imageSmall != null) {
            ResourceLoader.Instance.LoadInto(portraitPanel.ScalingSprite, reward.imageSmall);
        } else {
            portraitPanel.SetTemplate(reward);
        }
        if (dayIndex > currentIndex) {
            portraitPanel.ScalingSprite.Grayscale();
        } else {
            portraitPanel.ScalingSprite.UnsetGrayscale();
        }
    }
    
    /// <summary>
    /// Returns a comma-separated number for currency rewards (the amount) and material rewards (the
    /// experience the material gives). For titan, chest and booster rewards it returns the
    /// translated name, and for any other type an empty string.
    /// </summary>
    private static string GetDetailLabelString(BaseReward reward) {
        if (reward is CurrencyReward) {
            var currencyReward = (CurrencyReward)reward;
            return StringUtils.AddCommasToNumber(currencyReward.resource.amount);
        } else if (reward is MaterialReward) {
            var materialReward = (MaterialReward)reward;
            var material = Config.Shared.GetEnhanceMaterialById(materialReward.material_id);
            return StringUtils.AddCommasToNumber(material.experienceGiven);
        } else if (reward is TitanLevelReward) {
            var titanReward = (TitanLevelReward)reward;
            var titan = Config.Shared.GetTitanById(titanReward.titan_id);
            return Lang.Tran(titan.name);
        } else if (reward is ChestReward) {
            var chestReward = (ChestReward)reward;
            var chest = Config.Shared.GetClientChestById(chestReward.chestId_id);
            return Lang.Tran(chest.name);
        } else if (reward is BattleBoosterReward) {
            var boostReward = (BattleBoosterReward)reward;
            var boost = Config.Shared.GetBoostById(boostReward.boost_id);
            return Lang.Tran(boost.name);
        }
        return string.Empty;
    }
    
    /// <summary>
    /// For currency, it shows the amount with commas and the resource name, such as "1,500"
    /// followed by the name. For material, it shows the material name and the experience it gives.
    /// Both pass a bracketed pattern as the last Lang.Tran argument.
    /// </summary>
    public static string GetlLabelString(BaseReward reward) {
        if (reward is CurrencyReward) {
            var currencyReward = (CurrencyReward)reward;
            var currency = currencyReward.resource;
            return Lang.Tran("number-of-resource", 
                    new Dictionary<string, string>() {
                        { "Number", StringUtils.AddCommasToNumber(currency.amount) },
                        { "Resource", WolfLang.GetName(currency.type) }
                    }, "[Number] [Resource]");
        } else if (reward is MaterialReward) {
            var materialReward = (MaterialReward)reward;
            var material = Config.Shared.GetEnhanceMaterialById(materialReward.material_id);
            return Lang.Tran("primus-plus-quantity", 
                new Dictionary<string, string>() {
                    { "name", Lang.Tran(material.name) },
                    { "quant", StringUtils.AddCommasToNumber(material.experienceGiven) }
                }, "[name] [quant]");
        }
        
        return GetDetailLabelString(reward);
    }
}
