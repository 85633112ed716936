/*
 * Drives one login row. The row's login type picks which social ID is checked and which login and
 * logout calls are made. SetupLogin shows the login button when that ID is null or empty and the
 * logout button otherwise. It runs on start, is passed to each login call, and runs again right
 * after the logout call returns.
 */
using UnityEngine;
public class AccountSettingsLogin : MonoBehaviour
{
    [SerializeField]
    public com.torvinex.rpc.userservice.LoginBy LoginType;

    [SerializeField]
    ButtonSymbol LoginButton;
    [SerializeField]
    ButtonSymbol LogoutButton;

    public void SetupLogin()
    {
        // Stays false for login types outside the three cases, which leaves the login button
        // shown.
        bool loggedIn = false;

        switch( LoginType )
        {
            case com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                loggedIn = !string.IsNullOrEmpty( WolfSocial.GetGameCenterId() );
                break;
            case com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                loggedIn = !string.IsNullOrEmpty( WolfSocial.GetGooglePlayId() );
                break;
            case com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                loggedIn = !string.IsNullOrEmpty( WolfSocial.GetFacebookId() );
                break;
        }

        // Either button may be unassigned and each is toggled on its own. When both exist, exactly
        // one of the pair is active.
        if( LoginButton )
        {
            LoginButton.gameObject.SetActive( !loggedIn );
        }

        if( LogoutButton )
        {
            LogoutButton.gameObject.SetActive( loggedIn );
        }
    }

    public void Start()
    {
        SetupLogin();
    }

    public void OnLogin()
    {
        switch( LoginType )
        {
            case com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                WolfSocial.InGameGameCenterLogin(SetupLogin);
                break;
            case com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                WolfSocial.InGameGoogleLogin(SetupLogin);
                break;
            case com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                WolfSocial.InGameFacebookLogin(SetupLogin);
                break;
        }
    }

    public void OnLogout()
    {
        switch( LoginType )
        {
            case com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                WolfSocial.InGameGameCenterLogout();
                break;
            case com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                WolfSocial.InGameGoogleLogout();
                break;
            case com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                WolfSocial.InGameFacebookLogout();
                break;
        }

        // Refreshes the buttons right after the logout call returns, without waiting on any
        // callback.
        SetupLogin();
    }

}
