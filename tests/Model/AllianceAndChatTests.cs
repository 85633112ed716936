/*
 * Tests chat and alliance membership against the session singleton with a minimal saved config.
 * Member lists are filled by sending a real GetAllianceMembers request, pulling it out of the
 * network's private command queue by reflection and handing it a built response. The tests cover
 * how Alliance.Members merges replies, drops missing members and applies membership changes, and
 * how the chat lists the alliance room.
 */
using System.IO;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using raksha;
using UnityEngine;
using Xunit;

namespace Tests.Model
{
    [Collection("Engine")]
    public class AllianceAndChatTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each one starts from a reset engine, its
        /// own empty persistent data folder, a config holding only default globals, mocked comms,
        /// and a profile whose clide is "me".
        /// </summary>
        public AllianceAndChatTests()
        {
            Engine.Reset();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-model-" + System.Guid.NewGuid().ToString("N"));
            global::Config.Unload();
            GameConfig config = new GameConfig();
            config.globals = new Globals();
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(config, 128));
            DeviceSettings.MockedComms = true;
            Session.Instance.Profile = new UserProfile();
            Session.Instance.Profile.Clide = "me";
            Session.Instance.Profile.Name = "Ape";
        }

        [Fact]
        public void SentChatShowsInItsChannelAtOnce()
        {
            // Created here with true, then looked up again with false below, which finds that same
            // channel.
            ChatChannel channel = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true);

            SendChatCommand.CreateAndEnqueue("hello all", channel);

            ChatChannel shown = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, false);
            // Exactly one chat is expected: the sent message shows at once, carries the player's
            // own clide, and counts as unread.
            ChatNotification chat = Assert.IsType<ChatNotification>(Assert.Single(shown.Chats));
            Assert.Equal("hello all", chat.Message);
            Assert.Equal("me", chat.SenderClide);
            Assert.Equal(ChatTO.Scope.Alliance, chat.Scope);
            Assert.Equal(1, shown.UnreadCount);
        }

        private static WolfServiceResp MembersResponse(params AllianceMemberTO[] members)
        {
            return new WolfServiceResp { getAllianceMembers = new RespGetAllianceMembers { members = members } };
        }

        // Answers the alliance's queued member request as the network does with a server reply
        // (online: offline a request waiting for an answer ends in its offline callback).
        private static void Answer(Alliance alliance, WolfServiceResp resp, System.Action<WolfServiceResp> onResponse)
        {
            // Mocked comms stays off for the rest of the test; the next test's constructor turns
            // it back on.
            DeviceSettings.MockedComms = false;
            // Reflection reaches WolfNetwork's private fields: status is forced to Disconnected
            // before the request, and the queue is read after it.
            typeof(WolfNetwork).GetField("status", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Session.Instance.Network, WolfNetwork.WolfNetworkStatus.Disconnected);
            GetAllianceMembersCommand.Request(alliance, onResponse, null);
            CommandQueue queue = (CommandQueue)typeof(WolfNetwork).GetField("queue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Session.Instance.Network);
            // CreateBatch(1) takes the one queued command, and Confirmed with its id gives the
            // command back. Its request must name this alliance before the built response is
            // handed to it.
            WolfServiceCommand command = queue.Confirmed(queue.CreateBatch(1)[0].id);
            Assert.Equal(alliance.Id, command.Req.getAllianceMembers.allianceId);
            command.HandleResponse(resp);
        }

        [Fact]
        public void MembersFromTheResponseAreFoundByIdAndRankedByHonour()
        {
            Alliance alliance = new Alliance("a1", "Apes");
            WolfServiceResp got = null;

            Answer(alliance, MembersResponse(
                new AllianceMemberTO { clide = "c1", name = "Low", honor = 10 },
                new AllianceMemberTO { clide = "c2", name = "High", honor = 90 },
                new AllianceMemberTO { clide = "c3", name = "Mid", honor = 40 }), r => got = r);

            // The callback received the response, and the member list now counts as loaded.
            Assert.NotNull(got);
            Assert.True(alliance.Members.Loaded);
            Assert.Equal("High", alliance.Members.Find("c2").Name);
            Assert.Equal(3, alliance.Members.Count);

            // The member leaderboard reads the player's own alliance and ranks by honour.
            Session.Instance.Profile.AllianceMembership = alliance.Members.Find("c2");
            GameObject board = new GameObject("board");
            board.AddComponent<SAPooledUITable>();
            MemberLeaderboardLoader loader = board.AddComponent<MemberLeaderboardLoader>();
            // One engine step lets the newly added components run before their list is read.
            Engine.Step(0.02f);

            // Ranked by honour, highest first: 90, 40 and 10 give c2, c3, c1.
            Assert.Equal(new[] { "c2", "c3", "c1" }, loader.Members.ConvertAll(m => m.Clide).ToArray());
        }

        [Fact]
        public void MemberMissingFromALaterResponseIsRemoved()
        {
            Alliance alliance = new Alliance("a1", "Apes");
            Answer(alliance, MembersResponse(
                new AllianceMemberTO { clide = "c1", name = "Stays", honor = 10 },
                new AllianceMemberTO { clide = "c2", name = "Goes", honor = 20 }), null);
            AllianceMember stays = alliance.Members.Find("c1");
            AllianceMember goes = alliance.Members.Find("c2");

            // The second reply lacks c2, so that member is removed and marked WasRemoved, while c1
            // stays the same object with its honour updated from 10 to 15.
            Answer(alliance, MembersResponse(new AllianceMemberTO { clide = "c1", name = "Stays", honor = 15 }), null);

            Assert.Null(alliance.Members.Find("c2"));
            Assert.True(goes.WasRemoved);
            Assert.Same(stays, Assert.Single(alliance.Members.AllMembers));
            Assert.Equal(15, stays.Honor);
        }
            [Fact]
        public void MembershipChangesApplyOnlyToTheirOwnAlliance()
        {
            Alliance alliance = new Alliance("a1", "Apes");
            Answer(alliance, MembersResponse(new AllianceMemberTO { clide = "c1", name = "One" }), null);
            // A kick naming another alliance is ignored; the same request object is then pointed
            // at a1, which removes c1.
            AllianceMembershipRequestTO kicked = new AllianceMembershipRequestTO { clide = "c1", allianceId = "other", status = AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked };

            alliance.Members.Update(kicked);
            Assert.NotNull(alliance.Members.Find("c1"));

            kicked.allianceId = "a1";
            alliance.Members.Update(kicked);
            Assert.Null(alliance.Members.Find("c1"));
        }

        [Fact]
        public void AllianceRoomIsListedOnlyWhileInAnAlliance()
        {
            Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true);
            // The alliance channel exists, yet without a membership only the global room is
            // listed.
            Assert.Equal(new[] { ChatTO.Scope.Global }, Session.Instance.Chat.GetRoomChannels().ConvertAll(c => c.Scope).ToArray());

            Alliance alliance = new Alliance("a1", "Apes");
            Answer(alliance, MembersResponse(new AllianceMemberTO { clide = "me", name = "Ape" }), null);
            // Once the profile holds a membership, the alliance room is listed after the global
            // one.
            Session.Instance.Profile.AllianceMembership = alliance.Members.Find("me");

            Assert.Equal(new[] { ChatTO.Scope.Global, ChatTO.Scope.Alliance }, Session.Instance.Chat.GetRoomChannels().ConvertAll(c => c.Scope).ToArray());
        }
    }
}
