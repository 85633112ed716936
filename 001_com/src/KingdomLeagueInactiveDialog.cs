/*
 * Dialog shown while the alliance is not in a league. It shows how many members are available and
 * a button to enroll. Each frame it checks the current stage. A waiting stage opens that stage's
 * main dialog and closes this one, and any stage other than none just closes it.
 */
using System.Collections.Generic;
using Wolf;

public class KingdomLeagueInactiveDialog : KingdomLeagueBaseDialog
{
    [UnityEngine.SerializeField] private ButtonSymbol ctaButton;
    [UnityEngine.SerializeField] private ButtonSymbol disabledButton;

    [UnityEngine.SerializeField] protected UILabel membersLbl;


    public override void Populate(KingdomLeagueStage leagueStage, string _relicId = null)
    {
        base.Populate(leagueStage, _relicId);

        if (ctaButton)
        {
            ctaButton.ResetOnClick(OnButtonClicked);
        }

        if (membersLbl)
        {
            var alliance = UserProfile.Current.Alliance;
            if (alliance != null && alliance.Members.Loaded)
            {
                // For example, 18 members with a maximum of 30 gives the default text "18/30
                // MEMBERS AVAILABLE".
                membersLbl.text = Lang.Tran("alliance-members-available", new Dictionary<string, string>() { { "count", StringUtils.AddCommasToNumber(alliance.Members.Count) }, { "total", StringUtils.AddCommasToNumber( (long) alliance.Members.GetMaxMemberCount()) } }, "[count]/[total] MEMBERS AVAILABLE");
            }
            else
            {
                membersLbl.text = string.Empty;
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        // base.Update may already have closed the dialog after the session or alliance was lost,
        // so the stage checks are skipped then.
        if (IsClosed)
        {
            return;
        }

        var leagueStage = GetLeagueStage();
        if (leagueStage is KingdomLeagueWaiting)
        {
            Logger.InfoCh("UI", "KingdomLeagueInactiveDialog: Auto switing to waiting dialog.");

            leagueStage.ShowMainDialog();
            Close();
        }
        else if (!(leagueStage is KingdomLeagueNone))
        {
            Logger.InfoCh("UI", "Auto closing KingdomLeagueInactiveDialog due to being on wrong stage.");
            Close();
        }
    }

    private void OnButtonClicked(ButtonSymbol button)
    {
        var alliance = UserProfile.Current.Alliance;
        if (alliance == null)
        {
            return;
        }

        string message;
        var leagueStage = GetLeagueStage();
        bool canEnroll = leagueStage.CheckCanEnroll(out message);

        if (canEnroll)
        {
            leagueStage.StartContest();
            // The button is disabled after starting, so it cannot be pressed again while
            // enrollment proceeds.
            ctaButton.Enabled = false;
        }
        else
        {
            // The reason returned by CheckCanEnroll becomes the body, under the league name as
            // title.
            BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
            {
                Title = Lang.Tran("kl-name"),
                Headline = " ",
                Body = message
            });
        }
    }

    public void OnMoreInfoClicked()
    {
        LeagueLevelsDialog.Show();
    }
}
