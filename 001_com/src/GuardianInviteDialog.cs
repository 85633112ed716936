/*
 * Invite dialog for guardian mode. On Start it destroys itself if the player is already enrolled.
 * Otherwise it either shows the honour shortfall with Join disabled, or enables Join. Join runs
 * the start command as a coroutine. The ActiveChanged subscription closes this dialog and opens
 * the main guardian dialog once enrollment is seen.
 */
using UnityEngine;
using System.Collections;


public class GuardianInviteDialog : BaseDialog
{
    [SerializeField]
    private ButtonSymbol InfoButton;

    [SerializeField]
    private ButtonSymbol JoinButton;

    [SerializeField]
    private UILabel honorRequiredLbl;

    protected override void Start()
    {
        base.Start();
        UserProfile profile = Session.Instance.Profile;
        UserGuardianMode guardianMode = profile.GuardianMode;

        // incase this dialog was pending while enrolled
        if(guardianMode.IsEnrolled)
        {
            // Returning before the ActiveChanged subscription below means a destroyed dialog never
            // registers a handler.
            Destroy(gameObject);
            return;
        }

        guardianMode.ActiveChanged += HandleActiveChanged;
        int honorRequired = guardianMode.GetHonorRequiredToStart();
        int guardianHonourThreshold = guardianMode.GetHonourThreshold();

        // A positive value is the shortfall; the label shows that shortfall, while the disabled
        // button shows the full threshold.
        if (honorRequired > 0)
        {
            if (honorRequiredLbl)
            {

                honorRequiredLbl.gameObject.SetActive(true);
                honorRequiredLbl.text =  Lang.Tran("guardian-morehonor-req", "honor", StringUtils.AddCommasToNumber(honorRequired), "[honor] MORE HONOR REQUIRED");
            }

            if (JoinButton)
            {
                JoinButton.Disable();
                JoinButton.SetText(Lang.Tran("guardian-insufficient-honour", "honor", StringUtils.AddCommasToNumber(guardianHonourThreshold)));
            }
        }
        else
        {
            if(honorRequiredLbl)
            {
                honorRequiredLbl.gameObject.SetActive(false);
            }

            if (JoinButton)
            {
                JoinButton.Enable();
                JoinButton.SetText(Lang.Tran("guardian-join"));
                JoinButton.ResetOnClick(OnJoinClicked);
            }
        }

        if(InfoButton)
        {
            // The info button is hidden when no "guardianmode" tutorial exists.
            if(TutorialSlideDialog.HasDialog("guardianmode"))
            {
                InfoButton.ResetOnClick((ButtonSymbol button) => TutorialSlideDialog.ShowDialog("guardianmode"));
            }
            else
            {
                InfoButton.gameObject.SetActive(false);
            }
        }
    }

    private void HandleActiveChanged()
    {
        // The event can fire after this object is destroyed or while it is hidden; Unity's bool
        // check is false for a destroyed object, so both cases return early.
        if (!this || !this.gameObject.activeInHierarchy)
        {
            return;
        }

        if(UserProfile.Current.GuardianMode.IsEnrolled)
        {
            Close();
            UserProfile.Current.GuardianMode.ShowMainDialog();
        }
    }

    private void OnJoinClicked(ButtonSymbol btn)
    {
        StartCoroutine(JoinTask());
    }

    IEnumerator JoinTask()
    {
        if (JoinButton)
        {
            // Disabling the button during the request stops repeat taps. It is re-enabled only if
            // enrollment did not happen; on success it stays disabled while HandleActiveChanged
            // closes the dialog.
            JoinButton.Disable();
        }
        yield return comms.StartGuardianModeCommand.StartCoroutine();

        if(!UserProfile.Current.GuardianMode.IsEnrolled && JoinButton)
        {
            JoinButton.Enable();
        }
    }
}
