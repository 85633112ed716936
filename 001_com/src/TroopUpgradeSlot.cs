/*
 * Cell representing one upgradable troop in the upgrades list. SetTemplate shows the portrait and
 * level and evaluates the troop's requirement against the session context. It shows the first
 * unmet requirement's short message, greys the portrait when a requirement is unmet, and binds an
 * indicator to whether the upgrade is available now. Clicking the slot opens the single-troop
 * upgrade dialog on this troop.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using Cerebro.Analytics;
public class TroopUpgradeSlot : MonoBehaviour {

    [SerializeField]
    private UILabel requirementLabel;

    [SerializeField]
    private UILabel lvlLabel;

    [SerializeField]
    private RoosterSymbol rooster;

    TroopTemplate troop;

    public void SetTemplate(TroopTemplate troop)
    {
        this.troop = troop;
        var pps = GetComponent<PortraitPanelSymbol>();

        if (pps)
        {
            pps.SetTemplate(troop);
        }


        PopulateUtil.Populate(lvlLabel, StringUtils.AddCommasToNumber(troop.level));

        bool notAllRequirementsAreFulfilled = false;
        if (requirementLabel)
        {
            if (troop.requirement != null)
            {
                RequirementContext context = Session.Instance.RequirementContext;

                // The label is hidden when the requirement passes or the result has no predicate
                // to describe. Otherwise it shows that predicate's short message and marks the
                // slot for greyscale.
                var result = Requirements.Eval(BasePredicate.Create(troop.requirement), context);
                if (result.Passed || result.Predicate == null)
                {
                    requirementLabel.text = string.Empty;
                    requirementLabel.gameObject.SetActive(false);
                }
                else
                {
                    notAllRequirementsAreFulfilled = true;
                    requirementLabel.text = result.Predicate.GetShortMessage(context);
                    requirementLabel.gameObject.SetActive(true);
                }
            }
            else {
                requirementLabel.text = string.Empty;
                requirementLabel.gameObject.SetActive(false);
            }
        }

        // Grey is applied or removed each time, so a reused cell does not keep the state of a
        // troop it showed before.
        if (pps && pps.ScalingSprite)
        {
            if (notAllRequirementsAreFulfilled)
            {
                UIUtils.Grayscale(pps.ScalingSprite);
            }
            else {
                UIUtils.CleanGrayscale(pps.ScalingSprite);
            }
        }

        if (rooster != null)
        {
            rooster.CapValue = 0;
            // The formula yields 1 while the upgrade can start right now and 0 otherwise.
            rooster.SetRoosterFormula(() =>
            {
                return ConfigUtils.IsTroopUpgradeAvailableRightNow(Session.Instance.Profile, troop) ? 1 : 0;

            });
        }

    }

    public void SlotClicked()
    {
        var dialog = TroopUpgradeDialog.Show();
        // The template is set before SetTroops, so detailsPanel.Troop already holds this slot's
        // troop when the selector is set up with its getter.
        dialog.SetTemplate(this.troop);

        dialog.SetTroops(Session.Instance.Profile.Troops.FindUpgradableTroops(false));
        
	}


}
