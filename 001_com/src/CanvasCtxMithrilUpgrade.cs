/*
 * Shows a building's chosen mithril type with its current and next-level health and damage
 * bonuses, its rune wheel, and buttons to buy the next level or remove the mithril. Populate fills
 * the fixed text and calls UpdateInfo, which the post-upgrade callback also uses to refresh the
 * labels, the wheel and both button costs. Levels count from 1: level N reads levels[N-1], so the
 * next level's cost sits at levels[Level].
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasCtxMithrilUpgrade : CanvasContextUpgrade
{
    public UILabel NameLabel;
    public UILabel DescriptionLabel;

    public UILabel HealthBonusLabel;
    public UILabel DamageBonusLabel;
    public GameObject DamageLabel;

    public MithrilRuneWheel RuneWheel;

    public DualResourcesSymbol UpgradeMithrilButtonResources;
    public ResourceAmountSymbol RemoveMithrilButtonResources;

    /// <summary>
    /// CanvasCtxMithrilComponent sets this when it shows the view, and removal calls back into it
    /// to restore the normal content.
    /// </summary>
    public CanvasCtxMithrilComponent Parent = null;

    #region Helpers

    /// <summary>
    /// Returns the cost of the next level, stored at levels[Level]; for example, at level 2 of 5 it
    /// copies levels[2].costs. At the top level (Level equals the length) there is no entry, so it
    /// returns null, and UpdateInfo then hides the upgrade button. An entry with no costs also
    /// gives null.
    /// </summary>
    List<Resource> GetUpgradeCosts()
    {
        var mithrilUpgradeData = CurrentEntity.Mithril.Data;
        if (CurrentEntity.Mithril.Level > mithrilUpgradeData.levels.Length)
            return null;

        MithrilUpgradeDataLevel levelData = null;
        int index = CurrentEntity.Mithril.Level;
        if (index < mithrilUpgradeData.levels.Length)
            levelData = mithrilUpgradeData.levels[index];
        if (levelData == null || levelData.costs == null || levelData.costs.Length == 0 )
            return null;

        return new List<Resource>(levelData.costs);
    }

    #endregion

    #region Public

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);

        // CurrentEntity is read only after base.Populate(entity) has run, and Mithril.Data must be
        // set, since the component only shows this view once a type is chosen.
        var mithrilUpgradeData = CurrentEntity.Mithril.Data;
        NameLabel.text = Lang.Tran(mithrilUpgradeData.name);
        DescriptionLabel.text = Lang.Tran(mithrilUpgradeData.description);
        RuneWheel.Init(mithrilUpgradeData);

        UpdateInfo(false);
    }

    public void RemoveMithrilButtonClicked()
    {
        // With a reset token in stock the mithril is cleared at once. Otherwise the premium cost
        // from the globals goes through Requirements.Act and the clear happens only on success.
        // UpdateInfo shows the matching cost on the button.
        UserProfile up = Session.Instance.Profile;
        if (up.Resources.Get(ResourceType.MithrilResetToken) > 0)
        {
            comms.ClearBuildingMithrilCommand.ClearMithrilUpgrade(CurrentEntity.Building);

            Parent.ReturnToNormalUpgradeUI();
        }
        else
        {
            Resource cost = ConfigUtils.CreateResource(ResourceType.Premium, Config.Globals.mithrilClearBuyCost);
            Requirements.Act(cost, result =>
            {
                if (result.Success)
                {
                    comms.ClearBuildingMithrilCommand.ClearMithrilUpgrade(CurrentEntity.Building);

                    Parent.ReturnToNormalUpgradeUI();
                }
            });
        }
    }

    public void UpgradeMithrilButtonClicked()
    {
        List<Resource> costs = GetUpgradeCosts();
        if (costs == null)
            return;
       
        MithrilUpgradeDataLevel levelData = CurrentEntity.GetMithrilUpgradeLevelData();
        if (levelData == null || levelData.costs == null || levelData.costs.Length == 0 )
            return;

        Requirements.Act(costs.GetEnumerator(), (result) =>
        {
            if (result.Success == true)
            {
                // Sends the next level number, and the callback refreshes with justUpgraded true
                // so the rune wheel plays its flash.
                comms.SetBuildingMithrilCommand.SetMithrilUpgrade(
                    CurrentEntity.Building,
                    CurrentEntity.Mithril.Data,
                    CurrentEntity.Mithril.Level + 1,
                    () =>
                    {
                        UpdateInfo(true);
                    }
                );

                UpdateUpgradeButton(false);
                End();
            }
            else
            if (result.Cancelled == false)
            {
                End();
            }
            else
            {
                Logger.InfoCh("UI", "Failed requirements for CanvasCtxMithrilUpgrade");
            }
        });
    }

    #endregion

    #region Protected

    /// <summary>
    /// Sums the bonuses of every defence effect at the given level as whole percents. It returns
    /// false, with both values at 0, for a level below 1, above the table length, or with no
    /// defence effects. A health value of 0.1 gives 10, and a damage modifier of 1.25 gives 125 -
    /// 100 = 25, so a modifier of 1.0 adds nothing.
    /// </summary>
    public bool GetHealthAndDamageBonusAtLevel(int level, out int healthBonus, out int damageBonus)
    {
        healthBonus = 0;
        damageBonus = 0;

        var mithrilUpgradeData = CurrentEntity.Mithril.Data;
        if ( level < 1 || mithrilUpgradeData.levels.Length < level )
            return false;

        var defenceEffects = mithrilUpgradeData.levels[level-1].defenceEffects;
        if (defenceEffects == null)
            return false;

        for (int i = 0; i < defenceEffects.Length; ++i)
        {
            var effect = defenceEffects[i];
            if (effect.bonusHealth != null)
            {
                healthBonus += (int)(effect.bonusHealth.value * 100.0f);
            }
            if (effect.dmgProductionModifier != null)
            {
                damageBonus += (int)(effect.dmgProductionModifier.value * 100.0f) - 100;
            }
        }
        return true;
    }

    void UpdateInfo(bool justUpgraded)
    {
        int previousHealthBonus;
        int previousDamageBonus;
        GetHealthAndDamageBonusAtLevel(CurrentEntity.Mithril.Level, out previousHealthBonus, out previousDamageBonus);

        int nextLevelHealthBonus;
        int nextLevelDamageBonus;
        // At the top level this call fails and leaves the next-level values at 0, so no " +x%"
        // part is appended.
        bool hasNextLevel = GetHealthAndDamageBonusAtLevel(CurrentEntity.Mithril.Level+1, out nextLevelHealthBonus, out nextLevelDamageBonus);

        StringBuilder sb = new StringBuilder();
        sb.Append(previousHealthBonus);
        sb.Append("%");
        // For example, 10% at the current level and 15% at the next is shown as "10% +5%".
        if ( hasNextLevel )
        {
            sb.Append(" +");
            sb.Append(nextLevelHealthBonus - previousHealthBonus);
            sb.Append("%");
        }
        HealthBonusLabel.text = sb.ToString();

        sb = new StringBuilder();
        // The damage text and its label are hidden when neither level has a damage bonus.
        if (previousDamageBonus != 0 || nextLevelDamageBonus != 0)
        {
            sb.Append(previousDamageBonus);
            sb.Append("%");
            if (hasNextLevel)
            {
                sb.Append(" +");
                sb.Append(nextLevelDamageBonus - previousDamageBonus);
                sb.Append("%");
            }
            GameObjectUtils.SetActiveIfExists(DamageLabel, true);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(DamageLabel, false);
        }
        DamageBonusLabel.text = sb.ToString();
        
        RuneWheel.UpdateUIState(CurrentEntity.Mithril.Level, justUpgraded);
        List<Resource> costs = GetUpgradeCosts();
        if (costs != null)
        {
            UpgradeMithrilButtonResources.SetCost(costs.ToArray());
            UpgradeMithrilButtonResources.gameObject.SetActive(true);
        }
        else
        {
            UpgradeMithrilButtonResources.gameObject.SetActive(false);
        }

        if (Session.Instance.Profile.Resources.Get(ResourceType.MithrilResetToken) > 0)
        {
            RemoveMithrilButtonResources.Set(ResourceType.MithrilResetToken, 1, false);
        }
        else
        {
            RemoveMithrilButtonResources.Set(ResourceType.Premium, Config.Shared.globals.mithrilClearBuyCost, false);
        }
    }

    #endregion
}
