/*
 * Checks each gateway response header. OK passes, while maintenance and unrecognized statuses
 * raise error incidents; a forced-upgrade status or any attached new-version info leads to
 * showUpgrade. showUpgrade either raises a blocking upgrade-required incident or, at most once per
 * hour, queues an optional upgrade dialog outside battle.
 */
using System;
using static Config;
using com.torvinex.network.proto;

namespace comms
{
    public class GatewayResponseValidator
    {
        /// <summary>
        /// Shared across all validations; MinValue lets the first optional prompt show immediately.
        /// </summary>
        private static DateTime nextShowUpgrade = DateTime.MinValue;

        public static void Validate(ServerClientMessageHeader header)
        {
            switch (header.status)
            {
                case GatewayStatus.GW_OK:
                    break;
                case GatewayStatus.GW_UNDER_MAINTENANCE:
                    App.Instance.Errors.Throw(new WolfErrorIncident(60, Lang.Tran("in-maintenance", "In maintenance.")));
                    break;
                case GatewayStatus.GW_FORCED_UPGRADE_REQUIRED:
                    showUpgrade(header.newversion);
                    break;
                default:
                    App.Instance.Errors.Throw(new WolfErrorIncident(10, Lang.Tran("gateway-response-error", "Gateway response error."), header.status.ToString()));
                    break;
            }

            // Runs after the switch, so a header with any status, including OK, can still carry a
            // version notice.
            if (header.newversion != null)
                showUpgrade(header.newversion);
        }

        private static void showUpgrade(VersionInfoTO newversion)
        {
            var upgradeUrl = newversion.appleUpgradeUrl;
            upgradeUrl = newversion.androidUpgradeUrl;

            // A forced upgrade bypasses both the hourly limit and the session and profile checks
            // below.
            if (newversion.forcedUpgrade)
            {
                App.Instance.Errors.Throw(new UpgradeRequiredErrorIncident(upgradeUrl));
                return;
            }
            // The optional prompt waits for a live session and a player who has finished the
            // tutorial.
            if (DateTime.Now <= nextShowUpgrade || !Session.Exists || UserProfile.Current == null || !UserProfile.Current.Info.TutorialFinished) return;

            // Set before queuing, so further headers within the hour do not queue duplicate
            // dialogs.
            nextShowUpgrade = DateTime.Now.AddHours(1);
            Session.Instance.Queues.QueueNonBattle(() =>
            {
                var dialogData = new BasicDialog.DialogData("title-headline-1");
                dialogData.Title = Lang.Tran("gateway-upgrade-available-title", "Update!!");
                dialogData.Headline = Lang.Tran("gateway-upgrade-available-headline", "A NEW UPDATE IS AVAILABLE!");
                dialogData.Body = Lang.Tran("gateway-upgrade-available", "A new version is available. Upgrade now?");
                dialogData.Buttons = new System.Collections.Generic.Dictionary<string, Action>();
                dialogData.Buttons.Add(Lang.Tran("elite-later", "Later"), null);
                dialogData.Buttons.Add(Lang.Tran("upgrade", "Upgrade"), () => UnityEngine.Application.OpenURL(upgradeUrl));

                BasicDialog.Show(dialogData);
            });
        }
    }
}
