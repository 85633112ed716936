using com.torvinex.wolf.commands;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Dialog that prompts the user to report offensive players or alliances
/// </summary>
public class ReportDialog : BaseDialog
{
    /// <summary>
    /// The kind of data which is being reported
    /// </summary>
    public enum ReportType
    {
        Player = 0,
        Alliance = 1
    }

    [SerializeField] private ButtonSymbol submitButton;
    [SerializeField] private UIPopupList reasonList;    
    private ReportType reportType;
    private string targetId;
    private NotificationTO srcNotification;


    /// <summary>
    /// Populate a list with very contrete report reasons we support
    /// </summary>
    protected override void Start()
    {
        base.Start();
        
        List<string> reasonList = new List<string>();
        
        // Any type other than Player is given the alliance reason list.
        switch (reportType)
        {
            case ReportType.Player:
            {
                reasonList.Add(Lang.Tran("report-playerchat", "Offensive Chat"));
                reasonList.Add(Lang.Tran("report-playername", "Offensive Player Name"));
            }
            break;
            default:
            {
                reasonList.Add(Lang.Tran("report-alliancename", "Offensive Alliance Name"));
            }
            break;
        }
        if (this.reasonList)
        {
            this.reasonList.items = reasonList;
        }
        
    }

    /// <summary>
    /// If this report dialog has any reasons, send the command for the player being offensive
    /// </summary>
    public void SubmitClicked()
    {
        // Does nothing until a reason is picked, and the dialog stays open.
        if (string.IsNullOrEmpty(reasonList.value))
        {
            return;
        }
        
        if (reportType == ReportType.Player)
        {
            // Matches the order built in Start, where index 1 is the name reason, so reordering
            // either list changes the reason that gets sent.
            bool isName = (reasonList.items.IndexOf(reasonList.value) == 1);
            var reason = isName ? ReportReason.OffensivePlayerName : ReportReason.OffensiveChat;
            comms.ReportOffenceCommand.ReportPlayer(targetId, reason, srcNotification);            
        }
        else if (reportType == ReportType.Alliance)
        {
            comms.ReportOffenceCommand.ReportAllianceName(targetId);
        }

        Close();
    }

    /// <summary>
    /// Test to see if the client is aware of the kind of report dialog
    /// </summary>
    public static bool Supported()
    {
        // Callers should check this before Show, since Show loads this asset without a null check.
        return Config.UIConfig.reportOffenceDialog != null;
    }

    /// <summary>
    /// Spawn the dialog with an ID and a type
    /// </summary>
    /// <param name='type'>
    /// The kind of data which is being reported, the Report Dialog has a specialized implementation
    /// for these types
    /// </param>
    /// <param name='id'>
    /// The ID of the data which is being reported, we expect them to know what type their ID is
    /// </param>
    public static ReportDialog Show(ReportType type, string id, NotificationTO srcNotification = null)
    {
        var assetGO = ResourceLoader.Instance.Load(Config.UIConfig.reportOffenceDialog) as UnityEngine.GameObject;
        var d = RootUI.AddDialogPrefab<ReportDialog>(assetGO);
        // Fields are set after the prefab is added but before Start builds the reason list from
        // reportType.
        d.reportType = type;
        d.targetId = id;
        d.srcNotification = srcNotification;
        return d;       
    }
}
