/*
 * Drives BattleValidator.Run through its file, file-request and http modes, using a small
 * gameconfig and a battle played by the simulation. The constructor writes the config into a fresh
 * temp folder. PlayedBattle loads that config into the headless session and plays a two-squad
 * battle, whose result each test saves or sends. Run captures Console output so tests can look for
 * tab-separated lines in it. Dispose restores the console and the session's headless flag and
 * removes the folder, because the Engine collection shares that process state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.validator;
using JsonFx.Json;
using Xunit;

namespace Tests.Validator
{
    // The validator's modes through BattleValidator.Run, with a gameconfig written by the game's raksha writer and a
    // battle played by the game's simulation (TileWorld on a ReplayWorldSetup, as RunValidation sets it up).
    [Collection("Engine")]
    public class BattleValidatorTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so repeated or overlapping runs don't share config,
        /// replay or request files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "t3-validator-" + Guid.NewGuid().ToString("N"));
        readonly string configFile;
        /// <summary>
        /// Kept so Run and Dispose can put back the real console writer after redirecting it.
        /// </summary>
        readonly TextWriter consoleOut = Console.Out;

        public BattleValidatorTests()
        {
            Directory.CreateDirectory(dir);
            configFile = Path.Combine(dir, "gameconfig.bytes");
            // The config is written in the byte form that the -c option and PlayedBattle both
            // load, so every test works from the same data.
            File.WriteAllBytes(configFile, raksha.ProtoOutput.ToBytes(FewestRecords()));
        }

        public void Dispose()
        {
            Console.SetOut(consoleOut);
            // Run makes the process headless; put the session back for the other engine tests.
            typeof(Session).GetProperty("IsHeadless").SetValue(null, false);
            // Deletes recursively, taking the replay and request files with the folder.
            Directory.Delete(dir, true);
        }

        // Globals, battleConfig, the two buildings of the layout (a defensive value, so troops target them) and a
        // banner of soldiers whose ability hits.
        static GameConfig FewestRecords()
        {
            GameConfig config = new GameConfig();
            config.version = "validator-test";
            config.globals = new Globals();
            config.battleConfig = new BattleConfig();
            config.buildings = new[]
            {
                new BuildingTemplate { id = "castle", name = "castle", type = BuildingType.Castle, width = 4, height = 4, hp = 1000, level = 1, mana = 10, defensiveValue = 1, tags = new[] { "castle" } },
                new BuildingTemplate { id = "goldstorage", name = "goldstorage", type = BuildingType.Storage, width = 3, height = 3, hp = 400, level = 1, goldStorage = 5000, mana = 10, defensiveValue = 1 },
            };
            // With min and max both 50, the damage range holds a single value, and the ability
            // reaches 2 units.
            config.abilities = new[] { new AbilityTemplate { id = "hit", cooldown = 1f, range = new FloatRange { max = 2 }, damage = new DamageInfo { min = 50, max = 50 } } };
            config.troops = new[] { new TroopTemplate { id = "soldier", name = "soldier", hp = 100, speed = 2f, physicalRadius = 0.4f, level = 1, abilities_id = new[] { "hit" } } };
            // The banner names soldier as its default troop, which ties the squads' bannerConfigId
            // and troopConfigId to these templates.
            config.banners = new[] { new BannerTemplate { id = "banner", name = "banner", hp = 100, speed = 2f, defaultTroop_id = "soldier" } };
            return config;
        }

        static VillageLayout Layout()
        {
            VillageLayout layout = new VillageLayout();
            // Entity id 2 is the gold storage that the raidable entry names by buildingId. The
            // castle at (20,20) is expected to survive, as castleDestr 0 in the asserts shows.
            layout.entities = new[]
            {
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "castle", x = 20, y = 20, owner = 0, id = 1 },
                new LayoutEntity { type = LayoutEntityType.Building, entityId = "goldstorage", x = 14, y = 20, owner = 0, id = 2 },
            };
            return layout;
        }

        // Two squads deployed at the gold storage, which they destroy and raid before the attacker ends the battle at
        // tick 60, played by the simulation; its result carries the recorded inputs, squads and raidable gold.
        BattleResultTO PlayedBattle()
        {
            // As Run readies the process (its options stay set between calls, so the battle is not made through it).
            Session.InitHeadless();
            // Makes the config written by the constructor the current one for the simulation.
            global::Config.GameHandle.Set(global::Config.GameHandle.LoadFromFile(configFile, global::Config.GameHandle.Root));
            // Squads 1 and 2 deploy at ticks 1 and 2 at x 10, near the gold storage at x 14, and
            // the Ended input at tick 60 closes the battle. Each squardId matches an entry in
            // squads.
            var inputs = new[]
            {
                new PlayerInputTO { type = PlayerInputTO.Type.DeploySquad, tickNumber = 1, deploySquad = new PlayerInputDeploySquadTO { x = 10, y = 21, squardId = 1 } },
                new PlayerInputTO { type = PlayerInputTO.Type.DeploySquad, tickNumber = 2, deploySquad = new PlayerInputDeploySquadTO { x = 10, y = 23, squardId = 2 } },
                new PlayerInputTO { type = PlayerInputTO.Type.Ended, tickNumber = 60 },
            };
            var squads = new[]
            {
                new BattleSquadTO { squardId = 1, deployType = BattleSquadTO.DeployType.TroopPortal, bannerConfigId = "banner", troopConfigId = "soldier" },
                new BattleSquadTO { squardId = 2, deployType = BattleSquadTO.DeployType.TroopPortal, bannerConfigId = "banner", troopConfigId = "soldier" },
            };
            // Building 2 offers 3000 gold, which gives raidedGoldStorage something to count.
            var gold = new RaidableBuildingTO { buildingId = 2, type = RaidableBuildingTO.RaidableBuildingType.Storage, resource = new[] { new Resource { type = ResourceType.Gold, amount = 3000 } } };
            var setup = new BattleResultTO { replay = new BattleReplayTO { inputs = inputs, squads = squads }, raidable = new RaidableTO { buildings = new[] { gold } } };
            // The returned result, not setup, is what the tests save and compare against.
            return BattleValidator.RunValidation(Layout(), setup, null);
        }

        string Run(params string[] args)
        {
            var output = new StringWriter();
            // Everything Run prints during this call goes into output.
            Console.SetOut(output);
            try
            {
                BattleValidator.Run(args);
            }
            finally
            {
                // Restored in finally, so a throwing Run doesn't leave later output going to the
                // StringWriter.
                Console.SetOut(consoleOut);
            }
            return output.ToString();
        }

        [Fact]
        public void File_ValidatesASavedReplayWithDeployedSquads_AndPrintsTheSimulatedResult()
        {
            BattleResultTO played = PlayedBattle();
            // Guards the premise: if nothing were destroyed or raided, the later equality checks
            // could pass on zeros alone.
            Assert.True(played.destruction > 0 && played.raidedGoldStorage > 0);
            string replayFile = Path.Combine(dir, "battle.replay");
            using (var stream = File.Create(replayFile))
            {
                // The replay file holds a RespReplay with the played result and layout, written by
                // the game's serializer.
                new global::PersistenceSerializer().Serialize(stream, new RespReplay { battleResult = played, villageLayout = Layout() });
            }

            string output = Run("-c", configFile, "file", replayFile);

            // Each line is a name followed by two tab-separated values. The test expects the
            // played figure in both columns, for example False and False for attackerWon.
            Assert.Contains("attackerWon\tFalse\tFalse", output);
            Assert.Contains("castleDestr\t0\t0", output);
            Assert.Contains("destruction\t" + played.destruction + "\t" + played.destruction, output);
            Assert.Contains("raidedGoldStor\t" + played.raidedGoldStorage + "\t" + played.raidedGoldStorage, output);
        }

        [Fact]
        public void FileRequest_ValidatesASavedValidatorRequest()
        {
            BattleResultTO played = PlayedBattle();
            string requestFile = Path.Combine(dir, "battle.request");
            using (var stream = File.Create(requestFile))
            {
                // The same result and layout, wrapped in a ValidatorRequest of type
                // ValidateBattle, the form file-request reads.
                var request = new ValidatorRequest { type = ValidatorReqRepType.ValidateBattle, validateBattle = new ReqValidateBattle { battleResult = played, villageLayout = Layout() } };
                new global::PersistenceSerializer().Serialize(stream, request);
            }

            string output = Run("-c", configFile, "file-request", requestFile);

            Assert.Contains("castleDestr\t0\t0", output);
            Assert.Contains("destruction\t" + played.destruction + "\t" + played.destruction, output);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the OS pick a free port, and stopping the listener leaves
            // that port for the server to take.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static HttpWebResponse Send(string url, string body)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            // 30 seconds, given in milliseconds.
            req.Timeout = 30000;
            // A body makes the request a POST. With null it stays a GET, as the shutdown call
            // uses.
            if (body != null)
            {
                req.Method = "POST";
                using (var writer = new StreamWriter(req.GetRequestStream()))
                {
                    writer.Write(body);
                }
            }
            try
            {
                return (HttpWebResponse)req.GetResponse();
            }
            catch (WebException e)
            {
                // A non-success status such as 400 raises WebException, and its Response is
                // returned so the caller can check StatusCode.
                return (HttpWebResponse)e.Response;
            }
        }

        static string Read(HttpWebResponse resp)
        {
            // Disposes the response along with the reader once the body is read.
            using (resp)
            using (var reader = new StreamReader(resp.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void Http_AnswersStatusAndValidate_RefusesAMalformedRequest_AndShutsDown()
        {
            BattleResultTO played = PlayedBattle();
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            // Run blocks while serving, so it runs on a background thread, which won't keep the
            // process alive if shutdown never comes.
            var server = new Thread(() => BattleValidator.Run(new[] { "-c", configFile, "http", prefix }));
            server.IsBackground = true;
            server.Start();

            HttpWebResponse status = null;
            // Polls status.json up to 100 times, 100 ms apart (about 10 seconds), until the
            // listener answers.
            for (int i = 0; i < 100 && status == null; i++)
            {
                Thread.Sleep(100);
                try { status = (HttpWebResponse)WebRequest.Create(prefix + "status.json").GetResponse(); } catch (WebException) { }
            }
            Assert.NotNull(status);
            Assert.Contains("appVersion", Read(status));

            // JsonFx writes the request for validate.json and reads the reply back below.
            string request = JsonWriter.Serialize(new ReqValidateBattle { battleResult = played, villageLayout = Layout() });
            HttpWebResponse validated = Send(prefix + "validate.json", request);
            Assert.Equal(HttpStatusCode.OK, validated.StatusCode);
            var response = new JsonReader(Read(validated)).Deserialize<RespValidateBattle>();
            Assert.Equal(played.attackerWon, response.battleResult.attackerWon);
            Assert.Equal(played.destruction, response.battleResult.destruction);

            // The same request in protobuf form, posted as raw bytes to validate.proto.
            var proto = new MemoryStream();
            new global::PersistenceSerializer().Serialize(proto, new ReqValidateBattle { battleResult = played, villageLayout = Layout() });
            byte[] answer = new WebClient().UploadData(prefix + "validate.proto", proto.ToArray());
            var protoResponse = (RespValidateBattle)new global::PersistenceSerializer().Deserialize(new MemoryStream(answer), null, typeof(RespValidateBattle));
            Assert.Equal(played.destruction, protoResponse.battleResult.destruction);
            Assert.Equal(played.raidedGoldStorage, protoResponse.battleResult.raidedGoldStorage);

            // Invalid JSON must get 400, and the server must keep answering, because the shutdown
            // request below still needs it.
            HttpWebResponse malformed = Send(prefix + "validate.json", "{ not json");
            Assert.Equal(HttpStatusCode.BadRequest, malformed.StatusCode);
            malformed.Close();

            Assert.Equal(HttpStatusCode.OK, Send(prefix + "shutdown", null).StatusCode);
            // The server thread must end within 10 seconds of the shutdown reply.
            Assert.True(server.Join(10000));
        }
    }
}
