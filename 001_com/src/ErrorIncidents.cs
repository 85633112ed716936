/*
 * Turns errors into a system error dialog whose only button restarts the app. WolfErrorIncident
 * chooses the message text. ErrorIncidents holds at most one incident at a time, logs it, and then
 * either schedules a restart or shows the raw log text. Further Throw calls are ignored until Pop
 * clears the held incident. IncidentsCount keeps counting accepted incidents across Pops, and once
 * it reaches the configured limit the app quits.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TorviNex.NetworkStateControl;
using UnityEngine;


public class WolfErrorIncident : ErrorIncident
{
    // debugging

    public bool ReleatedToAppIntegrity = false;
    public bool ReleatedToWriteProblem = false;

    public WolfErrorIncident(int errorCode, string localString = null, string debugMessage = null)
        : base(errorCode, localString, debugMessage)
    {
        // Any non-zero code forces error-level logging. The |= keeps true if the base constructor
        // already set it.
        LogAsError |= (ErrorCode != 0);
    }

    public virtual void Show()
    {
        string message = FriendlyMessage;
        string extraErrorInfo = string.Empty;
        
        // Fallback order: a translation keyed "error-" plus the code, for example "error-42", then
        // the integrity text, then the storage text, then the generic text.
        if (string.IsNullOrEmpty(FriendlyMessage))
        {
            string errorName = "error-" + ErrorCode;
            if (Lang.HasTran(errorName))
            {
                message = Lang.Tran(errorName, "code", ErrorCode.ToString(), null);
            }
            else if(ReleatedToAppIntegrity)
            {
                // The letter prefixes the code in the appended suffix, so an integrity incident
                // with code 42 shows "(A42)". It is set only when no code-specific translation
                // exists.
                extraErrorInfo = "A";
                string defaultMessage = "Something went wrong...\n"
                               + "Please contact support if you continue to have this issue.";
                message = Lang.Tran("error-dialog-integritymessage", defaultMessage);
            }
            else if(ReleatedToWriteProblem)
            {
                extraErrorInfo = "S";
                string defaultMessage = "Something went wrong...\n"
                              + "Please make sure you have enough free space on your device.";
                message = Lang.Tran("error-dialog-storagemessage", defaultMessage);
            }
            else
            {
                message = Lang.Tran("error-dialog-message", "Something went wrong...");
            }
        }

        Logger.InfoCh("UI", "Show error incident dialog: " + message + "\n" + ErrorCode + "\n" + DebugMessage);

        // Code 0, as used by ThrowNonCritical, gets no code suffix.
        if(ErrorCode != 0)
        {
            message += "\n(" + extraErrorInfo + ErrorCode + ")";
        }

        string buttonText = (string.IsNullOrEmpty(FriendlyButtonText) ? Lang.Tran("error-dialog-button", "Continue") : FriendlyButtonText);
        BasicDialog.DialogData dialogData = new BasicDialog.DialogData
        {
            PlaySounds = false,
            Body = message,
            Buttons = new Dictionary<string, Action>
            {
                {buttonText, () => App.Instance.Restart()}
            },
            Prefab = Resources.Load("UI/SystemErrorDialog") as GameObject

            // This is sadly needed as when we get here our app might not be initialized yet
        };

        BasicDialog.Show(dialogData);
    }
}


public class ErrorIncidents
{
    public const string SOUND_FMOD_ERROR = "An invalid object handle was used";

    public int IncidentsCount;
    public WolfErrorIncident Incident { get; private set; }
    public bool RestartOnError = true;

    /// <summary>
    /// Uses code 0 and warning-level logging, but still goes through HandleError, so with
    /// RestartOnError set it also restarts.
    /// </summary>
    public void ThrowNonCritical(string localString, string buttonText = null)
    {
        var incident = new WolfErrorIncident(0, localString);
        incident.FriendlyButtonText = buttonText;
        incident.LogAsError = false;
        Throw(incident);
    }

    public void Throw(WolfErrorIncident incident)
    {
        // A null incident, or any incident thrown while one is still held, is dropped without
        // being counted.
        if (Incident == null && incident != null)
        {
            IncidentsCount += 1;

            string error = null;
            // Failing to build the log text must not stop the incident from being recorded and
            // handled.
            try
            {
                error = incident.GetLogString();
            }
            catch (Exception e)
            {
                error = "Error generating error log :X " + e;
            }

            if (incident.LogAsError)
            {
                Logger.Error(incident.ErrorCode, "Error incident: " + error);
            }
            else
            {
                Logger.Warn("Error incident: " + error);
            }

            Incident = incident;

            HandleError(incident);
        }
    }

    private void HandleError(WolfErrorIncident incident)
    {
        var lr = Config.Shared;

        // Sound errors turn off music and effects before the restart.
        if (incident.DebugMessage != null && incident.DebugMessage.StartsWith(SOUND_FMOD_ERROR))
        {
            Sound.MusicEnabled = false;
            Sound.SfxEnabled = false;
        }

        if (RestartOnError)
        {
            App.Instance.StartCoroutine(RestartTask());

            // Without config the limit is int.MaxValue, so the app never quits. With a limit of 3,
            // the third accepted incident both schedules the restart and quits.
            var forceQuitCount = lr != null && lr.globals != null ? lr.globals.forceQuitAfterErrorCount : int.MaxValue;
            if (IncidentsCount >= forceQuitCount)
            {
                Application.Quit();
            }
        }
        else
        {
            // With restarts disabled, the raw log string is shown instead of the friendly message.
            string error = incident.GetLogString();
            BasicDialog.Show(error);
            Debug.LogError("RESTART APP (ignored): " + error);
        }
    }

    /// <summary>
    /// Stops session coroutines and cleans loaded resources, then waits for the end of the frame
    /// before restarting.
    /// </summary>
    private IEnumerator RestartTask()
    {
        if (Session.Exists)
        {
            Session.Instance.StopAllCoroutines();
            ResourceLoader.Instance.Clean();
        }
        yield return new WaitForEndOfFrame();
        App.Instance.Restart();
    }

    /// <summary>
    /// Clearing the held incident lets the next Throw be accepted.
    /// </summary>
    public WolfErrorIncident Pop()
    {
        var incident = Incident;
        Incident = null;
        return incident;
    }
}
