/*
 * Shows the personal tournament dialog with one of three panels (in-progress, finished or ready)
 * to match the current tournament stage. Start subscribes to the contests' StageChanged event, and
 * the view redraws only when the changed type is PersonalTournament; OnDestroy removes that
 * handler. Closing marks the tournament as seen, and MoreInfo runs the action named in the contest
 * template.
 */
using com.torvinex.wolf.config;

using UnityEngine;

public class PersonalTournamentDialog : BaseDialog
{
    private UserProfile profile;
    [SerializeField] private GameObject ReadyPanel;
    [SerializeField] private GameObject InProgressPanel;
    [SerializeField] private GameObject FinishedPanel;

    protected override void Start()
    {
        base.Start();

        profile = Session.Instance.Profile;
        profile.Contests.StageChanged += OnStageChanged;
        UpdateStagePanel();
    }

    private void OnDestroy()
    {
        if(profile != null)
            profile.Contests.StageChanged -= OnStageChanged;
    }

    public override void Close()
    {
        base.Close();

        // The tournament is marked as seen only after base.Close has run.
        Session.Instance.Contests.PersonalTournament.UserHaveSeen = true;
    }

    public void MoreInfo()
    {
        PersonalTournamentStage ptStage = profile.Contests.PersonalTournament;
        Session.Instance.Actions.Run(ptStage.ContestTemplate.moreInfoAction);
    }

    void OnStageChanged(com.torvinex.wolf.config.ContestType type)
    {
        if(type == com.torvinex.wolf.config.ContestType.PersonalTournament)
            UpdateStagePanel();
    }

    private void UpdateStagePanel()
    {
        PersonalTournamentStage ptStage = Session.Instance.Contests.PersonalTournament;

        GameObject validStage = null;
        string dialogTitle = Lang.Tran("pt-dialog", "Personal Tournament");

        // The in-progress and post stages get their own panels; every other stage shows the ready
        // panel.
        if(ptStage is PersonalTournamentInProgress)
        {
            validStage = InProgressPanel;
        }
        else if(ptStage is PersonalTournamentPost)
        {
            // Only the finished stage changes the title; the other stages keep the default title.
            dialogTitle = Lang.Tran("pt-dialog-finished", "Personal Tournament: Final Standings");

            validStage = FinishedPanel;
        }
        else
        {
            validStage = ReadyPanel;
        }

        // Each panel is switched on only if it is the chosen one, so at most one panel is active.
        GameObjectUtils.SetActiveIfExists(InProgressPanel, validStage == InProgressPanel);
        GameObjectUtils.SetActiveIfExists(FinishedPanel, validStage == FinishedPanel);
        GameObjectUtils.SetActiveIfExists(ReadyPanel, validStage == ReadyPanel);

        if(Dialog)
        {
            Dialog.Title = dialogTitle;
        }

        Session.Instance.Context.InvalidateContext();
    }
}
