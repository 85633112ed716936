using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Host
{
    public class HostStartTests
    {
        // Runs the host in its own process (the engine stand-in is one static world per process) on the data folder,
        // with the baked gameconfig shipped beside it, for the seconds given (killed after two minutes at most).
        internal static string RunHost(string mode, string seconds, string data)
        {
            string hostDll = typeof(global::Host.Program).Assembly.Location;
            string resources = Path.Combine(Path.GetDirectoryName(hostDll), "Resources");
            ProcessStartInfo info = new ProcessStartInfo("dotnet");
            foreach (string arg in new[] { hostDll, mode, "--seconds", seconds, "--resources", resources, "--data", data })
                info.ArgumentList.Add(arg);
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            string log = string.Empty;
            using (Process process = Process.Start(info))
            {
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (info) log += e.Data + "\n"; };
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (info) log += e.Data + "\n"; };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                if (!process.WaitForExit(120000)) process.Kill(true);
                process.WaitForExit();
            }
            return log;
        }

        [Fact]
        public void OfflineStartReachesTheHomeVillage()
        {
            string data = Path.Combine(Path.GetTempPath(), "host-start-" + Guid.NewGuid().ToString("N"));
            try
            {
                string log = RunHost("--offline", "12", data);
                Assert.Contains("App Initialised", log);
                Assert.Contains("creating new install", log);
                Assert.Contains("Finished up scene travel", log);
                // A new install's tutorial (the start config's action group) asks the name; the HUD hides under its dialog.
                Assert.Contains("Run actions (with requirement: home", log);
                Assert.Contains("with buildings: castle, goldstorage; HUD not shown", log);
            }
            finally
            {
                if (Directory.Exists(data)) Directory.Delete(data, true);
            }
        }
    }
}
