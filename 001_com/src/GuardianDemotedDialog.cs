/*
 * Shows a dialog telling the player the Honour threshold they dropped below, inserted into a
 * translated description.
 */
using UnityEngine;


public class GuardianDemotedDialog : BaseDialog
{
    [SerializeField]
    UILabel droppedBelowLbl;

    protected override void Start()
    {
        base.Start();


        // Falls back to 5000 when the globals have no guardian mode section.
        uint threshold = Config.Globals.guardianMode != null ? Config.Globals.guardianMode.guardianModeDropOutHonourThreshold : 5000;
        PopulateUtil.Populate(droppedBelowLbl, Lang.Tran("guardianmodedemoted-honor-desc", 
                                                         "threshold", StringUtils.AddCommasToNumber(threshold)));
    }



}
