/*
 * A dialog where the player types a promo code and sends it to the server; while it waits, the
 * submit button is hidden and a spinner is shown. A successful result closes the dialog, and any
 * other result or a missing response opens the error dialog with the reason.
 */
using UnityEngine;

public class PromoCodeEntryDialog : BaseDialog
{
    [SerializeField] UIInput codeEntry;
    [SerializeField] GameObject loadingSpinner;
    [SerializeField] ButtonSymbol submitButton;

    [SerializeField] PromoCodeErrorDialog errorDialogPrefab;

    protected override void Start()
    {
        base.Start();
        SetLoading(false);
        
        if (codeEntry)
        {
            codeEntry.label.text = Lang.TranWithoutDebug("enter-promo-code");
        }
    }

    public void SubmitCode()
    {
        // Blank or whitespace-only input is ignored, and the value is sent untrimmed.
        if(codeEntry.value != null && codeEntry.value.Trim().Length > 0)
        {
            SetLoading(true);
            comms.RedeemPromoCode.Send(codeEntry.value, 
                (resp) => 
                {
                    // A response with no value is treated as a network failure rather than a
                    // rejection.
                    if(!resp.HasValue || resp.Value != com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok)
                    {
                        // Loading is cleared only on failure so the player can try again; on
                        // success the dialog closes instead.
                        SetLoading(false);

                        var errorDialog = RootUI.AddDialogPrefab<PromoCodeErrorDialog>(errorDialogPrefab.gameObject);
                        if(resp.HasValue)
                        {
                            errorDialog.Setup(resp.Value);
                        }
                        else
                        {
                            errorDialog.SetupNetworkFail();
                        }
                    }
                    else
                    {
                        Close();
                    }
                });
        }
    }

    void SetLoading(bool loading)
    {
        GameObjectUtils.SetActiveIfExists(submitButton, !loading);
        GameObjectUtils.SetActiveIfExists(loadingSpinner, loading);
    }
}
