using UnityEngine;

/// <summary>
/// WaitingJoinAllianceDialog: used when a user is waiting to join an alliance, informing them as such
/// </summary>
public class WaitingJoinAllianceDialog : BaseDialog
{
    public UILabel descr;
    /// <summary>
    /// The cancel waiting button closes this dialog and sets the membership request of the user profile to null
    /// </summary>
    public void CancelWaitingClicked()
    {
        // The pending request is dropped on the client profile only; no command is sent from here.
        Close();
        Session.Instance.Profile.MembershipRequest = null;
        //return to join alliance dialog
        JoinAllianceDialog.Show();          
    }

    /// <summary>
    /// Call this function to show the dialog,
    /// which is added through RootUI.
    /// </summary>
    public static WaitingJoinAllianceDialog Show()
    {
        com.torvinex.wolf.config.UnityAsset dialogConfig = Config.Shared.uiDialogMigration.WaitingJoinAllianceDialog ?? Config.SharedBaked.uiDialogMigration.WaitingJoinAllianceDialog;
        return RootUI.AddDialogPrefab<WaitingJoinAllianceDialog>(ResourceLoader.Instance.Load(dialogConfig));
    }

    protected override void Start()
    {
        var mr = Session.Instance.Profile.MembershipRequest;
        // Any state other than Requested, or no request at all, sends the user back to the join
        // dialog.
        if (mr == null ||
            mr.status != com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested)
        {
            Close();
            JoinAllianceDialog.Show();            
        }
        else
        {
            Dialog.Title = Lang.Tran("waiting-for-approval-title", "Joining Kingdom");
            string awaitingApprovalText = Lang.Tran("waiting-for-approval", new System.Collections.Generic.Dictionary<string, string>{{"ALLIANCENAME", mr.allianceName}}, "Waiting For [ALLIANCENAME] To Approve Request");
            // With a separate description label the text goes there and the dialog's own
            // description is blanked so it does not show twice.
            if (descr)
            {
                descr.text = awaitingApprovalText;
                Dialog.Desc = string.Empty;
            }
            else
            {
                Dialog.Desc = awaitingApprovalText;
            } 
            // base.Start runs only on this branch, after the title and text are set.
            base.Start();            
        }
    }
}
