using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// A test that needs the lab network: it runs only inside the fvlab namespace, where the
    /// stand-ins listen on 10.77.0.2.
    /// </summary>
    public class LabFactAttribute : FactAttribute
    {
        public static readonly bool InLab = NetworkInterface.GetAllNetworkInterfaces()
            .Any(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == LabFixture.DockAddress));

        public LabFactAttribute()
        {
            if (!InLab)
                Skip = "runs only inside the fvlab network namespace (stubs/EthDock/lab-net)";
        }
    }

    /// <summary>
    /// Starts the stand-in dock (its stick a temporary folder) and the stand-in log server at
    /// 10.77.0.2, and stops them at the end. Their output lines are collected in Log.
    /// </summary>
    public class LabFixture : IDisposable
    {
        public const string DockAddress = "10.77.0.2";
        public readonly string Root = Path.Combine(Path.GetTempPath(), "fvlab-" + Guid.NewGuid().ToString("N"));
        public string Stick { get { return Path.Combine(Root, "stick"); } }
        public string Server { get { return Path.Combine(Root, "server"); } }
        private readonly List<Process> processes = new List<Process>();
        private readonly List<string> log = new List<string>();

        public LabFixture()
        {
            if (!LabFactAttribute.InLab)
                return;
            Directory.CreateDirectory(Stick);
            Directory.CreateDirectory(Server);
            Start("EthDock.exe", DockAddress, Stick, "D1234567", "1.4.0", "ClipDock", "\"Lab bench\"", "1900");
            Start("LogServer.exe", DockAddress, "8080", Server, "fvuser", "fvpass");
        }

        private void Start(string exe, params string[] args)
        {
            var ready = new ManualResetEvent(false);
            var process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + " " + string.Join(" ", args))
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                }
            };
            process.OutputDataReceived += (s, e) =>
            {
                lock (log)
                    log.Add(e.Data);
                ready.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            processes.Add(process);
            Assert.True(ready.WaitOne(20000), exe + " did not start");
        }

        /// <summary>
        /// The output lines so far, after a short wait for lines still on their way.
        /// </summary>
        public List<string> Log()
        {
            Thread.Sleep(300);
            lock (log)
                return new List<string>(log);
        }

        public void Dispose()
        {
            foreach (var process in processes)
            {
                process.StandardInput.Close();
                if (!process.WaitForExit(5000))
                    process.Kill();
            }
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("Lab")]
    public class LabCollection : ICollectionFixture<LabFixture>
    {
    }
}
