/*
 * Elite stage used while no elite contest is running. After a PVP battle that advances the battle
 * stage, it compares honour with the global elite threshold, caps it when ShouldCapHonor allows,
 * and queues the invitation dialog only on the battle that first crosses the threshold. It
 * remembers the contest it last sent a start for, so the join button is not offered twice for one
 * contest.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class EliteModeNone : EliteModeStage {
    private ContestTemplate lastSignedUpContest;

    public EliteModeNone() {

    }

    public override void OnBattleFinished(TileWorld world) {
        base.OnBattleFinished(world);

        PVPWorldSetup pvpSetup = world.Setup as PVPWorldSetup;
        if(pvpSetup == null || !pvpSetup.AdvancePvpBattleStage) {
            return;
        }

        BattleDirector battleDirector = world.FindComponent<BattleDirector>();
        if (battleDirector == null || pvpSetup.Rewards == null) {
            return;
        }

        StoredResources resources = battleDirector.UserWon ? pvpSetup.Rewards.WinningResources : pvpSetup.Rewards.LosingResources;
        if (resources == null) {
            return;
        }

        // userHonour already includes this battle's reward, so subtracting addedHonour gives the
        // honour held before the battle.
        int addedHonour = resources.Get(ResourceType.Honour);
        int userHonour = profile.Resources.Get(ResourceType.Honour);

        uint requiredHonor = Config.Globals.eliteModeHonourThreshold;
        if(userHonour >= requiredHonor) {
			if (ShouldCapHonor()) {
            	profile.Resources.Set(ResourceType.Honour, (int)requiredHonor);
			}

			// Compares the values read before any cap. With a threshold of 100, honour of 110 and
			// 20 added, the earlier value is 90, so the dialog shows. With honour of 150, the
			// earlier value is 130, so it does not.
			if ((userHonour - addedHonour) < requiredHonor) {

				//Just Fought and Just Reached Honour Threshold
                ShowJoinEliteDialog();
            }
        }
    }

    private void ShowJoinEliteDialog() {
        Session.Instance.Queues.QueueNonBattle(() => {
            ContestTemplate contest = FindAvailableContest();
            // The invitation needs a contest whose config is an EliteModeConfig with an invitation
            // prefab set; otherwise nothing is shown.
            if(contest == null || !(contest.contestConfig is EliteModeConfig)) {
                return;
            }

            UnityAsset invitationPrefabRef = ((EliteModeConfig) contest.contestConfig).invitationDialog;
            if(invitationPrefabRef == null) {
                return;
            }

            UnityEngine.Object prefab = ResourceLoader.Instance.Load(invitationPrefabRef);
            if(prefab) {
                RootUI.AddDialogPrefab(prefab);
            }
        });
    }

    public override bool CanStartContest() {
        ContestTemplate contest = FindAvailableContest();
        // Templates are compared by reference, so the same template stays unavailable after a
        // start has been sent for it.
        return contest != null && (lastSignedUpContest != contest);
    }

    protected override void OnContestStartSent(ContestTemplate contest) {
        lastSignedUpContest = contest;
    }

    public override bool ContextualButtonEnabled() {
        return CanStartContest();
    }

    public override string GetContextualButtonText() {
        return Lang.Tran("elite-join", "JOIN");
    }

    public override void ContextualButtonClicked() {
        EliteModeStage eliteMode = Session.Instance.Contests.EliteMode;

        // Goes through the session's current EliteMode stage rather than this object. Dialogs
        // close only once starting is no longer possible, such as after the start has been
        // recorded.
        if(eliteMode.CanStartContest()) {
            eliteMode.StartContest();

            if(!eliteMode.CanStartContest()) {
                RootUI.Instance.CloseAllDialogs();
            }
        }
    }
}
