/*
 * Runs the parse job the way the form does, against a temporary folder that the constructor fills
 * with hand-made dock, multi-gas and single-gas logs. It then checks the text and HTML reports and
 * the calibration certificates that were collected. xUnit builds a new instance for each test, so
 * each test gets a fresh folder, and Dispose deletes it. RunWorker drives a BackgroundWorker and
 * pumps the message loop until it completes. Parse points an AutoParseWorker at the folder and a
 * new certificate list, with every alert kind turned on.
 */
using System;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// The parse job as the form runs it: AutoParseWorker.DoWork on a BackgroundWorker over a
    /// folder of hand-made logs, then the calibration certificates it collected.
    /// </summary>
    public class ParseLogsTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix keeps parallel or leftover runs from sharing a folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "fvparse" + Guid.NewGuid().ToString("N"));

        public ParseLogsTests()
        {
            Directory.CreateDirectory(dir);
            // All dates are relative to now, so the day cutoffs in Parse sort them the same way
            // whenever the tests run.
            DateTime now = DateTime.Now;
            string day = now.AddDays(-3).ToString("yyyy/MM/dd");
            // A dock log with a calibration set for MA12345678 (H2S and CO detector lines),
            // followed by a bump set that covers both clips.
            File.WriteAllText(Path.Combine(dir, "TS12345678.csv"), string.Join("\r\n",
                "h1", "h2", "h3", "h4",
                day + ",11:00:00,Calibration,ClipDock,TS12345678,x,1.4.0,x,SiteA",
                day + ",11:00:00,1,Multi Gas Clip,MA12345678,Pass,2.0,,,,2,User1,,TWA8,8h,15m",
                day + ",11:00:00,,,H2S,Pass,,LOT1,2025/01,25,Enabled,10,15,15,10",
                day + ",11:00:00,,,CO,Pass,,LOT1,2025/01,100,Enabled,35,200,200,35",
                "",
                // the file ends with the last detector line of a short bump set
                day + ",10:00:00,Bump Test,ClipDock,TS12345678,x,1.4.0,x,SiteA",
                day + ",10:00:00,1,Multi Gas Clip,MA12345678,Fail,2.0,,,,0,User1,,TWA8,8h,15m",
                day + ",10:00:00,2,Single Gas Clip,SH12345678,Pass,1.0,,,,0,,,,UserS",
                ""));
            // Two alarm events for the multi-gas clip, one an hour old and one five days old. The
            // tests expect the 125-second event to show as 2:05 and the old STEL event not to
            // appear.
            File.WriteAllText(Path.Combine(dir, "MA12345678.xlsx"), string.Join("\r\n",
                "MGC log", "Event log", now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), "125-second duration event",
                "H2S: LOW Alarm, peak reading = 12ppm", "CO: MULTI Alarm, peak reading = 300ppm", "",
                now.AddDays(-5).ToString("yyyy-MM-dd HH:mm:ss"), "999-second duration event",
                "H2S: STEL Alarm, peak reading = 40ppm", "", "", ""));
            // The single-gas clip's high alarm lasts 0:01:05, which the report shows as "H2S High
            // (1:05)".
            File.WriteAllText(Path.Combine(dir, "SH12345678.csv"), string.Join("\r\n",
                "Serial Number,SH12345678",
                now.AddHours(-2).ToString("yyyy-MM-dd,HH:mm:ss") + ",No,0:01:05,20,High Alarm", ""));
        }

        public void Dispose()
        {
            // The recursive delete also removes the reports and calCert.bin that the tests write
            // into the folder.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Returns the worker's Result, or rethrows its Error so the test fails with the worker's
        /// own exception. It fails the assertion if nothing completes within 60 seconds.
        /// </summary>
        internal static object RunWorker(DoWorkEventHandler doWork, object argument)
        {
            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += doWork;
            RunWorkerCompletedEventArgs done = null;
            bw.RunWorkerCompleted += (s, e) => done = e;
            bw.RunWorkerAsync(argument);
            var until = DateTime.Now.AddSeconds(60);
            // DoEvents pumps this thread's message loop, so a completion delivered through it can
            // still run while the loop polls done.
            while (done == null && DateTime.Now < until)
                System.Windows.Forms.Application.DoEvents();
            Assert.NotNull(done);
            if (done.Error != null)
                throw done.Error;
            return done.Result;
        }

        CalCertList Parse()
        {
            var list = new CalCertList();
            // Alert limits: a bump is outdated after 1 day and a calibration after 30.
            var worker = new AutoParseWorker("yyyy-MM-dd HH:mm:ss")
            {
                logPath = dir,
                CalCertList = list,
                alertLimits = new AlertLimits { notBumpInDays = 1, notCalInDays = 30, lastBumpFail = true, lastCalFail = true, Low = true, High = true, TWA = true, STEL = true }
            };
            // The worker returns "Done." once the whole parse has finished.
            Assert.Equal("Done.", RunWorker(worker.DoWork, null));
            return list;
        }

        [Fact]
        public void ParseWritesReportWithAlertsThenListsThemAsPreviouslyReported()
        {
            // There is no report in the folder yet, so every alert found counts as new.
            Parse();
            string report = File.ReadAllText(Path.Combine(dir, "DALRERIX Report.txt"));
            Assert.StartsWith("Previous report was not found\r\nNew alerts:\r\n", report);
            Assert.Contains("MGC,MA12345678,User1, Bump Outdated (>365days), Last Bump Failed, CO TWA (2:05), CO High (2:05), H2S Low (2:05)\r\n", report);
            Assert.Contains("SGC-H,SH12345678,UserS, Bump Outdated (>", report);
            Assert.Contains("days), No Cal Record, H2S High (1:05)\r\n", report);
            Assert.DoesNotContain("STEL", report);
            string html = File.ReadAllText(Path.Combine(dir, "Report.html"));
            Assert.Contains("sortable", html);
            Assert.Contains("MA12345678", html);

            // The second run reads the report from the first, so the same alerts move to the
            // previously reported section.
            Parse();
            report = File.ReadAllText(Path.Combine(dir, "DALRERIX Report.txt"));
            Assert.StartsWith("No new alerts.\r\n\r\nPreviously reported still active alerts:\r\n", report);
            Assert.Contains("MGC,MA12345678,User1, Bump Outdated", report);
            Assert.Contains("SGC-H,SH12345678,UserS,", report);
        }

        [Fact]
        public void CalCertsFromTheParseSurviveSaveRestoreAndPrintAsHtml()
        {
            var list = Parse();
            // Round trip through a file in the test folder.
            Assert.True(list.save(Path.Combine(dir, "calCert.bin")));
            var restored = new CalCertList();
            restored.restore(Path.Combine(dir, "calCert.bin"));

            var cert = Assert.Single(restored.calCertList);
            // The selection string built from the certificate must find it again, at index 0.
            Assert.Equal(0, restored.IndexOfCalCertSelString(cert.BuildCalCertSelString()));
            // a restored certificate still compares dates when an epoch is missing
            restored.UpdateOrAddIfNew(new CalCert("yyyy-MM-dd HH:mm:ss") { detSn = "MA12345678", detCalDate = "2000/01/01" });
            // The 2000/01/01 entry is older than the parsed date, so there is still one
            // certificate, dated three days back.
            Assert.Equal(DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd"), Assert.Single(restored.calCertList).detCalDate);
            // The name passed in must appear in the HTML.
            string html = cert.buildHtmlCalCert("Tester");
            foreach (var text in new[] { "MGC", "MA12345678", DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd"), "LOT1", "H2S", "CO", "Tester" })
                Assert.Contains(text, html);
        }
    }
}
