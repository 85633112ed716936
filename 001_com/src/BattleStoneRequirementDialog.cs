/*
 * Fills the battle stone requirement dialog's main text with the stone recharge time in whole
 * minutes, after the base requirement setup has run.
 */
using UnityEngine;
using comms;

public class BattleStoneRequirementDialog : RequirementDialog {

    [SerializeField] private UILabel mainTextLabel;
	
    protected override void Setup(RequirementDialogData data)
    {

        base.Setup(data);

        // Integer division drops leftover seconds, so 330 seconds gives 5.
        int timeToRechargeMin = (int)Config.Shared.globals.stoneRechargeTimeSeconds / 60;
        PopulateUtil.Populate( mainTextLabel, Lang.Tran("battlestonesreqs-maincopy", "Value", timeToRechargeMin.ToString(), "Value") );
    }
}
