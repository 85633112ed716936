using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Host
{
    public class HostStartTests
    {
        // Runs the host offline in its own process (the engine stand-in is one static world per process) on a
        // fresh data folder, with the baked gameconfig shipped beside it.
        private static string RunHostOffline(string data)
        {
            string hostDll = typeof(global::Host.Program).Assembly.Location;
            string resources = Path.Combine(Path.GetDirectoryName(hostDll), "Resources");
            ProcessStartInfo info = new ProcessStartInfo("dotnet");
            foreach (string arg in new[] { hostDll, "--offline", "--seconds", "12", "--resources", resources, "--data", data })
                info.ArgumentList.Add(arg);
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string stderr = null;
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) stderr += e.Data + "\n"; };
                process.BeginErrorReadLine();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + stderr;
            }
        }

        [Fact]
        public void OfflineStartReachesTheHomeVillage()
        {
            string data = Path.Combine(Path.GetTempPath(), "host-start-" + Guid.NewGuid().ToString("N"));
            try
            {
                string log = RunHostOffline(data);
                Assert.Contains("App Initialised", log);
                Assert.Contains("creating new install", log);
                Assert.Contains("Finished up scene travel", log);
                Assert.Contains("with buildings: castle, goldstorage; HUD shown", log);
            }
            finally
            {
                if (Directory.Exists(data)) Directory.Delete(data, true);
            }
        }
    }
}
