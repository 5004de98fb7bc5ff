/*
 * Drives EthWorker's dock jobs against the dock address and stick folder from LabFixture, then
 * checks the stick's files and the request log the fixture keeps. Each test gets its own download
 * folder. Run wraps the worker in a BackgroundWorker and blocks until completion; its auto flag
 * turns on new-only downloads and failure tolerance together. OnStick maps a dock path onto the
 * stick folder, so a test can seed files and compare them after a job. Listing and Download build
 * the listing and download jobs the tests chain, and the last test uploads logs with WebLogPost
 * and through the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// The Ethernet dock jobs against the stand-in dock and log server in the lab network.
    /// </summary>
    [Collection("Lab")]
    public class EthWorkerTests
    {
        private readonly LabFixture lab;
        private readonly string dest;

        public EthWorkerTests(LabFixture lab)
        {
            this.lab = lab;
            // A new Guid per instance; xUnit builds a new instance for each test, so every test
            // downloads into an empty folder.
            dest = Path.Combine(lab.Root, "dest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dest);
        }

        private string OnStick(string dockPath, string text = null)
        {
            // Drops the first three characters, the "a:/" prefix, so "a:/logs/X.csv" becomes
            // logs/X.csv under the stick; callers must pass paths in that form.
            string path = Path.Combine(lab.Stick, dockPath.Substring(3));
            // With text null nothing is written and only the mapped path comes back, which the
            // tests use to read files after a job.
            if (text != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, text);
                File.SetLastWriteTime(path, new DateTime(2024, 1, 2, 3, 4, 5));
            }
            return path;
        }

        /// <summary>
        /// Runs the jobs on a BackgroundWorker with the settings the form gives EthWorker; auto
        /// is the form's auto mode (download new only, ignore failures).
        /// </summary>
        private RunWorkerCompletedEventArgs Run(EthWorker worker, bool auto, params DockWorkerArgs[] cmds)
        {
            var bg = new BackgroundWorker { WorkerReportsProgress = true };
            RunWorkerCompletedEventArgs done = null;
            var ended = new ManualResetEvent(false);
            // DockIP is filled in only when the caller left it null, so a test can point a worker
            // at another address first.
            worker.DockIP = worker.DockIP ?? IPAddress.Parse(LabFixture.DockAddress);
            worker.logInventoryPath = dest;
            // The flags are set inside DoWork, on the worker thread, just before EthWorker.DoWork
            // runs; ignoreFailure copies downloadNewOnly, so auto mode also tolerates failures,
            // which NotFoundPaths relies on.
            bg.DoWork += (s, e) =>
            {
                worker.downloadNewOnly = auto;
                worker.ignoreFailure = worker.downloadNewOnly;
                worker.dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                worker.DoWork(s, e);
            };
            bg.RunWorkerCompleted += (s, e) =>
            {
                done = e;
                ended.Set();
            };
            bg.RunWorkerAsync(cmds.ToList());
            // A two-minute limit: a job that hangs fails the test here instead of blocking the
            // run.
            Assert.True(ended.WaitOne(120000));
            return done;
        }

        private List<string> Listing(bool auto, string dockPath = "a:/logs/")
        {
            var listing = new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, null, dockPath);
            Assert.Null(Run(new EthWorker(), auto, listing).Error);
            // Names come back sorted, so callers can compare them without depending on the order
            // the dock lists them.
            return listing.FileNameWithIds.Select(f => f.fileName).OrderBy(f => f).ToList();
        }

        private DockWorkerArgs Download(IEnumerable<string> dockFiles)
        {
            var download = new DockWorkerArgs(DockWorkerArgs.WorkerType.DownloadFiles);
            foreach (string file in dockFiles)
            {
                // FileNameWithIds and LocalFileNames are filled in step: entry i of one downloads
                // to entry i of the other, named after the dock file inside dest.
                download.FileNameWithIds.Add(new FileWithUserId(file, null, null));
                download.LocalFileNames.Add(Path.Combine(dest, Path.GetFileName(file)));
            }
            return download;
        }

        [LabFact]
        public void DownloadCopiesLogsAndNewOnlySkipsSeenMgcLogs()
        {
            OnStick("a:/logs/ClipDock/TS87654321.csv", "dock log 2");
            OnStick("a:/logs/MGC/P222222222.bin", new string('p', 5000));
            // Other tests also seed the stick, so only the two files seeded here are kept, and
            // both must be listed.
            var files = Listing(true).Where(f => f.Contains("TS87654321") || f.Contains("P222222222")).ToList();
            Assert.Equal(2, files.Count);
            Assert.Null(Run(new EthWorker(), true, Download(files)).Error);
            foreach (string file in files)
                Assert.Equal(File.ReadAllBytes(OnStick(file)), File.ReadAllBytes(Path.Combine(dest, Path.GetFileName(file))));

            // In new-only mode the MGC log just downloaded drops out of the next listing while the
            // ClipDock log stays; a full listing still shows it.
            var again = Listing(true);
            Assert.Contains("a:/logs/ClipDock/TS87654321.csv", again);
            Assert.DoesNotContain("a:/logs/MGC/P222222222.bin", again);
            Assert.Contains("a:/logs/MGC/P222222222.bin", Listing(false));
        }

        [LabFact]
        public void DeleteRemovesAFileAndAFoldersFiles()
        {
            OnStick("a:/logs/Old/one.csv", "1");
            OnStick("a:/logs/Old/two.csv", "2");
            OnStick("a:/logs/Single/D333333333.bin", "3");
            // One job deletes a single file, the other a folder's files through the *.* wildcard,
            // both in one worker call.
            var result = Run(new EthWorker(), false,
                new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles, null, "a:/logs/Single/D333333333.bin"),
                new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles, null, "a:/logs/Old/*.*"));
            Assert.Null(result.Error);
            Assert.Empty(Directory.GetFiles(OnStick("a:/logs/Old/")));
            Assert.Empty(Directory.GetFiles(OnStick("a:/logs/Single/")));
        }

        [LabFact]
        public void WriteConfigSetsTimeAndReboots()
        {
            string local = Path.Combine(dest, "dock.cfg");
            File.WriteAllText(local, "alarmLow=20\r\nalarmHigh=50\r\n");
            // StartDockBackground adds SetTime to every write.
            var result = Run(new EthWorker(), false,
                new DockWorkerArgs(DockWorkerArgs.WorkerType.WriteFiles, null, "a:/config/dock.cfg", local),
                new DockWorkerArgs(DockWorkerArgs.WorkerType.SetTime));
            Assert.Null(result.Error);
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(OnStick("a:/config/dock.cfg")));
            // Each logged request reads as method, path and status. The set-time request must
            // follow the config PUT, and the last /www/ request must be the reboot.
            var requests = lab.Log();
            int put = requests.LastIndexOf("PUT /config/dock.cfg 200");
            Assert.True(put >= 0);
            Assert.Contains(requests.Skip(put), r => r.StartsWith("GET /www/time.htm?epoch="));
            Assert.Equal("GET /www/reboot.txt 200", requests.Last(r => r.StartsWith("GET /www/")));
            string home = new WebClient().DownloadString("http://" + LabFixture.DockAddress + "/");
            // Takes the 19 characters after "Time:", the length of a "yyyy-MM-dd HH:mm:ss" stamp,
            // and requires the dock clock to be within a minute of the host's.
            DateTime dockTime = DateTime.Parse(home.Substring(home.IndexOf("Time:") + 5, 19));
            Assert.True(Math.Abs((dockTime - DateTime.Now).TotalSeconds) < 60);
        }

        [LabFact]
        public void NoDockOrNoStickCannotConnect()
        {
            // An address where no dock answers, so the connect fails.
            var noDock = new EthWorker { DockIP = IPAddress.Parse("10.77.0.1") };
            var result = Run(noDock, false, new DockWorkerArgs(DockWorkerArgs.WorkerType.DockInfo));
            Assert.StartsWith("Cannot Connect.", result.Error.Message);
            // The form keeps one worker: after a failure it runs the next jobs, not the old ones.
            noDock.DockIP = IPAddress.Parse(LabFixture.DockAddress);
            // The same worker, now pointed at the dock, must succeed on its new job.
            Assert.Null(Run(noDock, false, new DockWorkerArgs(DockWorkerArgs.WorkerType.DockInfo)).Error);

            string pulled = lab.Stick + "-pulled";
            // Moving the stick folder away makes the dock's home page answer 404; it is moved back
            // in finally.
            Directory.Move(lab.Stick, pulled);
            try
            {
                result = Run(new EthWorker(), true, new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, null, "a:/logs/"));
                Assert.StartsWith("Cannot Connect.", result.Error.Message);
                // A 404 home page ends the retries at once.
                Assert.Single(lab.Log(), r => r == "GET / 404");
            }
            finally
            {
                Directory.Move(pulled, lab.Stick);
            }
        }

        [LabFact]
        public void CorruptListingDropsTheFolder()
        {
            // The name with a space makes the listing of this folder fail, and the listing after
            // it comes back empty.
            OnStick("a:/bad/M444444444.bin", "good");
            OnStick("a:/bad/bad name.bin", "bad");
            Assert.Contains("Corrupted USB disk", Run(new EthWorker(), false,
                new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, null, "a:/bad/")).Error.Message);
            Assert.Empty(Listing(true, "a:/bad/"));
        }

        [LabFact]
        public void NotFoundPaths()
        {
            Assert.Empty(Listing(false, "a:/nothing/"));
            var config = Download(new[] { "a:/config/absent.cfg" });
            Assert.Null(Run(new EthWorker(), false, config).Error);
            // A missing config downloads as a file holding only a line break. A missing log, or a
            // missing delete target, is an error unless the auto flag's failure tolerance is on.
            Assert.Equal("\r\n", File.ReadAllText(config.LocalFileNames[0]));

            var log = Download(new[] { "a:/logs/TS00000000.csv" });
            Assert.Equal("File not found over network", Run(new EthWorker(), false, log).Error.Message);
            Assert.Null(Run(new EthWorker(), true, log).Error);
            var delete = new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles, null, "a:/logs/TS00000000.csv");
            Assert.Equal("Could not find file to delete", Run(new EthWorker(), false, delete).Error.Message);
            Assert.Null(Run(new EthWorker(), true, delete).Error);
        }

        private List<string> Upload(string password)
        {
            var post = new WebLogPost(dest, "http://" + LabFixture.DockAddress + ":8080/", "fvuser", password);
            var status = new List<string>();
            // numLogs sets the loop count; each call uploads the next log, and its name and status
            // are collected as "name status".
            for (int i = 0; i < post.numLogs; i++)
            {
                post.UploadNextLog();
                status.Add(post.UploadFileName() + " " + post.UploadStatus());
            }
            post.Close();
            return status;
        }

        [LabFact]
        public void WebUploadSendsNewLogsOnly()
        {
            // Only three of these five names are uploaded, as the expected list shows; TS1.csv and
            // X123456789.csv are left out.
            foreach (string name in new[] { "TS12345678.csv", "M123456789.xlsx", "S123456789.csv", "TS1.csv", "X123456789.csv" })
                File.WriteAllText(Path.Combine(dest, name), "log\r\n\r\n" + name);
            // a log its writer still holds open is sent as well
            using (new FileStream(Path.Combine(dest, "TS12345678.csv"), FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                Assert.Equal(new[] { "TS12345678.csv uploaded OK", "M123456789.xlsx uploaded OK", "S123456789.csv uploaded OK" }, Upload("fvpass"));
            Assert.Equal(File.ReadAllBytes(Path.Combine(dest, "M123456789.xlsx")), File.ReadAllBytes(Path.Combine(lab.Server, "M123456789.xlsx")));
            // A second pass skips every log already sent.
            Assert.All(Upload("fvpass"), s => Assert.EndsWith("previously uploaded, skipped", s));

            // Appending makes S123456789.csv due again; with a wrong password its upload, third in
            // the list, fails.
            File.AppendAllText(Path.Combine(dest, "S123456789.csv"), "more");
            Assert.Equal("S123456789.csv ERROR, upload failed", Upload("wrong")[2]);

            // Test Connection in the window steps past the logs uploaded before.
            Properties.Settings.Default.LogDest = dest;
            using (var window = new WindowDriver())
            {
                window.Find<TabControl>("reportTab").SelectedTab = window.Find<TabPage>("tabAuto");
                window.Find<TabControl>("tabControl1").SelectedTab = window.Find<TabPage>("tabPage4");
                Func<string, string, string> test = (url, password) =>
                {
                    window.Find<TextBox>("webURL").Text = url;
                    window.Find<TextBox>("webUser").Text = "fvuser";
                    window.Find<TextBox>("webPassword").Text = password;
                    window.Click("buttonTestConnection");
                    return window.Find<Control>("resultBar").Text;
                };
                string server = "http://" + LabFixture.DockAddress + ":8080/";
                // The result bar shows the URL, a line break, then the upload result. An empty URL
                // fails like the wrong password does, and once the changed log is sent none is
                // left.
                Assert.Equal("\r\nS123456789.csv ERROR, upload failed", test("", "fvpass"));
                Assert.Equal(server + "\r\nS123456789.csv ERROR, upload failed", test(server, "wrong"));
                Assert.Equal(server + "\r\nS123456789.csv uploaded OK", test(server, "fvpass"));
                Assert.Equal(server + "\r\n ERROR, no logs left to upload", test(server, "fvpass"));
            }
            // Reset returns the process-wide settings to their defaults for later tests.
            Properties.Settings.Default.Reset();
        }
    }
}
