/*
 * Startup component for the main scene. Start locks the screen to landscape, tears down any
 * earlier session and UI, and waits for the OBB preload. It then initialises the app and either
 * shows a pending startup error or begins login. An OBB error is logged, and after 15 seconds the
 * Main scene reloads to try again. Login picks dev login, mocked comms, the email-access dialog or
 * online play. OnGUI draws download progress from fields the OBB callbacks write.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.GZip;
using com.torvinex.wolf.model;
using Wolf;


public class Main : MonoBehaviour
{
    public UnityEngine.Object[] PreObbAssets;
    public static System.Type[] ForceImportClasses= {typeof(Avatar), typeof(AnimatorClipInfo), typeof(GZipInputStream), typeof(GZipOutputStream),
        typeof(System.Security.Authentication.SslProtocols), typeof(System.Security.Cryptography.X509Certificates.X509Certificate), typeof(System.Security.Cryptography.X509Certificates.X509Chain)};
    /// <summary>
    /// Static, so it survives the scene reloads and restarts within one process. It marks only the
    /// first online login as the first app load.
    /// </summary>
    static bool triedLogInBefore = false;

	/// <summary>
	/// Written by the ObbLoader callbacks and read each frame by OnGUI.
	/// </summary>
	private float obbProgress = 0.0f;
	private string obbError = null;

    IEnumerator Start()
    {
        LoadTimeTracker.StartDebugRecord("MainStart", true);

        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        Screen.orientation = ScreenOrientation.AutoRotation;
        if (Session.HasInstance)
        {
            Session.Instance.Destroy();
        }

        RootUI.RemoveElements();

		// Pre-load the OBBs
		yield return StartCoroutine(ObbLoader.Load (
			(progress) => 
            {
				obbProgress = progress;
            },
			(error) => 
            {
				obbError = error;
            } 
		));
		// Any error text counts as failure. Login does not run, and the scene reload starts Start
		// over.
		if (!string.IsNullOrEmpty(obbError)) {
			LogstashLogger.Instance.Log("Failed to load OBB: " + obbError);

			yield return new WaitForSeconds(15.0f);
			Application.LoadLevel("Main");
			yield break;
		}
        
        //Loading initial important stuff + displaying Config Errors.
        App.EnsureInit();

		// At this point, we know we're not going to try to download any OBBs, so release the lock on
		// the Transition so that we can get on with further initialisation.
		Transition.ReleaseAllLocks();

		RootUI.Instance.TouchControlsEnabled = true;
        // Pops a pending error. When shared config is missing, it is replaced with a retry
        // incident marked as related to app integrity.
        WolfErrorIncident errorIncident = App.Instance.Errors.Pop();
        if (errorIncident != null)
        {
            if (Config.Shared == null || Config.Shared.globals == null)
            {
                var incident = new WolfErrorIncident(WolfServerError.CLIENT_ERROR_CONTENT_DELIVERY_NETWORK, 
                        "Something went wrong...\nPlease contact support if you continue to have this issue.", 
                        null);

		        incident.FriendlyButtonText = "Retry";
                incident.ReleatedToAppIntegrity = true;
                errorIncident = incident;
            } 
            
        }

        if (errorIncident != null)
        {
            Transition.ReleaseAllLocks();
            errorIncident.Show();
        }
        else
        {
            Login();
        }

        LoadTimeTracker.EndDebugRecord("MainStart");

        yield return null;
    }

    void Login()
    {
        if (DeviceSettings.DevLogin)
        {
            DevLoginDialog.Show();
        }
        else if (DeviceSettings.MockedComms)
        {
            Session.Instance.StartPlayingMocked();
        }
        else if (GameFeatures.Instance.Features_AskEmailAccess && !EmailAccessDialog.EnteredBefore)
        {
            EmailAccessDialog.Show(() => App.Instance.Restart());
        }
        else
        {
            // isFirstAppLoad is true only when no earlier Login call happened in this process.
            Session.Instance.StartPlayingOnline(EnvironmentPrefs.environment, 0, isFirstAppLoad: !triedLogInBefore);
        }
        // Set whichever branch ran, so even a dev or mocked login makes later online logins
        // non-first.
        triedLogInBefore = true;
    }

    void OnGUI()
    {
		// Show progress as we preload the OBBs
		if (obbProgress > 0.0f && obbProgress < 1.0f) {
			GUIStyle style = new GUIStyle(GUI.skin.label);
			style.fontSize = 26;
			if (string.IsNullOrEmpty(obbError)) {
				GUILayout.Label(
					string.Format("Downloading missing content.. {0}%", obbProgress.Percent()),
					style, GUILayout.MinWidth(10000)
				);
			}
			else {
				GUILayout.Label(obbError);
			}
		}
    }

	private static Action aic;
}
