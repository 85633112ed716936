/*
 * Runs the all-in-one login and turns the server's reply into an AuthTicket. On success it stores
 * the returned cinta and clide in DeviceSettings and records login conflicts on the session.
 * DoAuth clears the session's conflicts, sends an AllInOneLogin, and inside the response delegate
 * sets the ticket status and calls the caller's callback once per response. The other classes are
 * small user-service commands: a lookup of clides by Facebook ids, a username login and a
 * recovery-code login. Each of these only fills its typed request in Execute.
 */
using System;
using System.Collections.Generic;

using com.torvinex.rpc.userservice;

/// <summary>
/// ToString prints only status, Clide and Cinta; Hash and ExpiryTime are not included.
/// </summary>
public class AuthTicket
{
    public AuthResponseStatus status { get; set; }
    public string Hash { get; set; }
    public string Clide { get; set; }
    public string Cinta { get; set; }
    public long ExpiryTime { get; set; }

    public override string ToString()
    {
        return string.Format("status: {0}, Clide: {1}, Cinta: {2}", status, Clide, Cinta);
    }
}

public class Authenticator
{
    /// <summary>
    /// Replaced by a fresh ticket on every response, so the AuthTicket getter returns null until
    /// the first reply arrives.
    /// </summary>
    private AuthTicket authTicket;

    public AuthTicket AuthTicket { get { return authTicket; } }

    public Authenticator()
    {
    }

    public void DoAuth(com.torvinex.network.INetwork network, Action<AuthResponseStatus> callback)
    {
        // Stays null until an OK reply assigns a list, so a failed login leaves it null.
        Session.Instance.ProfileConflicts = null;
        AllInOneLogin allInOneLogin = new AllInOneLogin();
        allInOneLogin.Send(network, null, delegate (com.torvinex.rpc.userservice.BaseResp response) 
        {
            authTicket = new AuthTicket();
            
            switch(response.status)
            { 
            case com.torvinex.rpc.userservice.ReqRepStatus.OK: 
                // After a successful login, a login choice that is not marked permanent is reset
                // to UNKNOWN, so the next login does not reuse it. A permanent choice is kept.
                if (!DeviceSettings.AuthLoginByPermanent)
                {
                    Logger.InfoCh("config", "resetting auth");
                    DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                }
                com.torvinex.rpc.userservice.RespAllInOneLogin respAllInOneLogin = response.respAllInOneLogin;
                authTicket.status = AuthResponseStatus.OK;
                authTicket.Hash = respAllInOneLogin.authenticationTicket;
                authTicket.ExpiryTime = respAllInOneLogin.expiryTime;
                authTicket.Cinta = respAllInOneLogin.cinta;
                authTicket.Clide = respAllInOneLogin.clide;
                
                Logger.InfoCh("comms", "Authenticated", authTicket, "conflicts", response.respAllInOneLogin.conflicts != null ? response.respAllInOneLogin.conflicts.Count : 0);
                // The stored cinta is overwritten only when the server returns a non-empty value
                // that differs from it. Clide, by contrast, is stored unconditionally, even when
                // it is empty.
                if (!string.IsNullOrEmpty(authTicket.Cinta) && authTicket.Cinta != DeviceSettings.AuthCinta)
                {
                    Logger.InfoCh("config", "new cinta", authTicket.Cinta);
                    DeviceSettings.AuthCinta = authTicket.Cinta;
                }
                DeviceSettings.AuthClide = authTicket.Clide;
                // The callback runs before ProfileConflicts is assigned below. Code inside the
                // callback therefore still sees the null set at the start of DoAuth.
                callback(AuthResponseStatus.OK);

				// A fresh list is always assigned, so a completed login with no conflicts leaves
				// an empty list rather than null.
				List<com.torvinex.rpc.userservice.LoginConflict> conflicts = new List<com.torvinex.rpc.userservice.LoginConflict>();
				if (response.respAllInOneLogin.conflicts != null)
				{
					conflicts.AddRange(response.respAllInOneLogin.conflicts);
				}
				Session.Instance.ProfileConflicts = conflicts;
                break;
			// Only NOT_FOUND and ERROR reset the stored login method to UNKNOWN. Other failure
			// statuses fall through to default and leave it as it is.
			case com.torvinex.rpc.userservice.ReqRepStatus.NOT_FOUND: 
            case com.torvinex.rpc.userservice.ReqRepStatus.ERROR: 
                Logger.InfoCh("comms", "Resetting account loginby to unknown");
                DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                authTicket.status = AuthResponseStatus.NOT_AUTHORISED; 
                callback(AuthResponseStatus.NOT_AUTHORISED); 
                break;
            default: 
                // For error code 1018, the stored early access code is cleared, so the next
                // AllInOneLogin omits it, and the access-code dialog is shown with its help
                // message.
                if (response.errorCode == 1018) 
                {
                    Logger.WarnCh("comms", "Access code required", response.status);
                    Analytics.TrackEvent("accesscode.fail");
                    DeviceSettings.EarlyAccessCode = null;
                    EarlyAccessDialog.Show();
                    EarlyAccessDialog.SetHelpMessage(true);
                } 
                else
                {
                    Logger.WarnCh("comms", "Authentication failed", response.status); 
                }
                authTicket.status = AuthResponseStatus.NOT_AUTHORISED; 
                callback(AuthResponseStatus.NOT_AUTHORISED); 
                break; 
            }; 
        });
    }
}

