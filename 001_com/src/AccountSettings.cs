/*
 * Sets up the account settings panel on start. Each login row is shown or hidden according to its
 * login type: two types depend on a feature flag check and Game Center is always hidden. The
 * restore-purchases button is wired up only on iPhone or in the editor and hidden on other
 * platforms. A restore click disables the button for three seconds through a coroutine. The
 * remaining public methods open the recovery code dialog and the terms and privacy links from
 * config.
 */
using UnityEngine;
using System.Collections;
public class AccountSettings : MonoBehaviour
{
    [SerializeField]
    AccountSettingsLogin[] LoginRows;

    [SerializeField]
    ButtonSymbol restorePurchasesBtn;

    public void Start()
    {
        foreach( var row in LoginRows )
        {
            // Login types not listed in the switch keep this default, so their rows stay visible.
            bool isAllowed = true;
            switch( row.LoginType )
            {
                case com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                    isAllowed = FeatureFlags.CheckFlag( "googlePlayLoginAndroid" );
                    break;
                case com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                    isAllowed = FeatureFlags.CheckFlag( "facebookLoginAndroid" );
                    break;
                case com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                    isAllowed = false;
                    break;
            }
            row.gameObject.SetActive( isAllowed );
        }

        if( restorePurchasesBtn )
        {
            // only works for ios
            if( Application.platform == RuntimePlatform.IPhonePlayer || Application.isEditor )
            {
                restorePurchasesBtn.OnClick += HandleRestorePurchasesClick;
            }
            else
            {
                restorePurchasesBtn.gameObject.SetActive( false );
            }
        }
    }

    void HandleRestorePurchasesClick( ButtonSymbol btn )
    {
        // Started before the platform check, so the button is disabled for three seconds even in
        // the editor, where no restore call is made.
        StartCoroutine( DisableRestoreBtnFor( 3f ) );
        if( Application.isEditor )
        {
            Debug.Log( "Only works in ios device..." );
        }
        else
        {
            OnePF.OpenIAB.restoreTransactions();
        }
    }

    IEnumerator DisableRestoreBtnFor( float waitTime )
    {
        if( restorePurchasesBtn )
        {
            restorePurchasesBtn.Disable();
            yield return new WaitForSeconds( waitTime );
            // Checked again after the wait because the button may have been destroyed during the
            // three seconds.
            if( restorePurchasesBtn )
            {
                restorePurchasesBtn.Enable();
            }
        }
    }

    public void EnterRecoveryCode()
    {
        RecoveryCodeDialog.Show();
    }

    public void ShowTermsOfService()
    {
        EnvironmentStringUtils.OpenAsUrl( Config.Globals.termsOfServiceLink );
    }

    public void ShowPrivacyPolicy()
    {
        EnvironmentStringUtils.OpenAsUrl( Config.Globals.privacyPolicyLink );
    }
}
