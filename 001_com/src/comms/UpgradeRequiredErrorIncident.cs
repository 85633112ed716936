/*
 * Error incident for a required upgrade; its dialog offers a single Continue button that opens the
 * upgrade URL.
 */
using System.Collections.Generic;
namespace comms
{
    public class UpgradeRequiredErrorIncident : WolfErrorIncident
    {
        private string upgradeUrl;
        public UpgradeRequiredErrorIncident(string upgradeUrl)
            : base(0, Lang.Tran("gateway-upgrade-required", "Upgrade required."))
        {
            this.upgradeUrl = upgradeUrl;
        }

        public override void Show()
        {
            Analytics.TrackEvent("forceupgrade");
            var dialog = BasicDialog.Show(FriendlyMessage, new Dictionary<string, System.Action>() { 
                		{Lang.Tran("error-dialog-Continue", "Continue"), () => {UnityEngine.Application.OpenURL(upgradeUrl);}}
            });
            // CloseOnClick is false, so pressing Continue opens the URL and leaves the dialog on
            // screen.
            dialog.CloseOnClick = false;
        }
    }
}
