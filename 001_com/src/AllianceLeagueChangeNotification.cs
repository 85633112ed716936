/*
 * Reacts to a change of the alliance's league. At sync and live it queues a league-changed dialog
 * for a non-battle moment, with the new and previous league. A live notification also writes the
 * new league into the current alliance's info; historic ones do nothing.
 */
using UnityEngine;
using com.torvinex.wolf.commands;

public class AllianceLeagueChangeNotification : NotificationBase
{
    private AllianceLeagueChangeTO changeTo;

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.changeTo = notificationTo.allianceLeagueChange;   
    }

    protected override void OnAddedLive()
    {
        base.OnAddedLive();
        Session.Instance.Queues.QueueNonBattle(ShowDialog);
        // Only a player who is in an alliance gets its league level updated; the dialog is queued
        // either way.
        if (Profile.Alliance != null) 
        {
            Profile.Alliance.Info.LeagueLevel = this.changeTo.newLeague;
        }
    }

    protected override void OnAddedAtSync()
    {
        base.OnAddedAtSync();
        Session.Instance.Queues.QueueNonBattle(ShowDialog);
    }

    private void ShowDialog()
    {
        Object dialogAsset = ResourceLoader.Instance.Load(Config.UIConfig.leagueChangedDialog);
        // If the asset fails to load or the prefab fails to instantiate, nothing is shown.
        if (dialogAsset)
        {
            LeagueChangedDialog dialog = RootUI.AddDialogPrefab<LeagueChangedDialog>(dialogAsset);
            if (dialog)
            {
                dialog.Setup(true, changeTo.newLeague, changeTo.previousLeague);
            }
        }
    }
}
