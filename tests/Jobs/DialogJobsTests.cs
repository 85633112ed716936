/*
 * Drives dialogs in an offline game through their buttons and checks the model changes and the
 * server requests queued as a result. One test follows an upgrade short of gold through the
 * requirement dialog's paid top-up, a premium skip confirmation, and an alliance role change
 * chosen in a basic dialog. The other claims a quest from its row, looks at a timed quest's row,
 * and finds the claimed quest under the completed tab. Both rely on OfflineGame to start the
 * session, tap buttons, step frames and list queued requests by type.
 */
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The buttons of the dialogs a job asks through, tapped as a player taps them.</summary>
    [Collection("Engine")]
    public class DialogJobsTests
    {
        [Fact]
        public void ShortGoldIsBoughtASkipConfirmedAndEachRoleOfferedByTheDialogsButtons()
        {
            using (OfflineGame game = JobRecords.Start())
            {
                // The tower's next level costs 200 gold: with 150 the requirement dialog offers the missing 50 for gems.
                TileEntity tower = game.Find("tower1");
                // 150 gold against the 200 cost leaves 50 short, so tapping the upgrade opens the
                // requirement dialog instead of starting the work.
                game.Resources.Set(ResourceType.Gold, 150);
                ButtonSymbol upgrade = OfflineGame.Button(game.Tap<CanvasContextUpgrade>(tower), "UpgradeButton");
                OfflineGame.Click(upgrade);
                RequirementDialog needGold = (RequirementDialog)RootUI.Instance.GetCurrentDialog();
                // The asserts expect the top-up to buy the missing gold and start the upgrade,
                // queuing exactly one BuyResource and one UpgradeBuilding request.
                OfflineGame.Click(needGold.PaidTopup.GetComponent<ButtonSymbol>());
                Assert.True(tower.Building.WorkInProgress);
                Assert.Single(game.Queued(ReqRepType.BuyResource));
                Assert.Single(game.Queued(ReqRepType.UpgradeBuilding));

                // Skipping the work spends gems, which the confirmation's button confirms.
                OfflineGame.Click(upgrade);
                // While the work runs, the same upgrade button asks to skip, but no skip request
                // is queued until the premium confirmation is accepted.
                Assert.Empty(game.Queued(ReqRepType.PayToSkipBuilding));
                OfflineGame.ConfirmPremium();
                // Frames are stepped so the confirmed skip reaches the request queue.
                game.Step(5);
                Assert.Single(game.Queued(ReqRepType.PayToSkipBuilding));

                // The leader changing a member's role is offered Cancel and the two other roles.
                Alliance alliance = Session.Instance.Alliances.GetOrCreate("a-1", "Pack");
                alliance.Members.PopulateFromTO(new[]
                {
                    new AllianceMemberTO { clide = game.Profile.Clide, name = "Wolfhold", role = "leader" },
                    new AllianceMemberTO { clide = "clide-7", name = "Pup", role = "member" },
                });
                // The player's membership is set to the leader record, so the overlay acts for the
                // leader.
                game.Profile.AllianceMembership = alliance.Members.Find(game.Profile.Clide);
                AllianceMemberContextOverlay overlay = MoreJobRecords.Open<AllianceMemberContextOverlay>("AllianceMemberContextOverlay");
                overlay.Set(alliance.Members.Find("clide-7"), overlay.transform, Vector3.zero);
                overlay.ChangeRoleClicked();
                BasicDialog roles = (BasicDialog)RootUI.Instance.GetCurrentDialog();
                // Only buttons left active are compared, in the dialog's order, by the first text
                // of their labels.
                Assert.Equal(new[] { "Cancel", "leader (FULL)", "officer" }, roles.Buttons.Where(b => b.gameObject.activeSelf).Select(b => b.GetComponent<LabelSymbol>().GetText(0)));
                game.PressDialogButton("officer");
                game.Step(2);
                // Two frames after the press, the member's local role id has changed.
                Assert.Equal("officer", alliance.Members.Find("clide-7").Role.id);
            }
        }

        [Fact]
        public void ACompletedQuestIsClaimedFromItsRowAndThenListedUnderTheCompletedTab()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // A castle level 1 requirement, which the start village's castle is expected to
                // meet, so the quest is claimable at once.
                config.requirements = config.requirements.Concat(new RequirementTemplate[] { new CastleLevelRequirement { id = "castle1", minCastleLevel = 1 } }).ToArray();
                config.quests = new QuestTemplate[] { new RequirementQuest { id = "castle", name = "castle", tag = "build", requirement_id = "castle1", rewards = new BaseReward[] { new CurrencyReward { resource = MoreJobRecords.Gold(100) } } } };
                // A timed quest of this day, done (no stat change asked), with nothing to show.
                ulong now = (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                // The window runs from an hour before to an hour after now, in milliseconds, so it
                // covers the whole test.
                config.quests = config.quests.Append(new TimedQuest { id = "daily", name = "daily", startTime = now - 3600000, endTime = now + 3600000 }).ToArray();
            }))
            {
                // A player past the tutorial sees the quests (UserQuests.IsQuestVisible); the player bar's quest button opens them.
                MoreJobRecords.Arrive(game);
                game.Profile.Info.SetSwitch("tutorialfinished", true, false);
                OfflineGame.Press(((CanvasHud)WorldView.Current.HudUi).PlayerHud, "QuestClicked");
                game.Step();
                QuestDialog dialog = (QuestDialog)RootUI.Instance.GetCurrentDialog();
                QuestItem row = dialog.GetComponentsInChildren<QuestItem>().Single(item => item.Quest.id == "castle");
                // Gold is read before the claim so the reward is checked against it: 500 before
                // means 600 after.
                int gold = game.Resources.Get(ResourceType.Gold);
                OfflineGame.Click(MoreJobRecords.Field<ButtonSymbol>(row, "claimButton"));
                game.Step(2);
                // The claim opens a second dialog; the asserts expect the reward and the
                // CompleteQuest request only after its call-to-action button.
                OfflineGame.Click(MoreJobRecords.Field<ButtonSymbol>(RootUI.Instance.GetCurrentDialog(), "ctaButton"));
                game.Step(2);
                Assert.Equal(gold + 100, game.Resources.Get(ResourceType.Gold));
                Assert.Single(game.Queued(ReqRepType.CompleteQuest));

                SATabbedUI tabs = MoreJobRecords.Field<SATabbedUI>(dialog, "categoryTabRoot");
                // The timed quests' tab: the done timed quest's row offers its claim.
                OfflineGame.Click(tabs.Tabs[2]);
                game.Step(2);
                TimedQuestItem timed = dialog.GetComponentsInChildren<TimedQuestItem>().Single(item => item.Quest.id == "daily");
                Assert.True(MoreJobRecords.Field<ButtonSymbol>(timed, "claimButton").gameObject.activeSelf);

                // Index 3 is the completed tab, confirmed by its name below.
                OfflineGame.Click(tabs.Tabs[3]);
                game.Step();
                Assert.Equal("completedQuestTab", tabs.ActiveTab.name);
                // Contains is used rather than Single, so other completed quests on the tab do not
                // fail the check.
                Assert.Contains(dialog.GetComponentsInChildren<QuestItem>(), item => item.Quest.id == "castle");
            }
        }
    }
}
