/*
 * Queues a request asking the player's alliance portal for troops, choosing one of three paths in
 * ShowPromptAndSend. When the profile gives an error message, a dialog shows it and nothing is
 * sent. During the cooldown, the skip price goes through Requirements.Act, and a command carrying
 * that price is queued only if the result succeeds. Otherwise a plain command is queued. Execute
 * runs later on the queued command, so the spending and the time stamp happen there, not in the
 * prompt.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Asks the player's alliance for troops. When the portal cannot take them the reason is shown
    /// instead; during the cooldown the skip price must be paid first. The request time (and any
    /// price) is applied to the profile when the request is built.
    /// </summary>
    public class RequestTroopDonationCommand : WolfServiceCommand
    {
        /// <summary>
        /// The skip price paid for this request. It stays null when no cooldown was left, and
        /// Execute both spends it locally and sends it in the request.
        /// </summary>
        private Resource spent;

        public RequestTroopDonationCommand()
        {
        }

        public static void ShowPromptAndSend()
        {
            UserProfile profile = Session.Instance.Profile;
            UserDonatedTroops donatedTroops = profile.DonatedTroops;

            // The error check comes before the cooldown check, so a portal that cannot take troops
            // never asks for a skip price.
            string error = donatedTroops.GetRequestErrorMessage();
            if (error != null)
            {
                var data = new BasicDialog.DialogData("title-headline-2");
                data.Title = Lang.Tran("alliportal-request-title", "Request Troops");
                data.Headline = Lang.Tran("alliportal-request-headline", "Sorry!");
                data.Body = error;
                BasicDialog.Show(data);
                return;
            }

            // Any cooldown above zero seconds, even a fraction of one, sends the player down the
            // paid path.
            if (donatedTroops.GetRequestCoolDownLeft().TotalSeconds > 0)
            {
                Resource cost = donatedTroops.CostToSkip;
                // Only a successful result queues a command; on failure nothing is sent and the
                // profile is left as it was.
                Requirements.Act(cost, result =>
                {
                    if (result.Success)
                    {
                        Session.Instance.Network.Enqueue(new RequestTroopDonationCommand { spent = cost });
                    }
                });
                return;
            }

            Session.Instance.Network.Enqueue(new RequestTroopDonationCommand());
        }

        protected override void Execute(WolfServiceReq req)
        {
            UserProfile profile = Session.Instance.Profile;
            // A non-null price marks a paid skip. It is taken from the profile's resources and
            // reported as an ig.skip event with its currency type and amount.
            if (spent != null)
            {
                profile.Resources.Spend(spent);
                Analytics.TrackEvent("ig.skip", new Dictionary<string, string>
                {
                    {"ig_item", "troop-request"},
                    {"ig_item_quantity", "1"},
                    {"ig_currency_type_spend", spent.type.ToString()},
                    {"ig_currency_quantity_spend", spent.amount.ToString()},
                    {"ig_item_group", "portal"}
                });
            }
            // The request time comes from the server clock rather than the device clock.
            profile.DonatedTroops.LastRequestTime = Wolf.BasicServerTime.Instance.GetCurrentTime();

            // The price goes out as sent; for a request outside the cooldown it is null.
            req.requestTroopDonation = new ReqRequestTroopDonation
            {
                spent = spent
            };
        }
    }
}
