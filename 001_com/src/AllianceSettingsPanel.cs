/*
 * Shows and edits the player's alliance access type, motto and message of the day. The access tab
 * is read from alliance info on every enable and written back on disable or destroy; a settings
 * command is queued only if the type changed. Motto and MotD are edited through MessageEntryDialog
 * and sent as soon as a changed value is submitted. Editing them is offered only if the player's
 * role has canChangeSettings, by attaching click actions to the labels in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using comms;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public class AllianceSettingsPanel : MonoBehaviour
{
    [SerializeField]
    SATabbedUI openCloseTab;

    [SerializeField]
    UILabel mottoLbl;

    [SerializeField]
    UILabel motdLbl;

    /// <summary>
    /// The list position is the tab index, so this order must match the tabs of openCloseTab.
    /// </summary>
    List<AllianceTO.AllianceType> allianceTypeIndexes = new List<AllianceTO.AllianceType>
        {
            AllianceTO.AllianceType.Open,
            AllianceTO.AllianceType.ByRequest,
            AllianceTO.AllianceType.Closed,
        };

    void Start()
    {
        UpdateDisplay();
        // Edit handlers are attached once in Start, so later role changes don't add or remove
        // them.
        if(UserProfile.Current.InAlliance)
        {
            var role = UserProfile.Current.AllianceMembership.Role;
            if(role != null && role.canChangeSettings)
            {
                if(mottoLbl)
                {
                    ButtonSymbolMessage.Get(mottoLbl).OnClickAction = HandleChangeMottoClicked;
                }
                if(motdLbl)
                {
                    ButtonSymbolMessage.Get(motdLbl).OnClickAction = HandleChangeMotDClicked;
                }
            }
        }
    }

    /// <summary>
    /// Unity only invokes OnEnable and OnDisable; these names are never called by the engine,
    /// so OnEnable and OnDisable forward to them.
    /// </summary>
    void OnEnable()
    {
        OnEnabled();
    }

    void OnDisable()
    {
        // Save reads Session.Instance, so saving is skipped when no session exists.
        if(Session.Exists)
        {
            OnDisabled();
        }
    }

    void OnEnabled()
    {
        UpdateDisplay();
    }

    void OnDisabled()
    {
        Save();
    }

    void UpdateDisplay()
    {
        var alliance = Session.Instance.MyAlliance;
        if(alliance == null)
        {
            return;
        }

        if (openCloseTab)
        {
            // A type missing from the list gives -1, which goes straight to SetActiveTab.
            var index = allianceTypeIndexes.IndexOf(alliance.Info.Type);
            openCloseTab.SetActiveTab(index);
        }

        if (mottoLbl)
        {
            // Exempt from localisation because the label holds either player text or an
            // already-translated placeholder.
            mottoLbl.localisationExempt = true;
            if (string.IsNullOrEmpty(alliance.Info.Motto))
            {
                // The dimmed alpha marks placeholder text, as opposed to a real motto.
                mottoLbl.alpha = 0.75f;
                mottoLbl.text = Lang.Tran("alliance-motto-empty", "Enter Kingdom Motto");
            }
            else
            {
                mottoLbl.alpha = 1.0f;
                mottoLbl.text = alliance.Info.Motto;
            }
        }
        if (motdLbl)
        {
            motdLbl.localisationExempt = true;
            if (string.IsNullOrEmpty(alliance.Info.MotD))
            {
                motdLbl.alpha = 0.75f;
                motdLbl.text = Lang.Tran("alliance-motd-empty", "Enter Kingdom Message of the Day");
            }
            else
            {
                motdLbl.alpha = 1.0f;
                motdLbl.text = alliance.Info.MotD;
            }
        }
    }

    void HandleChangeMottoClicked()
    {
        var dialog = MessageEntryDialog.Show(Lang.Tran("alliance-motto"));
        if(dialog)
        {
            // Captured when the dialog opens; an unchanged submission sends nothing.
            var initialMotto = Session.Instance.MyAlliance.Info.Motto;
            dialog.InputHintText = Lang.Tran("alliance-motto-empty");
            dialog.InputValue = initialMotto;
            dialog.MinLength = 0;
            // Motto and MotD share the maxAllianceComment length limit.
            dialog.MaxLength = (int)Config.Globals.maxAllianceComment;
            dialog.Finished += (finishedDialog) =>
            {
                if(dialog.Submitted)
                {
                    if(dialog.InputValue != initialMotto)
                    {
                        Session.Instance.MyAlliance.Info.Motto = dialog.InputValue;
                        comms.UpdateAllianceSettingsCommand.CreateAndEnqueue();
                        UpdateDisplay();
                    }
                }
            };
        }
    }

    void HandleChangeMotDClicked()
    {
        var dialog = MessageEntryDialog.Show(Lang.Tran("alliance-motd"));
        if(dialog)
        {
            var initialMotd = Session.Instance.MyAlliance.Info.MotD;
            dialog.InputHintText = Lang.Tran("alliance-motd-empty");
            dialog.InputValue = initialMotd;
            dialog.MinLength = 0;
            dialog.MaxLength = (int)Config.Globals.maxAllianceComment;
            dialog.Finished += (finishedDialog) =>
            {
                if(dialog.Submitted)
                {
                    if(dialog.InputValue != initialMotd)
                    {
                        Session.Instance.MyAlliance.Info.MotD = dialog.InputValue;
                        // Unlike the motto, a new MotD is stamped with server time and the network
                        // queue is flushed right away.
                        Session.Instance.MyAlliance.Info.MotdDate = Wolf.BasicServerTime.Instance.GetCurrentTime();
                        comms.UpdateAllianceSettingsCommand.CreateAndEnqueue();
                        Session.Instance.Network.FlushASAP();
                        UpdateDisplay();
                    }
                }
            };
        }
    }

    void Save()
    {
        var alliance = Session.Instance.MyAlliance;
        if(alliance == null)
        {
            return;
        }

        bool shouldChange = false;

        var openCloseIndex = openCloseTab.ActiveTabIndex;
        // An out-of-range index such as -1 leaves the type unchanged.
        if(openCloseIndex >= 0 && openCloseIndex < allianceTypeIndexes.Count)
        {
            var type = allianceTypeIndexes[openCloseIndex];
            if(type != alliance.Info.Type)
            {
                shouldChange = true;
                alliance.Info.Type = type;
            }
        }

        if(shouldChange)
        {
            comms.UpdateAllianceSettingsCommand.CreateAndEnqueue();
        }
    }

    void OnDestroy()
    {
        if(Session.Exists)
        {
            Save();
        }
    }
}
