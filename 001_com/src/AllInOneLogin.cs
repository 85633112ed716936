/*
 * Builds one user-service login request from stored device settings, social platform ids and
 * device information, and hands it over when the command runs. The constructor does all of the
 * gathering and checking once. Execute only tags the outgoing BaseReq with the login type and
 * attaches the prepared request. WolfServiceResult is a small holder that a waiting coroutine
 * polls until a command's response or offline callback marks it finished.
 */
using System;

using com.torvinex.rpc.userservice;
using UnityEngine;


/// <summary>
/// Filled by WolfServiceCommand.Execute(WolfServiceResult): Finished becomes true on either
/// outcome, Offline is set only by the offline path, and Response is left unset in that case.
/// </summary>
public class WolfServiceResult
{
    public bool Finished = false;
    public bool Offline = false;
    public com.torvinex.wolf.commands.WolfServiceResp Response;    
}

public class AllInOneLogin : UserServiceCommand
{
    /// <summary>
    /// Filled entirely in the constructor, so it holds the settings as they were when the command
    /// was created, not when it is sent.
    /// </summary>
    private ReqAllInOneLogin reqAllInOneLogin;

    public AllInOneLogin()
    {
        reqAllInOneLogin = new ReqAllInOneLogin();
        reqAllInOneLogin.cinta = DeviceSettings.AuthCinta;
        reqAllInOneLogin.username = DeviceSettings.AuthUsername;

        reqAllInOneLogin.googlePlayId = WolfSocial.GetGooglePlayId();
        reqAllInOneLogin.gameCenterId = WolfSocial.GetGameCenterId();
		reqAllInOneLogin.facebookId = WolfSocial.GetFacebookId();

		reqAllInOneLogin.loginBy = DeviceSettings.AuthLoginBy;

		reqAllInOneLogin.migrateLogins = getMigrationType();
        // A login method whose matching id is empty falls back to UNKNOWN, so no blank identifier
        // is sent. For example, loginBy FACEBOOK with an empty facebookId goes out as UNKNOWN.
        // Values outside these five cases pass through unchanged.
        switch (reqAllInOneLogin.loginBy)
        {
            case LoginBy.CINTA:
                if (string.IsNullOrEmpty(reqAllInOneLogin.cinta))
                {
                    reqAllInOneLogin.loginBy = LoginBy.UNKNOWN;
                }
                break;
            case LoginBy.USERNAME:
                if (string.IsNullOrEmpty(reqAllInOneLogin.username))
                {
                    reqAllInOneLogin.loginBy = LoginBy.UNKNOWN;
                }
                break;
            case LoginBy.GAME_CENTER:
                if (string.IsNullOrEmpty(reqAllInOneLogin.gameCenterId))
                {
                    reqAllInOneLogin.loginBy = LoginBy.UNKNOWN;
                }
                break;
            case LoginBy.GOOGLE_PLAY:
                if (string.IsNullOrEmpty(reqAllInOneLogin.googlePlayId))
                {
                    reqAllInOneLogin.loginBy = LoginBy.UNKNOWN;
                }
                break;
            case LoginBy.FACEBOOK:
                if (string.IsNullOrEmpty(reqAllInOneLogin.facebookId))
                {
                    reqAllInOneLogin.loginBy = LoginBy.UNKNOWN;
                }
                break;
        }
        reqAllInOneLogin.deviceName = SystemInfo.operatingSystem;
        reqAllInOneLogin.deviceId = SystemInfo.deviceUniqueIdentifier;
        reqAllInOneLogin.deviceModel = WolfDevice.Model;
        reqAllInOneLogin.os = SystemInfo.operatingSystem;
        // The access code is attached only when one is stored. Otherwise the field keeps its
        // default.
        if (!String.IsNullOrEmpty(DeviceSettings.EarlyAccessCode))
        {
            reqAllInOneLogin.accessCode = DeviceSettings.EarlyAccessCode;
        }
    }

    /// <summary>
    /// With loginSelectionPrompt off (its default is false) the result is always TowardsCloud. With
    /// it on, the result is Permanent only if the stored login choice is permanent and
    /// permanentAccountMigration is also on; otherwise it is None.
    /// </summary>
    private ReqAllInOneLogin.MigrationType getMigrationType()
    {
        if (!FeatureFlags.CheckFlag("loginSelectionPrompt", false))
        {
            return ReqAllInOneLogin.MigrationType.TowardsCloud;
        }

        if (DeviceSettings.AuthLoginByPermanent && FeatureFlags.CheckFlag("permanentAccountMigration", false))
        {
            return ReqAllInOneLogin.MigrationType.Permanent;
        }

        return ReqAllInOneLogin.MigrationType.None;
    }

    protected override void Execute(BaseReq req)
    {
        UnityEngine.Debug.Log("Login in with cinta " + reqAllInOneLogin.cinta);
        Logger.InfoCh("comms", "Auth", reqAllInOneLogin.loginBy, reqAllInOneLogin.migrateLogins);
        req.type = ReqRepType.AllInOneLogin;
        req.reqAllInOneLogin = reqAllInOneLogin;
    }
}
