using System;
using System.Diagnostics;
using System.IO;

namespace SmcView.Tests
{
    /// <summary>
    /// The controller simulator stubs/SmcDeviceSim run as a process on a free loopback port. It can
    /// be killed and started again on the same port; Dispose kills it.
    /// </summary>
    sealed class Simulator : IDisposable
    {
        /// <summary>The unique id the simulated unit reports.</summary>
        public const string UniqueID = "534D43102A17";

        Process process;

        public int Port { get; private set; }

        public Simulator()
        {
            Start(0);
        }

        /// <summary>
        /// This assembly is in REPO/tests/SmcView.Tests/bin/CONFIG/net48, the simulator in
        /// REPO/stubs/SmcDeviceSim/bin/CONFIG/net48.
        /// </summary>
        static string Exe()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string config = dir.Parent.Name;
            while (!File.Exists(Path.Combine(dir.FullName, "SMCView.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "stubs", "SmcDeviceSim", "bin", config, "net48", "SmcDeviceSim.exe");
        }

        void Start(int port)
        {
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Exe() + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The first line is "listening 127.0.0.1:PORT".
            var line = process.StandardOutput.ReadLineAsync();
            if (!line.Wait(10000) || line.Result == null)
            {
                Kill();
                throw new InvalidOperationException("the simulator did not start on port " + port);
            }
            Port = int.Parse(line.Result.Substring(line.Result.LastIndexOf(':') + 1));
        }

        public void Kill()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }

        public void Restart()
        {
            Dispose();
            Start(Port);
        }

        public void Dispose()
        {
            Kill();
            process.Dispose();
        }
    }
}
