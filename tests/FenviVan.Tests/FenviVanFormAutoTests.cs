/*
 * Drives the main window through WindowDriver the way a user would. Before each test the
 * process-wide settings are reset and pointed at a fresh log folder, and after it they are reset
 * again. DockLog writes logs in the dock's CSV row layout, which tests place in that folder or on
 * the fixture's stick. A button click then starts parse or auto mode, and the test waits for the
 * button to come back enabled. Results are read from the result bar, the certificate combo box,
 * files on disk, the fixture's web server folder and the lines a local python mail server prints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = FenviVan.Properties.Settings;

namespace FenviVan.Tests
{
    /// <summary>
    /// The parse, certificate and auto jobs of the main window, driven through its controls as a
    /// user would. Runs inside the lab network (the window searches for docks when it opens).
    /// </summary>
    [Collection("Lab")]
    public class FenviVanFormAutoTests : IDisposable
    {
        readonly LabFixture lab;
        /// <summary>
        /// Each instance gets its own temporary folder, deleted with its contents in Dispose.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "fvauto" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Log rows are dated three days back in the slash form the logs use; the same string
        /// appears in the expected certificate names.
        /// </summary>
        readonly string day = DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd");
        WindowDriver window;

        public FenviVanFormAutoTests(LabFixture lab)
        {
            this.lab = lab;
            Directory.CreateDirectory(dir);
            // Reset runs before LogDest is set, so no value from an earlier test carries over.
            Settings.Default.Reset();
            Settings.Default.LogDest = dir;
        }

        public void Dispose()
        {
            if (window != null)
            {
                window.Dispose();
            }
            Settings.Default.Reset();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A dock log with one passed calibration of an MGC with two gases.
        /// </summary>
        string DockLog(string dockSn)
        {
            // Four header lines come first, then the dock row, the clip row and its two gas rows.
            // The trailing empty string makes the text end with a line break, so callers can
            // append more rows.
            return string.Join("\r\n", "h1", "h2", "h3", "h4",
                day + ",11:00:00,Calibration,ClipDock," + dockSn + ",x,1.4.0,x,SiteA",
                day + ",11:00:00,1,Multi Gas Clip,MA12345678,Pass,2.0,,,,2,User1,,TWA8,8h,15m",
                day + ",11:00:00,,,H2S,Pass,,LOT1,2025/01,25,Enabled,10,15,15,10",
                day + ",11:00:00,,,CO,Pass,,LOT1,2025/01,100,Enabled,35,200,200,35", "");
        }

        /// <summary>
        /// A local mail server (python's smtpd) whose output lines are collected.
        /// </summary>
        Process Smtp(int port, List<string> lines)
        {
            // -u keeps python's output unbuffered, so each line the DebuggingServer prints for a
            // received mail reaches OutputDataReceived as it is written.
            var smtp = Process.Start(new ProcessStartInfo("python3", "-u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:" + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The handler runs on another thread, so additions lock the shared list.
            smtp.OutputDataReceived += (s, e) => { lock (lines) lines.Add(e.Data); };
            smtp.BeginOutputReadLine();
            // Tries a TCP connect every 100 ms for up to 20 seconds, so the window does not send
            // before the server listens; after that the process is returned anyway.
            var until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return smtp;
        }

        static int FreePort()
        {
            // Port 0 lets the OS choose a free port; stopping the listener at once leaves that
            // port for the mail server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [LabFact]
        public void ParseWritesTheReportAndFillsTheCalCertTab()
        {
            // two single gas clips calibrated one after the other in the same set
            File.WriteAllText(Path.Combine(dir, "TS12345678.csv"), DockLog("TS12345678") + string.Join("\r\n",
                day + ",11:00:00,2,Single Gas Clip,SH12345678,Pass,1.0,,,,1,,,,UserS",
                day + ",11:00:00,,,H2S,Pass,,LOT2,2025/01,25,15,10,,,",
                day + ",11:00:00,3,Single Gas Clip,SH23456789,Pass,1.0,,,,1,,,,UserT",
                day + ",11:00:00,,,H2S,Pass,,LOT2,2025/01,25,15,10,,,",
                // a bump test after the calibration gives no certificate; a calibration after it does
                day + ",12:00:00,Bump Test,ClipDock,TS12345678,x,1.4.0,x,SiteA",
                day + ",12:00:00,2,Single Gas Clip,SH12345678,Pass,1.0,,,,1,,,,UserB",
                day + ",12:00:00,,,H2S,Pass,,LOT3,2025/01,40,15,10,,,",
                day + ",13:00:00,Calibration,ClipDock,TS12345678,x,1.4.0,x,SiteA",
                day + ",13:00:00,4,Single Gas Clip,SC34567890,Pass,1.0,,,,1,,,,UserC",
                day + ",13:00:00,,,CO,Pass,,LOT4,2025/01,50,200,35,,,",
                day + ",13:00:00,5,Single Gas Clip+,SO45678901,Pass,1.0,,,,1,,,,UserO",
                day + ",13:00:00,,,O2,Pass,,LOT4,2025/01,18.0,23.5,19.5,,,", ""));
            // autoReportPath points at this folder; the parse must copy both report files there
            // with the same text.
            string reports = Directory.CreateDirectory(Path.Combine(dir, "reports")).FullName;
            Settings.Default.autoReportPath = reports;
            window = new WindowDriver();
            window.Click("parseLogsButton");
            // The parse runs in the background with its button disabled; the wait allows up to 60
            // seconds for it to come back enabled.
            window.WaitFor(() => window.Find<Button>("parseLogsButton").Enabled, 60);

            Assert.Equal("Done.", window.Find<Control>("resultBar").Text);
            Assert.Contains("MA12345678", File.ReadAllText(Path.Combine(dir, "Report.html")));
            Assert.True(File.Exists(Path.Combine(dir, "calCert.bin")));
            var certs = window.Find<ComboBox>("calCertComboBox");
            // One certificate per calibrated clip, listed alphabetically. SH12345678 appears once,
            // from UserS, because its later bump test adds none.
            Assert.Equal(new object[] { "MGC MA12345678 " + day + " User1", "SGC-C SC34567890 " + day + " UserC", "SGC-H SH12345678 " + day + " UserS", "SGC-H SH23456789 " + day + " UserT", "SGC-O+ SO45678901 " + day + " UserO" }, certs.Items.Cast<object>());
            foreach (string report in new[] { "DALRERIX Report.txt", "Report.html" })
                Assert.Equal(File.ReadAllText(Path.Combine(dir, report)), File.ReadAllText(Path.Combine(reports, report)));
            // Print stays disabled until Prepared By holds text.
            Assert.False(window.Find<Button>("calCertPrint").Enabled);
            window.Find<TextBox>("calCertPreparedBy").Text = "Tester";
            Assert.True(window.Find<Button>("calCertPrint").Enabled);
        }
        [LabFact]
        public void AutoRunOnceGoesPastAFailingDockDownloadsParsesMailsAndUploads()
        {
            // the stick holds these two logs only
            if (Directory.Exists(Path.Combine(lab.Stick, "logs")))
            {
                Directory.Delete(Path.Combine(lab.Stick, "logs"), true);
            }
            string stickLog = Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(stickLog));
            File.WriteAllText(stickLog, DockLog("TSD1234567"));
            string sgcLog = Path.Combine(lab.Stick, "logs", "TS-SGC", "SH12345678.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(sgcLog));
            File.WriteAllText(sgcLog, "Serial Number,SH12345678\r\n");
            int port = FreePort();
            var mail = new List<string>();
            var settings = Settings.Default;
            // the first dock refuses at once: the cycle goes on to the next
            settings.autoPollDockList = "127.0.0.2\r\n" + LabFixture.DockAddress;
            settings.autoRunOnce = true;
            settings.autoEmailServer = "127.0.0.1";
            settings.autoEmailPort = port;
            settings.autoEmailTo = "safety@lab.test";
            settings.autoEmailFrom = "fenvivan@lab.test";
            settings.autoWebURL = "http://" + LabFixture.DockAddress + ":8080/";
            settings.autoWebUser = "fvuser";
            settings.autoWebPassword = "fvpass";
            // a log uploaded before is not counted
            File.WriteAllText(Path.Combine(dir, "TS11111111.csv"), DockLog("TS11111111"));
            var post = new WebLogPost(dir, settings.autoWebURL, "fvuser", "fvpass");
            post.UploadNextLog();
            post.Close();
            // The mail server lives only while the window works; finally kills it even when the
            // wait fails.
            using (var smtp = Smtp(port, mail))
            {
                try
                {
                    window = new WindowDriver();
                    window.Find<RadioButton>("rbOpModeEthernetDock").Checked = true;
                    window.Click("autoButton");
                    // With autoRunOnce a single cycle runs, and the auto button comes back within
                    // 180 seconds when it ends.
                    window.WaitFor(() => window.Find<Button>("autoButton").Enabled, 180);
                }
                finally
                {
                    smtp.Kill();
                }
            }

            Assert.Equal("Report sent to safety@lab.test\r\n2 logs uploaded", window.Find<Control>("resultBar").Text);
            Assert.True(File.Exists(Path.Combine(dir, "TSD1234567.csv")));
            Assert.True(File.Exists(Path.Combine(dir, "SH12345678.csv")));
            Assert.Contains("MGC MA12345678 " + day + " User1", window.Find<ComboBox>("calCertComboBox").Items.Cast<string>());
            string message = string.Join("\n", mail);
            Assert.Contains("Subject: FenviVan test Update", message);
            Assert.Contains("Report.html", message);
            // the mail has let go of the report: the next parse rewrites it
            File.WriteAllText(Path.Combine(dir, "Report.html"), "");
            // The log downloaded from the stick reaches the web server with the same text.
            Assert.Equal(DockLog("TSD1234567"), File.ReadAllText(Path.Combine(lab.Server, "TSD1234567.csv")));
        }

        [LabFact]
        public void AutoStartsOnStartupAndWaitsForThePollTimeOfATickedDayUntilCancelled()
        {
            // A poll time two hours ahead, ticked for today's weekday, puts the next update about
            // two hours away.
            DateTime next = DateTime.Now.AddHours(2);
            Settings.Default.startAutoOnStartup = true;
            window = new WindowDriver();
            window.Find<DateTimePicker>("dateTimePoll2").Value = next;
            // The box name ends with the day's first two letters, so a Monday picks cbPoll2Mo.
            window.Find<CheckBox>("cbPoll2" + next.DayOfWeek.ToString().Substring(0, 2)).Checked = true;
            // no docks to poll: after the start-up delay the parse, then the wait
            window.WaitFor(() => window.Find<Control>("resultBar").Text.Contains("next update in:"), 60);
            Assert.True(window.Find<RadioButton>("rbOpModeEthernetDock").Checked);
            // The pattern allows for seconds passing between setting the time and reading the bar:
            // anything from 01:50:00 to 02:00:00.
            Assert.Matches(@"^Auto mode, next update in: (01:5\d:\d\d|02:00:00)$", window.Find<Control>("resultBar").Text);
            Assert.False(window.Find<Button>("autoButton").Enabled);

            // Cancelling re-enables the auto button and the mode radio buttons and reports
            // Cancelled.
            window.Click("readCancelButton");
            Assert.True(window.Find<Button>("autoButton").Enabled);
            Assert.True(window.Find<RadioButton>("rbOpModeIR").Enabled);
            Assert.Equal("Cancelled.", window.Find<Control>("resultBar").Text);
        }
    }
}
