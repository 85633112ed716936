// Stand-in for the game's server (see GameServer.cs): the program that starts it where AppConfig points the game.
using System;
using System.Threading;

namespace GameServerStandIn
{
    public static class Program
    {
        /// <summary>GameServer [gameconfig file]: default host/Resources/gameconfig.bytes (run from the repository).</summary>
        public static int Main(string[] args)
        {
            string gameConfig = args.Length > 0 ? args[0] : "host/Resources/gameconfig.bytes";
            AppConfig.EnvConfig env = AppConfig.envConfigs[0];
            using (GameServer server = new GameServer(gameConfig))
            {
                server.Start(env.networkConfig.host, env.networkConfig.port, env.cmsDownloadUrl);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
