/*
 * Invite dialog whose join button opens the main elite-mode dialog.
 */
using UnityEngine;

public class EliteModeInviteDialog : BaseDialog {

    public void JoinClicked() {
        Session.Instance.Contests.EliteMode.ShowMainDialog();
    }
}
