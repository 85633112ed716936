using System;
using System.IO;
using comms;
using GameServerStandIn;
using Tests.Jobs;
using Xunit;

namespace Tests.GameServer
{
    [Collection("Engine")]
    public class GameServerStartTests
    {
        // The host runs online in its own process (the engine stand-in is one static world per process); the
        // server stand-in runs here, where AppConfig points the game (127.0.0.1:8000, config downloads at :8080).
        [Fact]
        public void OnlineStartThroughTheStandInReachesTheHomeVillage()
        {
            string resources = Path.Combine(Path.GetDirectoryName(typeof(global::Host.Program).Assembly.Location), "Resources");
            string data = Path.Combine(Path.GetTempPath(), "host-online-" + Guid.NewGuid().ToString("N"));
            AppConfig.EnvConfig env = AppConfig.envConfigs[0];
            using (GameServerStandIn.GameServer server = new GameServerStandIn.GameServer(Path.Combine(resources, "gameconfig.bytes")))
            {
                server.Log = line => { };
                server.Start(env.networkConfig.host, env.networkConfig.port, env.cmsDownloadUrl);
                try
                {
                    string log = global::Tests.Host.HostStartTests.RunHost("--online", "15", data);
                    Assert.Contains("Authenticated status: OK", log);
                    Assert.Contains("Received: OK; Sync", log);
                    Assert.Contains("GameConfig: Applying bytes for start", log);
                    Assert.Contains("Player clide:", log);
                    Assert.Contains("with buildings: castle, goldstorage; HUD shown", log);
                }
                finally
                {
                    if (Directory.Exists(data)) Directory.Delete(data, true);
                }
            }
        }

        // In this process: the game started offline (OfflineGame) goes online to the stand-in as the login does (GoOnline,
        // then Auth once connected), and the HUD's rankings (CanvasHud.Rankings, its button's handler) ask for the players'
        // leaderboard.
        [Fact]
        public void ALeaderboardAnswerReachesItsLoaderAsAnEmptyPage()
        {
            AppConfig.EnvConfig env = AppConfig.envConfigs[0];
            string resources = Path.Combine(Path.GetDirectoryName(typeof(global::Host.Program).Assembly.Location), "Resources");
            using (GameServerStandIn.GameServer server = new GameServerStandIn.GameServer(Path.Combine(resources, "gameconfig.bytes")))
            using (OfflineGame game = OfflineGame.Start())
            {
                server.Log = line => { };
                server.Start(env.networkConfig.host, env.networkConfig.port, env.cmsDownloadUrl);
                DeviceSettings.MockedComms = false;
                WolfNetwork network = Session.Instance.Network;
                network.GoOnline();
                Assert.True(game.StepUntil(network.IsOnline, 3000));
                network.Auth();
                Assert.True(game.StepUntil(network.IsOnline, 3000));

                OfflineGame.Press(WorldView.Current.HudUi, "Rankings");
                PlayerLeaderboardLoader loader = RootUI.Instance.GetCurrentDialog().GetComponentInChildren<PlayerLeaderboardLoader>();
                Assert.True(game.StepUntil(loader.HasFirstLoad, 3000), game.Log.ToString());
                Assert.Equal(0, loader.ListCount);
                Assert.DoesNotContain("\nException: ", game.Log.ToString());
            }
        }
    }
}