public class GetClidesByFacebookIdCommand : UserServiceCommand
{
    private List<string> facebookIds;

    /// <summary>
    /// The list is kept by reference, not copied, and must be non-null by the time Execute calls
    /// AddRange.
    /// </summary>
    public GetClidesByFacebookIdCommand(List<string> facebookIds)
    {
        this.facebookIds = facebookIds;
    }

    public GetClidesByFacebookIdCommand(string facebookId)
    {
        this.facebookIds = new List<string>();
        this.facebookIds.Add(facebookId);
    }

    /// <summary>
    /// onResult receives the clides as an array, or null when there is no session, no response, or
    /// no lookup payload. Without a session, onResult runs synchronously before Send returns. The
    /// command is returned in both cases.
    /// </summary>
    public static GetClidesByFacebookIdCommand Send(List<string> facebookIds, Action<FacebookClideTO[]> onResult)
    {
        GetClidesByFacebookIdCommand command = new GetClidesByFacebookIdCommand(facebookIds);

        if (Session.Instance != null)
        {
            Session.Instance.StartCoroutine(command.ExecuteTask((resp) =>
            {
                if (resp != null && resp.respGetClidesByFacebook != null)
                {
                    onResult(resp.respGetClidesByFacebook.clides.ToArray());
                }
                else
                {
                    onResult(null);
                }
            }));
        }
        else
        {
            onResult(null);
        }


        return command;
    }

    protected override void Execute(BaseReq req)
    {

        ReqGetClidesByFacebook reqGetClidesByFacebook = new ReqGetClidesByFacebook();
        reqGetClidesByFacebook.facebookIds.AddRange(facebookIds);

        req.type = ReqRepType.GetClidesByFacebook;
        req.reqGetClidesByFacebook = reqGetClidesByFacebook;
    }
}

public class LoginUsername : UserServiceCommand
{
	private string username;
    public LoginUsername(string username)
    {
        this.username = username;
    }

    /// <summary>
    /// Sends a Login request keyed by the username, with the key type marked as Username.
    /// </summary>
    protected override void Execute(BaseReq req)
    {
        req.type = ReqRepType.Login;
        req.reqLogin = new ReqLogin();
        req.reqLogin.key = this.username;
        req.reqLogin.type = LookupKeyType.Username;
    }
}

public class RecoverLogin : UserServiceCommand
{
	private ReqRecoverLogin reqRecoverLogin;

	public RecoverLogin(string recoverCode)
	{
		reqRecoverLogin = new ReqRecoverLogin();
		reqRecoverLogin.recoveryCode = recoverCode;
	}

	protected override void Execute(BaseReq req)
	{
		// Only the command name is logged; the recovery code itself is not written out.
		Logger.InfoCh("comms", "Auth", "RecoverLogin");

		req.type = ReqRepType.RecoverLogin;
		req.reqRecoverLogin = reqRecoverLogin;
	}
}
