/*
 * Requests Android runtime permissions through PluginListener and reports each request's outcome
 * to a callback as a success flag, a list of names not granted and a list of names granted.
 * Configured permissions are split into required and optional ones, and names the plugin reports
 * as already granted are dropped before anything is requested. Each outgoing request is stored
 * under an integer code; the plugin callback registered in the constructor looks that code up,
 * hands the response to the stored PermissionRequestProcess and removes the entry. Dispose
 * unregisters the callback. DoStartupPermissionsCheck is the public entry point: it is gated by a
 * feature flag and offers a retry-or-quit dialog when required permissions are refused.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class PermissionsChecker : IDisposable
{
    /// <summary>
    /// Pending requests keyed by request code. An entry is added just before the plugin is asked
    /// and removed when its response arrives, so a code is unique only among requests still
    /// outstanding.
    /// </summary>
    private Dictionary<int, PermissionRequestProcess> permissionsBeingRequested = new Dictionary<int, PermissionRequestProcess>();


    public PermissionsChecker()
    {
        // Results arrive asynchronously through this callback; any code not found in
        // permissionsBeingRequested is logged as an error and ignored.
        PluginListener.Instance.AddPermissionRequestCallback(OnRequestPermissionResult);
    }


    public void Dispose()
    {
        // Must remove the same delegate that the constructor added, otherwise the plugin keeps
        // calling this instance after it is disposed.
        PluginListener.Instance.RemovePermissionRequestCallback(OnRequestPermissionResult);
    }

    private void RequestPermissions(PermissionArea permissionArea, Action<bool, List<string>, List<string>> result, bool requireOptionalRequested)
    {
        // Only configured permissions whose area equals the requested area are kept, e.g.
        // PermissionArea.Startup for the launch check.
        AndroidPermission[] permissions = Config.SharedBaked.globals.androidPermissions.Where((permission) => { return permission.area == permissionArea; }).ToArray<AndroidPermission>();
        
        RequestPermissions(permissions, result, requireOptionalRequested);
    }


    /// <summary>
    /// A null array gives two empty lists, which the next overload reports as success without
    /// asking the plugin.
    /// </summary>
    private void RequestPermissions(AndroidPermission[] permissions, Action<bool, List<string>, List<string>> result, bool requireOptionalRequested)
    {
        List<string> requiredPermissions = new List<string>();
        List<string> optionalPermissions = new List<string>();

        if (permissions != null)
        {
            for (int i = 0; i < permissions.Length; i++) 
            {
                if (permissions[i].optional)
                {
                    optionalPermissions.Add(permissions[i].permisisonString);
                }
                else
                {
                    requiredPermissions.Add(permissions[i].permisisonString);
                }
            }
        }

        RequestPermissions(requiredPermissions.ToArray(), optionalPermissions.ToArray(), result, requireOptionalRequested);
    }


    /// <summary>
    /// The result callback receives the success flag, the names still missing and the granted
    /// names, with already-granted names counted as granted.
    /// </summary>
    private void RequestPermissions(string[] requiredPermissions, string[] optionalPermissions, Action<bool, List<string>, List<string>> result, bool requireOptionalRequested)
    {
        List<string> requiredRequests = new List<string>();
        List<string> optionalRequests = new List<string>();
        List<string> alreadyRequestedRequired = new List<string>();
        List<string> alreadyRequestedOptional = new List<string>();

        if (requiredPermissions != null)
        {
            requiredRequests.AddRange(requiredPermissions);
        }

        if (optionalRequests != null)
        {
            optionalRequests.AddRange(optionalPermissions);
        }

        if (requiredRequests.Count > 0)
        {
            // GetPermissionsGranted returns the subset already held; those names are recorded as
            // granted and removed from what will be requested.
            string[] requiredPermissionsAlreadyGranted = PluginListener.Instance.GetPermissionsGranted(requiredRequests.ToArray());

            if (requiredPermissionsAlreadyGranted != null)
            {
                alreadyRequestedRequired.AddRange(requiredPermissionsAlreadyGranted);

                for (int i = 0; i < requiredPermissionsAlreadyGranted.Length; i++)
                {
                    requiredRequests.Remove(requiredPermissionsAlreadyGranted[i]);
                }
            }
        }


        if (optionalRequests.Count > 0)
        {
            string[] optionalPermissionsAlreadyGranted = PluginListener.Instance.GetPermissionsGranted(optionalRequests.ToArray());

            if (optionalPermissionsAlreadyGranted != null)
            {
                alreadyRequestedOptional.AddRange(optionalPermissionsAlreadyGranted);

                for (int i = 0; i < optionalPermissionsAlreadyGranted.Length; i++)
                {
                    optionalRequests.Remove(optionalPermissionsAlreadyGranted[i]);
                }
            }
        }

        // Optional permissions are sent alongside any missing required ones, but are sent alone
        // only when requireOptionalRequested is true. Example: required {A} already granted,
        // optional {B} missing, flag false: nothing is requested and the caller gets success with
        // B in neither list.
        List<string> tempPermissionsToRequest = new List<string>(requiredRequests);
        if(tempPermissionsToRequest.Count == 0)
        {
            if (requireOptionalRequested)
            {
                tempPermissionsToRequest.AddRange(optionalRequests);
            }
        }
        else
        {
            tempPermissionsToRequest.AddRange(optionalRequests);
        }

        if (tempPermissionsToRequest == null || tempPermissionsToRequest.Count == 0)
        {
            Logger.InfoCh("plugins", "Permissions already granted");
            
            List<string> allGranted = new List<string>(alreadyRequestedRequired);
            allGranted.AddRange(alreadyRequestedOptional);

            result(true, new List<string>(), allGranted);
            return;
        }

        // The code is taken before the entry is added, so GetPermissionRequestCode skips every
        // code still pending.
        int code = GetPermissionRequestCode();
        string[] permissions = tempPermissionsToRequest.ToArray();

        // Both the names being requested and those already held are stored so HandleResult can
        // build the full report.
        PermissionRequestProcess request = new PermissionRequestProcess(code, requiredRequests.ToArray(), optionalRequests.ToArray(), alreadyRequestedRequired.ToArray(), alreadyRequestedOptional.ToArray(), result);
        permissionsBeingRequested.Add(code, request);

        Logger.InfoCh("plugins", "RequestPermissions with " + tempPermissionsToRequest.Count + " permissions");
        // When the plugin refuses the call, the caller is told of failure with two empty lists.
        if (!PluginListener.Instance.RequestPermissions(permissions, code))
        {
            Logger.InfoCh("plugins", "Error calling PluginListener.RequestPermissions");
            result(false, new List<string>(), new List<string>());
        }
    }


    /// <summary>
    /// State for one outstanding request; it turns the plugin's parallel name and result arrays
    /// into the caller's three-value result.
    /// </summary>
    class PermissionRequestProcess
    {
        private List<string> requestingRequiredPermissions = new List<string>();
        private List<string> requestingOptionalPermissions = new List<string>();
        private List<string> requiredPermissionsAlreadyGranted = new List<string>();
        private List<string> optionalPermissionsAlreadyGranted = new List<string>();

        /// <summary>
        /// Defaults to a no-op so HandleResult can call it even when the constructor received a
        /// null callback.
        /// </summary>
        private Action<bool, List<string>, List<string>> permissionRequestResult = (a, b, c) => { };

        private int requestCode = -1;

        public PermissionRequestProcess(int code, string[] requiredPermissions, string[] optionalPermissions, string[] requiredAlreadyGranted, string[] optionalAlreadyGranted, Action<bool, List<string>, List<string>> result)
        {
            requestCode = code;

            if (requiredPermissions != null)
            {
                requestingRequiredPermissions.AddRange(requiredPermissions);
            }

            if (optionalPermissions != null)
            {
                requestingOptionalPermissions.AddRange(optionalPermissions);
            }

            if (requiredAlreadyGranted != null)
            {
                requiredPermissionsAlreadyGranted.AddRange(requiredAlreadyGranted);
            }

            if (optionalAlreadyGranted != null)
            {
                optionalPermissionsAlreadyGranted.AddRange(optionalAlreadyGranted);
            }

            if (result != null)
            {
                permissionRequestResult = result;
            }
        }

        /// <summary>
        /// Pairs permissions[i] with permissionResult[i] up to the shorter length. A result of 0
        /// counts as granted and anything else as refused. Example: required {A}, optional {B},
        /// responses A=0 and B=-1 give success true, missing {B}, granted {A} plus the
        /// already-granted names.
        /// </summary>
        public void HandleResult(string[] permissions, int[] permissionResult)
        {
            int count = 0;

            if (permissions != null && permissionResult != null)
            {
                count = Math.Min(permissions.Length, permissionResult.Length);
            }

            List<string> notYetGrantedRequired = new List<string>(requestingRequiredPermissions);
            List<string> notYetGrantedAll = new List<string>(requestingRequiredPermissions);
            notYetGrantedAll.AddRange(requestingOptionalPermissions);

            List<string> grantedPermissions = new List<string>();

            for (int i = 0; i < count; i++)
            {
                if (permissionResult[i] == 0)
                {
                    notYetGrantedRequired.Remove(permissions[i]);
                    notYetGrantedAll.Remove(permissions[i]);
                    grantedPermissions.Add(permissions[i]);
                }
            }

            // Success depends only on required names; refused optional names appear in the missing
            // list but do not cause failure.
            bool success = notYetGrantedRequired.Count == 0;

            grantedPermissions.AddRange(requiredPermissionsAlreadyGranted);
            grantedPermissions.AddRange(optionalPermissionsAlreadyGranted);

            permissionRequestResult(success, notYetGrantedAll, grantedPermissions);
        }
        
    }
    

    private void OnRequestPermissionResult(int reponseCode, string[] permissions, int[] permissionResponses)
    {
        Logger.InfoCh("plugins", "OnRequestPermissionResult for code " + reponseCode);

        // After the result is handled the entry is removed, which makes its code free for reuse.
        if (permissionsBeingRequested.ContainsKey(reponseCode))
        {
            permissionsBeingRequested[reponseCode].HandleResult(permissions, permissionResponses);
            permissionsBeingRequested.Remove(reponseCode);
        }
        else
        {
            Logger.ErrorCh("plugins", "OnRequestPermissionResult for code " + reponseCode + " but not requesting");
        }
    }

    /// <summary>
    /// Returns the smallest non-negative code not pending. With codes 0 and 1 outstanding it
    /// returns 2; once 0 completes, the next request gets 0 again.
    /// </summary>
    private int GetPermissionRequestCode()
    {
        int requestCode = 0;
        while (permissionsBeingRequested.ContainsKey(requestCode))
        {
            requestCode++;
        }
        return requestCode;
    }


    /// <summary>
    /// When the flag is off, success is reported at once. Otherwise only the first run on a device
    /// (HasRequestedStartupPermissions false) asks for optional startup permissions even when every
    /// required one is already held. The setting is written right after the request starts, before
    /// any result arrives.
    /// </summary>
    public void DoStartupPermissionsCheck(Action<bool> complete)
    {
        if (!FeatureFlags.CheckFlag("androidRequestPermissions"))
        {
            if (complete != null)
            {
                complete(true);
            }

            return;
        }


        bool hasRun = DeviceSettings.HasRequestedStartupPermissions;
        InternalDoStartupPermissionsCheck(complete, !hasRun);
        DeviceSettings.HasRequestedStartupPermissions = true;
    }

    
    /// <summary>
    /// On failure the transition locks are released and a dialog is shown; complete is not called.
    /// "Yes" retries with requireOptionalPermissionsChecked false, so optional names are asked for
    /// again only together with missing required ones; "No" quits the application.
    /// </summary>
    private void InternalDoStartupPermissionsCheck(Action<bool> complete, bool requireOptionalPermissionsChecked)
    {
        // The trailing argument passes requireOptionalPermissionsChecked on to RequestPermissions,
        // so the hasRun value decides whether optional permissions may be asked for alone.
        RequestPermissions(PermissionArea.Startup, (success, failed, succeeded) => { 
            if(success)
            {
                if (complete != null)
                {
                    complete(success);
                }
            }
            else
            {
                Transition.ReleaseAllLocks();

                Logger.InfoCh("plugins", "Showing error dialog");
                
                var dialogData = new BasicDialog.DialogData("title-headline-1");

                dialogData.Title = Lang.Tran("required-permissions-fail-title", "Permissions");
                dialogData.Headline = Lang.Tran("required-permissions-fail-headline", "Sorry!");
                dialogData.Body = Lang.Tran("required-permissions-fail-body", "You have not accepted all the required permissions required to run the game. Re-request permissions?");

                var buttons = new Dictionary<string, Action>();

                buttons.Add(Lang.Tran("yes", "yes"), () => { InternalDoStartupPermissionsCheck(complete, false); });
                buttons.Add(Lang.Tran("no", "no"), () => { UnityEngine.Application.Quit(); });

                dialogData.Buttons = buttons;
                BasicDialog.Show(dialogData);
            }
            }, requireOptionalPermissionsChecked);
    }
}
