/*
 * Drives WolfNetwork's command paths against Wire, a fake INetwork that records each sent batch
 * with its listener so a test can decode it and answer later. The constructor resets the engine,
 * gives persistent data a fresh temp folder, saves a small GameConfig and sets a profile, and
 * Dispose resets and unloads again. Online swaps Wire into the session's network by reflection,
 * and Flush runs one loop pass to send what is queued. Tests then read Batch(n), reply through
 * Answer(n) and step the engine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using raksha;
using UnityEngine;
using Xunit;

namespace Tests.GameComms
{
    /// <summary>
    /// Session, Config and the engine are static, so these tests run serially in the Engine
    /// collection.
    /// </summary>
    [Collection("Engine")]
    public class WolfNetworkTests : IDisposable
    {
        // The server's end of the connection: keeps each batch WolfNetwork sends with the listener
        // its answer goes to.
        private sealed class Wire : INetwork
        {
            /// <summary>
            /// Sent and Listeners grow together, so index i in each belongs to the i-th Send, and
            /// Batch(i) and Answer(i) always refer to the same call.
            /// </summary>
            public readonly List<byte[]> Sent = new List<byte[]>();
            public readonly List<INetworkResponseListener> Listeners = new List<INetworkResponseListener>();

            public NetworkListener NetworkListener { get; set; }
            public ConnectionInfo ConnectionInfo { get { return null; } }
            /// <summary>
            /// Handlers are dropped, so no push message ever reaches the game.
            /// </summary>
            public event Action<NetworkResponse> OnPushMessageReceived { add { } remove { } }
            public void Connect() { }
            public void Disconnect() { }
            public void Send(ClientServerMessageHeader header, byte[] payload, INetworkResponseListener listener)
            {
                Sent.Add(payload);
                Listeners.Add(listener);
            }
            public void FlushCallsBlocking(int seconds) { }
            public void Pause() { }
            public void Resume() { }
            public void Dispose() { }

            public BatchReq Batch(int index)
            {
                // Decoding needs the loaded config's root, so a test must save its GameConfig
                // before calling Batch.
                return ProtoInput.FromBytes<BatchReq>(Sent[index], global::Config.Root);
            }

            public void Answer(int index, params WolfServiceResp[] responses)
            {
                // The batch and gateway are always OK, so each WolfServiceResp's own status
                // decides its request's outcome. Responses go in the order given, which lets a
                // test answer out of order, and the listener runs synchronously on the caller's
                // thread.
                BatchResp resp = new BatchResp { status = RespStatus.OK, responses = responses };
                Listeners[index].OnNetworkResponse(new NetworkResponse
                {
                    header = new ServerClientMessageHeader { status = GatewayStatus.GW_OK },
                    payload = ProtoOutput.ToBytes(resp)
                });
            }
        }

        public WolfNetworkTests()
        {
            // Statics outlive a test, so the engine is reset before any state is built.
            Engine.Reset();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-wolfnetwork-" + Guid.NewGuid().ToString("N"));
            global::Config.Unload();
            GameConfig config = new GameConfig();
            config.globals = new Globals();
            config.globals.allianceCreatorRole_id = "leader";
            config.globals.allianceCreateCost = ResourceType.Premium.CreateResource(100);
            // The creator role id "leader" must match a configured role, which the offline test
            // later reads back from the membership.
            config.allianceRoleConfigs = new[] { new AllianceRole { id = "leader" }, new AllianceRole { id = "member" } };
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(config, 128));
            Session.Instance.Profile = new UserProfile();
            Session.Instance.Profile.Clide = "me";
            Session.Instance.Profile.Name = "Ape";
        }

        public void Dispose()
        {
            Engine.Reset();
            global::Config.Unload();
        }

        // Online over the wire: a connected, authenticated network, as after Auth.
        private static Wire Online()
        {
            // With mocked comms off, commands go through the network instead of local mocks.
            DeviceSettings.MockedComms = false;
            Wire wire = new Wire();
            WolfNetwork network = Session.Instance.Network;
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Reflection swaps Wire in for the private field. If the field is renamed, GetField
            // returns null and SetValue throws.
            typeof(WolfNetwork).GetField("network", flags).SetValue(network, wire);
            // Queueing, together with the OK ticket below, leaves the network as it is after Auth,
            // so requests queue and go out on the next loop pass.
            typeof(WolfNetwork).GetField("status", flags).SetValue(network, WolfNetwork.WolfNetworkStatus.Queueing);
            object authenticator = typeof(WolfNetwork).GetProperty("authenticator", flags).GetValue(network);
            typeof(Authenticator).GetField("authTicket", flags).SetValue(authenticator, new AuthTicket { status = AuthResponseStatus.OK, Hash = "ticket" });
            return wire;
        }

        // One pass of the network's loop, which flushes the queue.
        private static void Flush()
        {
            // Loop is an enumerator, and one MoveNext runs it only up to its first yield, which is
            // the single pass these tests count on.
            Session.Instance.Network.Loop().MoveNext();
        }

        [Fact]
        public void OfflineTheAllianceCreateEndsInTheMockedAllianceWithThePlayerAsItsCreator()
        {
            // Mocked comms: no Wire is involved, and the create finishes through engine steps
            // alone.
            DeviceSettings.MockedComms = true;
            UserProfile profile = Session.Instance.Profile;
            profile.Resources.Set(ResourceType.Premium, 150);

            CreateAllianceCommand.StartCoroutine("Apes");
            // Five steps of 0.02 s give the coroutine 0.1 s of engine time to finish.
            for (int i = 0; i < 5; i++)
                Engine.Step(0.02f);

            Assert.NotNull(profile.Alliance);
            Assert.Equal("Apes", profile.Alliance.Name);
            Assert.Equal("leader", profile.AllianceMembership.Role.id);
            // 150 Premium less the configured cost of 100 leaves 50.
            Assert.Equal(50, profile.Resources.Get(ResourceType.Premium));
        }

        // Online, an alliance create the server refuses (its answer carries no alliance) gives the cost back.
        [Fact]
        public void AnAllianceCreateTheServerRefusesGivesItsCostBack()
        {
            Wire wire = Online();
            UserProfile profile = Session.Instance.Profile;
            profile.Resources.Set(ResourceType.Premium, 150);

            CreateAllianceCommand.StartCoroutine("Apes");
            Flush();
            // The cost is taken when the request is sent, before any answer: 150 becomes 50.
            Assert.Equal(50, profile.Resources.Get(ResourceType.Premium));
            WolfServiceReq sent = Assert.Single(wire.Batch(0).requests);
            // The answer matches the request's id but carries SERVER_ERROR and no alliance, so the
            // command refunds the cost: 50 goes back to 150.
            wire.Answer(0, new WolfServiceResp { id = sent.id, type = ReqRepType.CreateAlliance, status = RespStatus.SERVER_ERROR });
            for (int i = 0; i < 5; i++)
                Engine.Step(0.02f);

            Assert.Null(profile.Alliance);
            Assert.Equal(150, profile.Resources.Get(ResourceType.Premium));
        }

        [Fact]
        public void TwoRpcsAnsweredOutOfOrderReachTheirOwnCommands()
        {
            Wire wire = Online();
            Alliance first = new Alliance("a1", "First");
            Alliance second = new Alliance("a2", "Second");
            WolfServiceResp firstGot = null;
            WolfServiceResp secondGot = null;
            // Both requests are queued before one flush, so they share batch 0, with the first one
            // first.
            GetAllianceMembersCommand.Request(first, r => firstGot = r, null);
            GetAllianceMembersCommand.Request(second, r => secondGot = r, null);

            Flush();
            WolfServiceReq[] sent = wire.Batch(0).requests;
            Assert.Equal("a1", sent[0].getAllianceMembers.allianceId);
            // Answers come in reverse order, so the asserts below prove matching by request id,
            // not by position.
            wire.Answer(0,
                new WolfServiceResp { id = sent[1].id, type = ReqRepType.GetAllianceMembers, getAllianceMembers = new RespGetAllianceMembers { members = new[] { new AllianceMemberTO { clide = "s1", name = "InSecond" } } } },
                new WolfServiceResp { id = sent[0].id, type = ReqRepType.GetAllianceMembers, getAllianceMembers = new RespGetAllianceMembers { members = new[] { new AllianceMemberTO { clide = "f1", name = "InFirst" } } } });

            Assert.Equal("f1", firstGot.getAllianceMembers.members[0].clide);
            Assert.Equal("s1", secondGot.getAllianceMembers.members[0].clide);
            Assert.NotNull(first.Members.Find("f1"));
            Assert.NotNull(second.Members.Find("s1"));
            // Neither alliance receives the other's member.
            Assert.Null(first.Members.Find("s1"));
        }

        // An enhance the server refuses (its answer carries no result) still completes, and a later request still goes.
        [Fact]
        public void AnEnhanceAnsweredWithoutItsResultCompletesAndLaterRequestsStillGo()
        {
            // Replaces the constructor's config with titan data, and it is saved before Online and
            // Batch because decoding needs it.
            GameConfig config = new GameConfig { globals = new Globals() };
            Tests.Jobs.MoreJobRecords.Titans(config);
            config.titanUpgradePaths[0].levels[1].costPerEnhanceMaterialXP = ResourceType.Premium.CreateResource(1);
            config.enhanceMaterials = new[] { new EnhanceMaterialTemplate { id = "ore", name = "ore", experienceGiven = 10 } };
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(config, 128));
            Wire wire = Online();
            UserProfile profile = Session.Instance.Profile;
            profile.Titans.SetTitanLevel("ember", 1);
            profile.Resources.Set(ResourceType.Premium, 500);
            MaterialReward ore = new MaterialReward(global::Config.GameHandle.Root) { material_id = "ore" };
            profile.Inventory.Add(ore);
            bool completed = false;
            // The callback is the only sign of completion the test checks.
            EnhanceTitanCommand.TryCreateAndEnqueue(global::Config.Shared.GetTitanById("ember"), new List<MaterialReward> { ore }, () => completed = true);

            Flush();
            WolfServiceReq sent = Assert.Single(wire.Batch(0).requests);
            // A refused enhance carries no result, yet the completion callback must still run.
            wire.Answer(0, new WolfServiceResp { id = sent.id, type = ReqRepType.EnhanceTitan, status = RespStatus.SERVER_ERROR });
            FetchRewardsCommand.CreateAndEnqueue(profile);
            // FlushASAP and the next pass send the new request as its own batch, index 1, which
            // must hold only FetchRewards.
            Session.Instance.Network.FlushASAP();
            Flush();

            Assert.True(completed);
            Assert.Equal(ReqRepType.FetchRewards, Assert.Single(wire.Batch(1).requests).type);
        }

        [Fact]
        public void FetchRewardsGoesOutWithItsRequest()
        {
            Wire wire = Online();

            FetchRewardsCommand.CreateAndEnqueue(Session.Instance.Profile);
            Flush();

            // Single also fails if anything else went out with the fetch.
            WolfServiceReq sent = Assert.Single(wire.Batch(0).requests);
            Assert.Equal(ReqRepType.FetchRewards, sent.type);
            Assert.NotNull(sent.fetchRewards);
        }
    }
}
