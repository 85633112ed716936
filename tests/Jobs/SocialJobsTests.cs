/*
 * Drives the offline game through its social screens and checks both what changes on the player's
 * side and which request is left in the command queue. Each test starts its own OfflineGame, which
 * has already named the player "Tester" through the tutorial, so the naming checks still see that
 * first NamePlayerCommand until a new one replaces it. Dialogs are shown directly or reached by
 * pressing wired buttons, and a frame is stepped after showing them before their parts are used.
 */
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>Naming the player, settings and switches, the language, chat and reports, the alliance flag and settings.</summary>
    [Collection("Engine")]
    public class SocialJobsTests
    {
        /// <summary>
        /// A one-letter name is refused with an error text and leaves the queued name as it was; a
        /// valid name sets the profile name, replaces the queued request and leaves no dialog on
        /// show after a frame.
        /// </summary>
        [Fact]
        public void NamingThePlayerSetsTheNameAndQueuesItButRefusesAnInvalidName()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                // The tutorial's naming dialog is already closed after Start, so it is opened
                // again here.
                NamePlayerDialog dialog = NamePlayerDialog.Show();
                game.Step();
                ButtonSymbol submit = Field<ButtonSymbol>(dialog, "submitButton");

                dialog.input.value = "x";
                Press(submit);
                // This is still the name given during Start, which shows that the refused "x"
                // queued nothing newer.
                Assert.Equal(OfflineGame.PlayerName, Queued<NamePlayerCommand>().Req.reqNameVillage.villageName);
                Assert.Equal("That name is not valid", dialog.errorText.text);

                dialog.input.value = "Wolfhold";
                Press(submit);
                Assert.Equal("Wolfhold", game.Profile.Name);
                Assert.Equal("Wolfhold", Queued<NamePlayerCommand>().Req.reqNameVillage.villageName);
                // The dialog is checked as closed only after a frame has run.
                game.Step();
                Assert.Null(RootUI.Instance.GetCurrentDialog());
            }
        }

        /// <summary>
        /// The placeholder holds a valid generated name and Random puts another valid name in the
        /// input. Submitting with the input emptied names the player with the first generated name,
        /// not the random one.
        /// </summary>
        [Fact]
        public void TheNamingDialogOffersAGeneratedNameGivesAnotherOnRandomAndNamesWithItLeftBlank()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                NamePlayerDialog dialog = NamePlayerDialog.Show();
                game.Step();
                string generated = dialog.input.defaultText;
                Assert.True(PlayerInfo.IsNameValid(generated));

                OfflineGame.Press(dialog, "RandomClicked");
                Assert.True(PlayerInfo.IsNameValid(dialog.input.value));

                // The input is emptied after Random, so the blank case must fall back to the
                // placeholder.
                dialog.input.value = "";
                Press(Field<ButtonSymbol>(dialog, "submitButton"));
                Assert.Equal(generated, game.Profile.Name);
                Assert.Equal(generated, Queued<NamePlayerCommand>().Req.reqNameVillage.villageName);
            }
        }

        /// <summary>
        /// The start config gets one quest. After Start the tutorial is finished, the
        /// tutorialfinished switch is queued, and the HUD's quest button lists that quest.
        /// </summary>
        [Fact]
        public void ANewInstallsFirstStartNamesThePlayerThroughTheTutorialAndThenListsAQuest()
        {
            // OfflineGame.Start names the player in the naming dialog the tutorial opens first.
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                config.quests = new QuestTemplate[] { new RequirementQuest { id = "castle", name = "castle", tag = "build", requirement_id = "castle2" } };
            }))
            {
                Assert.Null(RootUI.Instance.GetCurrentDialog());
                Assert.Equal(OfflineGame.PlayerName, game.Profile.Name);
                Assert.True(game.Profile.Info.TutorialFinished);
                Assert.Contains("tutorialfinished", Queued<UpdateSwitchesCommand>().Req.updateSwitches.switches);
                // The quest button is found by its wired handler, and the list is read a frame
                // later from whatever dialog is then on show.
                OfflineGame.Press(((CanvasHud)WorldView.Current.HudUi).PlayerHud, "QuestClicked");
                game.Step();
                Assert.Contains(RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<QuestItem>(), item => item.Quest.id == "castle");
            }
        }

        /// <summary>
        /// Music and sound turned off must show in DeviceSettings and in Sound. A switch set by a
        /// SetSwitchAction is stored and queued, and running the same action again must queue
        /// nothing more.
        /// </summary>
        [Fact]
        public void MusicAndSoundSwitchedOffInTheSettingsAreKeptAndAPlayerSwitchIsSentOnce()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // This is the only player switch in this config, and the action below sets it by
                // this id.
                config.playerSwitches = new[] { new PlayerSwitch { id = "seen-map" } };
            }))
            {
                SettingsDialog dialog = SettingsDialog.Show();
                SATabbedUI music = Field<SATabbedUI>(dialog, "musicToggle");
                SATabbedUI sfx = Field<SATabbedUI>(dialog, "sfxToggle");
                game.Step();
                // Tab 1 is the on state at the start; tab 0 is pressed on each toggle to turn it
                // off.
                Assert.Equal(1, music.ActiveTabIndex);
                Press(music.Tabs[0]);
                Press(sfx.Tabs[0]);
                Assert.False(DeviceSettings.MusicEnabled);
                Assert.False(DeviceSettings.SfxEnabled);
                Assert.False(Sound.MusicEnabled);

                BaseAction[] actions = { new SetSwitchAction(global::Config.GameHandle.Root) { key_id = "seen-map" } };
                Session.Instance.Actions.Run(actions);
                game.Step(2);
                Assert.Contains("seen-map", game.Profile.profileExtraTo.switches);
                Assert.Contains("seen-map", Queued<UpdateSwitchesCommand>().Req.updateSwitches.switches);

                // The size of the whole queue, not of one type, is taken, so a repeat request of
                // any kind would fail the check.
                int sent = Queued().Count;
                Session.Instance.Actions.Run(actions);
                game.Step(2);
                Assert.Equal(sent, Queued().Count);
            }
        }

        /// <summary>
        /// Of the two flags, the one with its selectedIcon hidden is pressed. The language must
        /// flip between en and de, be marked as changed, log an "App Restart" line, and the game
        /// must step back to the home village.
        /// </summary>
        [Fact]
        public void TheLanguageTabListsTwoFlagsAndTheOtherOneSetsItsLanguageAndRestarts()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                string language = DeviceSettings.Language;
                SettingsDialog dialog = SettingsDialog.Show();
                game.Step();
                Press(Field<ButtonSymbol>(dialog, "languageTab"));
                game.Step();
                SettingsLanguageFlag[] flags = dialog.GetComponentsInChildren<SettingsLanguageFlag>();
                Assert.Equal(2, flags.Length);

                // Single throws unless exactly one flag is unselected, so this also checks that
                // one flag is marked as the current language.
                Press(Field<ButtonSymbol>(flags.Single(flag => !Field<UnityEngine.GameObject>(flag, "selectedIcon").activeSelf), "flagButton"));
                Assert.Equal(language == "en" ? "de" : "en", DeviceSettings.Language);
                Assert.True(DeviceSettings.LanguageChanged);
                Assert.Contains("App Restart", game.Log.ToString());
                // The second argument is the message shown if the village is not reached within
                // 3000 frames.
                Assert.True(game.StepUntil(WorldView.IsReady, 3000), Why(game));
                DeviceSettings.Language = language; // kept by DeviceSettings for the later tests
            }
        }

        /// <summary>
        /// A chat line of only blanks sends nothing; a real line is queued, clears the input and
        /// adds one chat to the global channel. A second line gives two chats and two message rows.
        /// A player report is queued only once a reason is picked.
        /// </summary>
        [Fact]
        public void ChatIsSentToAChannelOpenedFromTheSideBarAndAPlayerReported()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                // The side bar opens on a tap of its edge, on its lobby, whose channel rows open the channel's page.
                Arrive(game);
                ChatChannel channel = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Global, true);
                Press(Field<UnityEngine.Collider>(SideBar.Current, "slideDragger"));
                game.Step();
                Press(SideBar.Current.GetComponentsInChildren<SideBarLobbyItem>().Single(row => row.Channel == channel).GetComponent<ButtonSymbol>());
                game.Step();
                SideBarChannelPage page = (SideBarChannelPage)SideBar.Current.Content.TopPage;
                UIInput input = Field<UIInput>(page, "chatInput");

                // Three spaces count as blank, so no SendChatCommand is expected.
                input.value = "   ";
                OfflineGame.Press(page, "OnChatSubmit");
                Assert.Null(Queued<SendChatCommand>());

                input.value = "hello wolves";
                OfflineGame.Press(page, "OnChatSubmit");
                Assert.Equal("hello wolves", Queued<SendChatCommand>().Req.sendChat.message);
                Assert.Equal("", input.value);
                // The sent line is in the channel straight after the press.
                Assert.Single(channel.Chats);
                // A frame later the send button sends the next line.
                game.Step(2);
                input.value = "second line";
                OfflineGame.Press(page, "OnChatSubmit");
                Assert.Equal("second line", Queued<SendChatCommand>().Req.sendChat.message);
                Assert.Equal(2, channel.Chats.Count);
                // Both lines must be drawn as message rows on the page.
                Assert.Equal(2, page.GetComponentsInChildren<ChatMessageItem>().Length);

                ReportDialog report = ReportDialog.Show(ReportDialog.ReportType.Player, "clide-7");
                game.Step();
                UIPopupList reasons = Field<UIPopupList>(report, "reasonList");
                // No reason has been chosen yet, so nothing is expected in the queue.
                OfflineGame.Press(report, "SubmitClicked");
                Assert.Null(Queued<ReportOffenceCommand>());
                // The second item of the list is expected to map to OffensivePlayerName.
                reasons.value = reasons.items[1];
                OfflineGame.Press(report, "SubmitClicked");
                ReqReportOffence sent = Queued<ReportOffenceCommand>().Req.reportOffence;
                Assert.Equal("clide-7", sent.clide);
                Assert.Equal(ReportReason.OffensivePlayerName, sent.reason);
            }
        }

        /// <summary>
        /// A portal whose level holds one troop is full with one received troop, so its request
        /// button is off and reads "Troops Ready". Spending that troop must turn the button back on
        /// with "Request Troops".
        /// </summary>
        [Fact]
        public void ThePortalsRequestButtonComesBackWhenAReceivedTroopIsSpentAndThePortalNoLongerFull()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // The village's kingdom portal, whose level holds one troop.
                config.buildings = config.buildings.Append(new BuildingTemplate { id = "aportal", name = "aportal", type = BuildingType.AlliancePortal, width = 2, height = 2, hp = 100, level = 1 }).ToArray();
                // The portal is placed in the first campaign level's layout at 26,20 with id 3, so
                // the village holds it from the start.
                config.campaignLevels[0].layout.entities = config.campaignLevels[0].layout.entities.Append(new LayoutEntity { type = LayoutEntityType.Building, entityId = "aportal", x = 26, y = 20, owner = 0, id = 3 }).ToArray();
                // With one troop slot on the portal's banner, a single received troop fills it.
                config.banners = config.banners.Append(new BannerTemplate { id = "portalbanner", name = "portalbanner", numTroopSlots = 1 }).ToArray();
                config.alliancePortals = new[] { new AlliancePortalTemplate { id = "portal1", portalLevel = 1, banner_id = "portalbanner" } };
            }))
            {
                game.Profile.DonatedTroops.AddReceivedTroop(new TroopDonationTO { senderClide = "clide-7", troopId = "soldier" });
                AlliPortalRequestPanel panel = Open<AlliPortalRequestPanel>("AlliPortalRequestPanel");
                ButtonSymbol request = Field<ButtonSymbol>(panel, "requestButton");
                // The button is given a LabelSymbol over a new UILabel, so the text the panel sets
                // can be read back with GetText(0).
                request.gameObject.AddComponent<LabelSymbol>().InternalLabels = new[] { request.gameObject.AddComponent<UILabel>() };
                game.Step();
                Assert.False(request.Enabled);
                Assert.Equal("Troops Ready", request.GetComponent<LabelSymbol>().GetText(0));

                // All received troops are spent at once and no frame is stepped, so the button
                // must update on the spend itself.
                game.Profile.DonatedTroops.SpendReceivedTroop(game.Profile.DonatedTroops.TroopsReceived.ToList());
                Assert.True(request.Enabled);
                Assert.Equal("Request Troops", request.GetComponent<LabelSymbol>().GetText(0));
            }
        }

        /// <summary>
        /// As a member, confirming the flag queues nothing. As leader, the chosen blue, white and
        /// emblem are queued and set on the alliance. The settings panel must then save the join
        /// type both when it is destroyed (by request) and when it is only hidden (closed).
        /// </summary>
        [Fact]
        public void ALeaderSetsTheAllianceFlagAndWhoMayJoinAMemberCannot()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                // The profile joins alliance a-1 as a plain member first.
                Alliance alliance = Session.Instance.Alliances.GetOrCreate("a-1", "Pack");
                alliance.Members.Add(game.Profile, AllianceUtils.GetRole("member"));

                FlagCreatorDialog dialog = FlagCreatorDialog.ShowAlliance();
                game.Step();
                // A colour is picked so the confirm has a choice to send; even so, a member's
                // confirm must queue nothing.
                Field<PaletteSelector>(dialog, "Colour1Palette").SetSelectedId("red");
                OfflineGame.Press(dialog, "OnConfirm");
                Assert.Null(Queued<SetAllianceFlagCommand>());

                // The same profile is added again with the leader role, and then a new dialog is
                // shown.
                alliance.Members.Add(game.Profile, AllianceUtils.GetRole("leader"));
                dialog = FlagCreatorDialog.ShowAlliance();
                game.Step();
                // The palettes show only their choices, no blank cell; the first palette's third colour is brought into view
                // by a drag on its grid as NGUI delivers it, and tapped, as are the second's white and the emblem.
                PaletteSelector[] palettes = { Field<PaletteSelector>(dialog, "Colour1Palette"), Field<PaletteSelector>(dialog, "Colour2Palette"), Field<PaletteSelector>(dialog, "ImagePalette") };
                System.Func<PaletteSelector, string, FlagPaletteItem> cell = (palette, id) => palette.GetComponentsInChildren<FlagPaletteItem>().SingleOrDefault(c => c.id == id);
                Assert.All(palettes, palette => Assert.All(palette.GetComponentsInChildren<FlagPaletteItem>(), c => Assert.NotNull(c.id)));
                // Blue has no cell yet, so the drag below is needed before it can be tapped.
                Assert.Null(cell(palettes[0], "blue"));
                UnityEngine.GameObject grid = Field<SAPooledUITable>(palettes[0], "grid").gameObject;
                // currentTouch is set first with a delta of 150 on y, and the drag is sent between
                // a press and a release, as one touch.
                UICamera.currentTouch = new UICamera.MouseOrTouch { delta = new UnityEngine.Vector2(0, 150) };
                grid.SendMessage("OnPress", true);
                grid.SendMessage("OnDrag", UICamera.currentTouch.delta);
                grid.SendMessage("OnPress", false);
                game.Step();
                Press(cell(palettes[0], "blue").Button);
                Press(cell(palettes[1], "white").Button);
                Press(cell(palettes[2], "emblem").Button);
                OfflineGame.Press(dialog, "OnConfirm");
                AllianceFlag flag = Queued<SetAllianceFlagCommand>().Req.setAllianceFlag.flag;
                // The ids are expected in palette order: the first palette gives the background,
                // the second the foreground, the image palette the emblem.
                Assert.Equal(new[] { "blue", "white", "emblem" }, new[] { flag.background_id, flag.foreground_id, flag.emblem_id });
                Assert.Equal("emblem", alliance.Info.Flag.emblem_id);

                AllianceSettingsPanel panel = Open<AllianceSettingsPanel>("AllianceSettingsPanel");
                SATabbedUI openClose = Field<SATabbedUI>(panel, "openCloseTab");
                // Three bare tabs are added so that Tabs[1] and Tabs[2] exist to press. The test
                // expects index 1 to mean by request and index 2 closed.
                for (int i = 0; i < 3; i++)
                    openClose.AddTab(new UnityEngine.GameObject("tab" + i).AddComponent<ButtonSymbol>(), null);
                game.Step();
                Press(openClose.Tabs[1]);
                // Destroying the panel and then running a frame must save the choice on the
                // alliance and queue it.
                UnityEngine.Object.Destroy(panel.gameObject);
                game.Step();
                Assert.Equal(AllianceTO.AllianceType.ByRequest, alliance.Info.Type);
                Assert.Equal(AllianceTO.AllianceType.ByRequest, Queued<UpdateAllianceSettingsCommand>().Req.updateAllianceSettings.type);

                // The choice is also saved when the panel is only hidden (its page closed), not destroyed.
                panel = Open<AllianceSettingsPanel>("AllianceSettingsPanel");
                openClose = Field<SATabbedUI>(panel, "openCloseTab");
                for (int i = 0; i < 3; i++)
                    openClose.AddTab(new UnityEngine.GameObject("tab" + i).AddComponent<ButtonSymbol>(), null);
                game.Step();
                Press(openClose.Tabs[2]);
                panel.gameObject.SetActive(false);
                game.Step();
                Assert.Equal(AllianceTO.AllianceType.Closed, alliance.Info.Type);
                Assert.Equal(AllianceTO.AllianceType.Closed, Queued<UpdateAllianceSettingsCommand>().Req.updateAllianceSettings.type);
            }
        }
    }
}
