/*
 * Keeps the player's guardian mode in step with the server and tells the player about a demotion.
 * A live notification runs the base, which calls OnAddedNonHistoric, before setting the mode on or
 * off. An at-sync one only reaches OnAddedNonHistoric and never sets the mode. There, a disabled
 * mode queues the configured demoted dialog, which is skipped if the config, its dialog entry or
 * the loaded asset is missing.
 */
using System;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using Object = UnityEngine.Object;

public class GuardianModeChangeNotification : NotificationBase
{
    private GuardianModeChangeTO to;
    
    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        to = notificationTo.guardianModeChange;
    }

    protected override void OnAddedLive()
    {		
        // Because base runs first, a demotion dialog is queued before SetActive changes the mode.
        base.OnAddedLive();
        // The same null check is repeated in OnAddedNonHistoric, which also reads to.
        if (to != null)
        {
            Profile.GuardianMode.SetActive(to.guardianModeEnabled);
        }
    }

    protected override void OnAddedNonHistoric(NotificationPeriod period)
    {
        base.OnAddedNonHistoric(period);
        
        // only shown when demoted...
        if (to != null && to.guardianModeEnabled == false)
        {
            Session.Instance.Queues.QueueNonBattle(delegate
            {
                GuardianModeConfig config = Config.Globals.guardianMode;
                if (config != null)
                {
                    if (config.demotedDialog != null)
                    {
                        Object dialogAsset = ResourceLoader.Instance.Load(config.demotedDialog);
                        if (dialogAsset)
                        {
                            RootUI.AddDialogPrefab(dialogAsset);                        
                        }

                    }
                }
            });
        }
    }
}
