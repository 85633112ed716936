/*
 * Mirrors the session's elite-mode stage onto a declare button each frame, and on click forwards
 * to that stage only when an available contest exists and its enrollment requirements pass or are
 * absent.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class EliteModeDeclarePanel : MonoBehaviour {

    [SerializeField]
    private ButtonSymbol DeclareButton;

    private void Start() {
       // Fills the button right away instead of waiting for the per-frame refresh.
       Update();
    }

    private void Update() {
        if (Session.Exists) {
            EliteModeStage elitemode = Session.Instance.Contests.EliteMode;
            if (DeclareButton) {
                DeclareButton.SetText(elitemode.GetContextualButtonText());
                DeclareButton.Enabled = elitemode.ContextualButtonEnabled();
            }
        }
    }

    public void DeclareButtonClicked() {
        var contest = Session.Instance.Contests.EliteMode.FindAvailableContest();
        if (contest != null) {
            bool canShow = false;
            if (contest.enrollRequirements != null) {
                // canShow is read as soon as Act returns, so only a success reported before then
                // lets the click through.
                Requirements.Act(contest.enrollRequirements, (RequirementActionResult result) => { canShow = result.Success; });
            } else {
                canShow = true;
            }
            if (canShow) {
                Session.Instance.Contests.EliteMode.ContextualButtonClicked();
            }
        }
    }
}
