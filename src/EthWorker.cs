/*
 * Drives a networked dock over HTTP from a BackgroundWorker thread. DoWork first reads the dock's
 * root page for revision and serial text, then runs each queued DockWorkerArgs job in order:
 * uploads with PUT, deletes with DELETE, downloads with GET, setting the clock, or walking
 * directory index pages into a file list. Requests run inside retry loops with growing sleeps and
 * timeouts that update the shared netRetries and netFailures counters. Most failures throw
 * IOException unless ignoreFailure is set. Progress reaches the worker through ReportProgress with
 * the shared Status text, and cancellation is polled through CancelIsRequested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace FenviVan
{
    public class EthWorker
    {
        /// <summary>
        /// Set while DoWork runs and cleared in its finally block. A DoWork call that finds it
        /// already set keeps the earlier worker, arguments and job list instead of taking the new
        /// ones.
        /// </summary>
        public bool Active { get; private set; }
        private BackgroundWorker _worker;
        /// <summary>
        /// Kept so CancelIsRequested can set Cancel on the same arguments object, and so
        /// DownloadFiles and WriteFiles can test it between files.
        /// </summary>
        private DoWorkEventArgs _workerArgs;
        /// <summary>
        /// Text sent with every ReportProgress call. Action methods overwrite it per file, so
        /// progress reports from deep in the transfer code carry the current file's label.
        /// </summary>
        private string Status;
        private int progress;
        /// <summary>
        /// Base step for linear back-off: retry loops sleep this times the attempt number, so 20,
        /// 40, 60 ms and so on before successive attempts.
        /// </summary>
        private int firstRequestDelay = 20; // milliseconds
        /// <summary>
        /// Base timeout. The first attempt of the root-page and delete loops uses it, and their
        /// later attempts double it to 4000 ms. EthFileWrite starts from the doubled value.
        /// </summary>
        private int firstTO = 2000; // milliseconds
        /// <summary>
        /// Counters for one DoWork run. A retry is counted for each failed attempt that still has
        /// attempts left, and a failure for each request whose attempts all ran out. DoWork prints
        /// both at the end when either is nonzero.
        /// </summary>
        private int netRetries;
        private int netFailures;

        public List<DockWorkerArgs> DockArgs { get; private set; }
        public DockWorkerArgs CurrentDockArg { get; private set; }
        /// <summary>
        /// Byte counts behind FileProgress. TotalFileSize is the sum for the current job,
        /// TotalFileSizeFinished grows as each file completes, and CurrentFileSize is the file in
        /// flight, set by EthFileReceive on download or by WriteFiles on upload.
        /// </summary>
        private uint TotalFileSize { get; set; }
        private uint CurrentFileSize { get; set; }
        private uint TotalFileSizeFinished { get; set; }
        public string DockFWRev { get; set; }
        public string DockSN { get; set; }
        /// <summary>
        /// Set by GetDockSNAndRev when the root page exists and is not a 404 page. DoWork runs no
        /// jobs without it.
        /// </summary>
        public bool DockHasFlash { get; set; }
        public IPAddress DockIP { get; set; }
        public string logInventoryPath { get; set; }

        public bool consoleMessages { get; set; }

        /// <summary>
        /// When false, GetFileListingSearch keeps every serial-numbered file whatever the log
        /// inventory says.
        /// </summary>
        public bool downloadNewOnly { get; set; } //Download Only new know MGC Logs
        public string dateTimeFormat { get; set; }

        /// <summary>
        /// When set, most thrown IOExceptions become false, empty or null results so a batch can
        /// continue. It also suppresses the no-flash and corrupted-listing exceptions.
        /// </summary>
        public bool ignoreFailure { get; set; }

        /// <summary>
        /// Set by IndexToNameList on a listing that fails its sanity checks. Once it is set, DoWork
        /// skips every remaining job in the list.
        /// </summary>
        private bool detectedCorruptedUSB;
        /// <summary>
        /// Set by WriteFiles after a successful upload, so DoWork asks the dock to reboot once,
        /// after all jobs.
        /// </summary>
        private bool rebootRequired;

        // Ethernet File Write Callback and NOTIFY_DATA Parameters
        private bool ethFileWriteInProgress;
        /// <summary>
        /// Shared between EthFileWrite's polling loop and the WebClient callbacks. The loop waits
        /// while ethFileWriteInProgress is true, and the callbacks fill in success, bytes sent and
        /// percent.
        /// </summary>
        private bool ethFileWriteSuccess;
        private Int64 ethFileWriteSend;
        private int ethFileWritePercent;

        public EthWorker()
        {
            downloadNewOnly = false;
            ignoreFailure = false;
            Active = false;
            consoleMessages = false;
            // ServicePointManager.DefaultConnectionLimit is process-wide, so this raises the
            // per-host connection cap for every HTTP client in the process.
            System.Net.ServicePointManager.DefaultConnectionLimit = 32;
        }

        /// <summary>
        /// Handler for BackgroundWorker.DoWork; e.Argument may be one DockWorkerArgs or a List of
        /// them. The dock must answer its root page before anything runs; otherwise an
        /// ApplicationException carries the IP back as the worker's error. Jobs then run in order,
        /// a DockInfo job ends the list, and a reboot is requested if any job wrote files.
        /// </summary>
        public void DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // Reset per run so the network summary printed at the end covers this run only.
            netRetries = 0;
            netFailures = 0;
            rebootRequired = false;
            detectedCorruptedUSB = false;

            // Resource strings are looked up by the current UI culture, so this has to run on the
            // worker thread before any Status text is read.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(FenviVan.Properties.Settings.Default.Language);
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Calculating_Download_Size___;

            // _worker and _workerArgs must be set here before any ReportProgress or
            // CancelIsRequested call below.
            if (!Active)
            {
                Active = true;
                _workerArgs = e;
                if (e.Argument is DockWorkerArgs)
                {
                    DockArgs = new List<DockWorkerArgs> { e.Argument as DockWorkerArgs };
                }
                else
                {
                    // An argument of any other type leaves DockArgs null, which leads to the
                    // no-memory-stick branch below.
                    DockArgs = e.Argument as List<DockWorkerArgs>;
                }
                _worker = sender as BackgroundWorker;
            }
            try
            {
                progress = 0;
                _worker.ReportProgress(progress, Status);

                // Also fills DockFWRev, DockSN and DockHasFlash, which the branch below depends
                // on.
                if (!GetDockSNAndRev())
                {
                    string ipStr = DockIP.ToString();
                    Console.WriteLine("ERROR: Cannot Connect. (is USB installed?) Dock IP:" + ipStr);
                    e.Result = "Cannot Connect. \r\n (is USB installed?) Dock IP:" + ipStr;
                    throw new System.ApplicationException("Cannot Connect. \r\n (is USB installed?) Dock IP:" + ipStr);
                }
                if ((DockArgs != null) && DockHasFlash)
                {
                    for (int i = 0; i < DockArgs.Count; i++)
                    {
                        CurrentDockArg = DockArgs[i];
                        e.Result = FenviVan.Properties.Resources.IrWorker_DoWork_Done_;

                        // Once IndexToNameList has flagged a corrupted listing, later jobs are
                        // skipped rather than run against the same disk.
                        if (!detectedCorruptedUSB)
                        {
                            DoCurrentWork(e);
                        }
                        // DoCurrentWork has no case for DockInfo. Such a job only needs the
                        // root-page data read above, and it stops the loop.
                        if (CurrentDockArg.WorkType == DockWorkerArgs.WorkerType.DockInfo)
                            break;
                    }
                }
                else
                {
                    // With ignoreFailure set, the run ends normally with the done result even
                    // though no jobs ran.
                    if (!ignoreFailure)
                    { 
                    e.Result = FenviVan.Properties.Resources.IrWorker_DoWork_No_Memory_stick_;
                    throw new System.ApplicationException(FenviVan.Properties.Resources.IrWorker_DoWork_No_Memory_stick_);
                }
                }

                // The reboot happens once, after all jobs, so several uploads in one run share a
                // single restart.
                if (rebootRequired)
                    RebootDock();

                if ((netRetries > 0) || (netFailures > 0))
                {
                    Console.Write((netFailures > 0 ? "ERROR:" : "WARNING:") + "Network communication issues ");
                    Console.Write(netRetries > 0 ? " Retries:" + netRetries.ToString() : "");
                    Console.WriteLine(netFailures > 0 ? " Failures:" + netFailures.ToString() : "");
                }

                e.Result = FenviVan.Properties.Resources.IrWorker_DoWork_Done_;
                Status = FenviVan.Properties.Resources.IrWorker_DoWork_Done_;
                progress = 100;
                _worker.ReportProgress(progress, Status);
            }
            finally
            {
                Active = false;
            }
        }

        /// <summary>
        /// Dispatches on the job's WorkType. FirmwareUpgrade and WriteFiles both end in WriteFiles
        /// and differ only in status text.
        /// </summary>
        private void DoCurrentWork(DoWorkEventArgs e)
        {
            switch (CurrentDockArg.WorkType)
            {
                case DockWorkerArgs.WorkerType.FirmwareUpgrade:
                    UpgradeFirmware(e);
                    break;
                case DockWorkerArgs.WorkerType.SetTime:
                    SetTime();
                    break;
                case DockWorkerArgs.WorkerType.DeleteFiles:
                    DeleteFiles();
                    break;
                case DockWorkerArgs.WorkerType.DownloadFiles:
                    DownloadFiles();
                    break;
                case DockWorkerArgs.WorkerType.WriteFiles:
                    WriteFiles(FenviVan.Properties.Resources.IrWorker_DoCurrentWork_Writing_Files___);
                    break;
                case DockWorkerArgs.WorkerType.FileListing:
                    GetFileListing();
                    break;
                case DockWorkerArgs.WorkerType.SetSerial:
                    break;
            }
        }

        /// <summary>
        /// Fetches the dock's root page up to three times and scrapes revision and serial text from
        /// it. A 404, either as page text or as an exception, ends the loop at once with
        /// DockHasFlash false. Success needs the serial text: a page with a revision but no serial
        /// counts as a failed attempt. Any other exception is swallowed and the request is retried.
        /// </summary>
        private bool GetDockSNAndRev()
        {
            bool success = false;
            DockFWRev = "";
            DockSN = "";
            DockHasFlash = false;
            var retries = 3; // if a 404 (no memory) we stop.

            int _try = retries;

            while ((_try > 0) && !success && !CancelIsRequested())
            {
                // The sleep grows with the attempts already made: 20, 40 and 60 ms before attempts
                // one to three.
                Thread.Sleep(firstRequestDelay + (firstRequestDelay * (retries - _try)));
                _try--;
                try
                {
                    // _try has just been decremented, so only the first attempt (_try == 2) gets
                    // the 2000 ms timeout; the later ones get 4000 ms.
                    var wc = new TimeoutWebClient((_try == retries - 1) ? firstTO : 2 * firstTO);
                    try
                    {
                        string homeStr = wc.DownloadString("http://" + DockIP.ToString() + "/");
                        // Replies of 100 characters or fewer are treated as no answer and retried.
                        if (homeStr.Length > 100)
                        {
                            if (!homeStr.Contains("404 Not Found"))
                            {
                                DockHasFlash = true;
                                // The +6 skips the six characters of the marker, so the revision
                                // runs from just after ", Rev:" to the next comma-space.
                                int fR = homeStr.IndexOf(", Rev:") + 6;
                                int lR = homeStr.IndexOf(", ", fR);
                                if ((fR > 0) && (lR > 0))
                                {
                                    DockFWRev = homeStr.Substring(fR, lR - fR);
                                }

                                // The +9 is the length of the serial marker; a page holding "</b>
                                // S/N:1234, " yields DockSN "1234".
                                int fS = homeStr.IndexOf("</b> S/N:") + 9;
                                int lS = homeStr.IndexOf(", ", fS);
                                if ((fS > 0) && (lS > 0))
                                {
                                    DockSN = homeStr.Substring(fS, lS - fS);
                                    success = true;
                                }
                            }
                            else
                            {
                                // Zeroing _try ends the loop with DockHasFlash still false, which
                                // DoWork turns into the no-memory-stick result.
                                _try = 0;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("(404) Not Found."))
                        {
                            _try = 0;
                        }
                    }
                    wc.Dispose();
                }
                catch
                { }
            }
            return success;
        }

        /// <summary>
        /// A firmware upgrade is an ordinary upload of the job's local files to their dock paths
        /// under a different status text.
        /// </summary>
        private void UpgradeFirmware(DoWorkEventArgs e)
        {
            WriteFiles(FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Upgrading_Firmware___);
        }

        /// <summary>
        /// A GET of this path asks the dock to reboot. The reply is only inspected to choose the
        /// console message, and nothing is returned to the caller.
        /// </summary>
        private void RebootDock()
        {
            bool netFailure;
            var reply = EthGetFileContent("a:/www/reboot.txt", out netFailure, true);
            if (consoleMessages && reply != null)
            {
                string replyString = System.Text.Encoding.Default.GetString(reply);

                if (replyString.Contains("Rebooting"))
                    Console.WriteLine("            >> REBOOT: Dock is rebooting");
                else
                    Console.WriteLine("WARINING:   >> REBOOT: Reboot of Dock failed: " + replyString);
            }
        }

        /// <summary>
        /// Sends the current time as whole seconds since 1970 in a query string on a GET. It
        /// reports success only when the reply contains "Dock Time is set". For example, 1000000000
        /// seconds after the anchor produces the path a:/www/time.htm?epoch=1000000000.
        /// </summary>
        private bool SetTime()
        {
            var success = false;
            if (consoleMessages)
                Console.WriteLine("            >> Setting Time");

            Int64 retval = 0;
            var st = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // the next line pressumes that .net and web servers only about second granularity of time and that
            // there are no leapseconds in unix epoch (in a way, its somewhat true as the anchor)
            retval = Convert.ToInt64((DateTime.Now - st).TotalSeconds);

            string parameters = "epoch=" + retval.ToString();
            bool netFailure;
            var reply = EthGetFileContent("a:/www/time.htm?" + parameters, out netFailure, true);
            if (reply != null)
            {
                if (System.Text.Encoding.Default.GetString(reply).Contains("Dock Time is set"))
                    success = true;
            }
            return success;
        }

        private void SetSerial(string serial)
        {
            if ((serial == null) || (serial.Length==0))
                return;
        }
        #region Ethernet File methods
        /// <summary>
        /// Deletes each named dock file. A name without '*' is deleted directly. For a name ending
        /// in "*.*", the directory's index page is fetched and each entry parsed from it is
        /// deleted. Other wildcard forms are not deleted and are printed as errors. With
        /// ignoreFailure clear, the first failing delete throws out of the whole job.
        /// </summary>
        private void DeleteFiles()
        {
            foreach (FileWithUserId fileNameUserId in CurrentDockArg.FileNameWithIds)
            {
                string fileName = IrDockUsesOldName() ? fileNameUserId.fileName.Replace("ClipDock", "ts-sgc") : fileNameUserId.fileName;

                bool success = false;
                bool wildCardFailure = false;
                if (!fileName.Contains("*"))
                {
                    success = EthFileDelete(fileName);
                }
                else if (fileName.EndsWith("*.*"))
                {
                    string noWildCardStr = fileName.Substring(0, fileName.Length - 3);
                    bool netFailure;
                    // dirIndex is null only when every read attempt came back short and
                    // ignoreFailure kept that from throwing. That case counts as nothing to
                    // delete.
                    var dirIndex = EthGetFileContent(noWildCardStr, out netFailure, false);
                    if (dirIndex != null)
                    {
                        foreach (string dirFileName in IndexToPathList(Encoding.ASCII.GetChars(dirIndex)))
                        {
                            // A failed entry is remembered but does not stop the loop, so the
                            // other entries are still deleted.
                            wildCardFailure = EthFileDelete(dirFileName) ? wildCardFailure : true;
                        }
                        success = !wildCardFailure;
                    }
                    else
                        success = true;
                }
                if (!success)
                    Console.WriteLine("Error deleting:" + fileName);
            }
        }
        private bool EthFileDelete(string dockFile)
        {
            bool success = false;
            bool not404 = false;
            var retries = 5; // if a 404 (no memory) we stop.

            int _try = retries;
            string uriStr = "http://" + DockIP.ToString() + "/" + dockFile.Substring(3);
            var sw = new Stopwatch();
            sw.Start();

            if (consoleMessages)
            {
                Console.Write("            >> DELETE file: " + uriStr + " ");
            }

            while ((_try > 0) && !success && !CancelIsRequested())
            {
                Thread.Sleep(firstRequestDelay + (firstRequestDelay * (retries - _try)));
                _try--;
                try
                {
                    var wc = new TimeoutWebClient((_try == retries - 1) ? firstTO : 2 * firstTO);
                    try
                    {
                        string reply = wc.UploadString(uriStr, "DELETE", "");
                        if (reply.Contains("200"))
                        {
                            if (consoleMessages)
                            { Console.Write("| 200 received"); }
                            success = true;
                        }
                        else if (consoleMessages)
                        {
                            Console.WriteLine("| 200 not received" + (reply != null ? reply : ""));
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("(404) Not Found."))
                        {
                            success = true;
                            not404 = true;
                        }
                        if (consoleMessages)
                        {
                            Console.WriteLine("|*exception: " + e.Message);
                        }
                    }
                    wc.Dispose();
                }
                catch (Exception e)
                {
                    if (consoleMessages)
                    {
                        Console.WriteLine("|^exception: " + e.Message);
                    }
                }
                // A retry is counted only when another attempt will follow.
                if (!success && (_try > 0))
                {
                    if (consoleMessages)
                        Console.Write("| retry T(ms):" + sw.ElapsedMilliseconds);
                    netRetries += 1;
                }
            }
            if (consoleMessages)
            {
                Console.WriteLine("<< T(ms):" + sw.ElapsedMilliseconds);
            }
            if (!success)
                netFailures += 1;
            // A 404 ends the loop as a success but is still raised to the caller as a missing
            // file, separate from a network failure.
            if ((!success || not404) && !ignoreFailure)
            {
                throw new IOException(not404 ? "Could not find file to delete" : "Could not delete file over network");
            }
            return success;
        }

        /// <summary>
        /// Gets a file's size from the Content-Length of a HEAD request. The timeout grows with
        /// each attempt: 600, 1200, 1800, 2400 and 3000 ms. A missing file gives size zero rather
        /// than an error, so a download batch can still total its sizes. A response without
        /// Content-Length gives -1, which the final Math.Max turns into 0.
        /// </summary>
        private uint EthGetFileSize(string file)
        {
            Int64 length = 0;
            bool success = false;
            var retries = 5; // if a 404 (no memory) we stop.

            int _try = retries;
            string uriStr = "http://" + DockIP.ToString() + "/" + file.Substring(3);
            var sw = new Stopwatch();
            sw.Start();

            if (consoleMessages)
            {
                Console.Write("            >> HEAD file: " + file);
                Console.Write(" dock URI: " + uriStr + " ");
            }

            while ((_try > 0) && !success && !CancelIsRequested())
            {
                Thread.Sleep(firstRequestDelay + (firstRequestDelay * (retries - _try)));
                _try--;
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uriStr);
                    request.Method = "HEAD";
                    request.UserAgent = "DALRERIX Manager";
                    request.Timeout = 600 * (retries - _try);
                    request.KeepAlive = false;
                    request.Proxy = null;
                    try
                    {
                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            if (response.StatusCode == HttpStatusCode.OK)
                            {
                                length = response.ContentLength;
                                if (consoleMessages)
                                    Console.Write(" | SUCCESS size:" + length.ToString());
                                success = true;
                            }
                            else if (consoleMessages)
                                Console.Write(" | FAIL, NOT 200");
                        }
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("(404) Not Found"))
                        {
                            if (consoleMessages)
                                Console.Write("| WARN File Does Not Exist, size:0");
                            length = 0;
                            success = true;
                        }
                        else if (consoleMessages)
                            Console.Write("| EthGetFileSize() FAIL Exc. message:" + e.Message);
                    }

                    request.Abort();
                }
                catch (Exception e)
                {
                    if (consoleMessages)
                    {
                        Console.WriteLine("|^exception: " + e.Message);
                    }

                }
                if (!success && (_try > 0))
                {
                    if (consoleMessages)
                        Console.Write("| retry T(ms):" + sw.ElapsedMilliseconds);
                    netRetries += 1;
                }
            }
            if (consoleMessages)
            {
                Console.WriteLine("<< T(ms):" + sw.ElapsedMilliseconds);
            }
            if (!success)
            {
                netFailures++;
                if (!ignoreFailure)
                {
                    throw new IOException("Could not get file size over network");
                }
            }
            return (uint)Math.Max(length, 0);
        }

        // search for the start position of needle in haystack, -1 if none
        // if seraching in empty haystack limit out of bounds
        static int SearchBytes(byte[] haystack, byte[] needle, int start, int limit)
        {
            // Scans each start position from start up to limit - len and compares byte by byte.
            // For example, a 7-byte needle with start 10 and limit 25 tries positions 10 through
            // 18.
            int len = needle.Length;
            for (int i = start; i <= limit - len; i++)
            {
                int j;
                for (j = 0; j < len; j++)
                    if (needle[j] != haystack[i + j])
                        break;

                // j reaches len only when the inner loop ran to the end without a mismatch.
                if (j == len)
                    return i;
            }
            return -1;  // not found
        }

        /// <summary>
        /// Wraps EthFileReceive in up to five GET attempts with sleeps of 20 to 100 ms. An attempt
        /// succeeds when a full body came back or a 404 status was flagged through rxErrorCode. A
        /// 404 exception ends retrying; the method then returns an empty array when ignoreFailure
        /// or notFoundOk allows it, and throws otherwise. A missing .cfg under a:/config/ returns a
        /// single CRLF instead.
        /// </summary>
        private byte[] EthGetFileContent(string file, out bool rxErrorCode, bool progressUpdate = true, bool notFoundOk = false)
        {
            var retContent = new byte[0];
            bool success = false;
            bool not404 = false;
            bool config404 = false;
            rxErrorCode = false;

            var retries = 5; // if a 404 (no memory) we stop.

            int _try = retries;
            string uriStr = "http://" + DockIP.ToString() + "/" + file.Substring(3);
            var sw = new Stopwatch();
            sw.Start();
            if (consoleMessages)
            {
                Console.Write("            >> GET  file: " + file);
                Console.Write(" DOCK URI: " + uriStr + " ");
            }

            while ((_try > 0) && !success && !CancelIsRequested())
            {
                Thread.Sleep(firstRequestDelay + (firstRequestDelay * (retries - _try)));
                _try--;

                try
                {
                    retContent = (EthFileReceive(uriStr, out rxErrorCode, true, "GET"));
                    // EthFileReceive returns null when the body came back short or timed out,
                    // which leaves success false and triggers another attempt.
                    success = rxErrorCode || (retContent != null);
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("(404) Not Found."))
                    {
                        if (consoleMessages)
                            Console.Write("|(404) Not Found." + (ignoreFailure || notFoundOk ? "" : "\r\n"));
                        retContent = new byte[0];
                        success = true;
                        not404 = true;
                        if (file.Contains("a:/config/") && file.EndsWith(".cfg"))
                        {
                            // config files that are not found are a problem for DALRERIX
                            retContent = Encoding.ASCII.GetBytes("\r\n");
                            config404 = true;
                        }
                        else if (!ignoreFailure && !notFoundOk)
                        {
                            throw new IOException("File not found over network");
                        }
                    }
                    else if (consoleMessages)
                    {
                        Console.Write("|^exception: " + e.Message);
                    }
                }
                if (!success && (_try > 0))
                {
                    if (consoleMessages)
                        Console.Write("| retry T(ms):" + sw.ElapsedMilliseconds);
                    netRetries += 1;
                }
            }

            if (consoleMessages)
            {
                Console.WriteLine("<< T(ms):" + sw.ElapsedMilliseconds);
            }

            if (!success)
                netFailures += 1;
            // config404 exempts the substituted config reply from the throw even though not404 is
            // set.
            if ((!success || not404) && !ignoreFailure && !notFoundOk && !config404)
            {
                Console.WriteLine("ERROR: failed to get file: " + uriStr);
                throw new IOException(not404 ? "Could not find file to get." : "Could not get file content over network.");
            }

            return retContent;
        }

        /// <summary>
        /// Runs one HTTP request and reads the body in chunks of up to 2500 bytes into a buffer
        /// sized from Content-Length. When the length is unknown, the buffer is 264000 bytes and
        /// reading stops once "&lt;/html&gt;" shows up near the end of the data received, after
        /// which the buffer is trimmed. Reading also stops after 2400 ms with no new data. Returns
        /// the buffer only when every expected byte arrived, otherwise null; exceptions abort the
        /// request and are rethrown.
        /// </summary>
        byte[] EthFileReceive(string fUri, out bool rxErrorCode, bool progressUpdate = true, string method = "GET")
        {
            var sw = new Stopwatch();
            sw.Start();
            long readLen;
            Int64 toRead = 0;
            Int64 lastTransfer = 0;
            Int64 numRead = 0;
            // Starting far from zero means any exit before a length is known ends in the null
            // return below.
            Int64 toGo = 0x7fffffff; // a really big number to count down until finished.
            var request = (HttpWebRequest)WebRequest.Create(fUri);

            bool abortReqNeeded = true;
            int goBackLen;
            var retContent = new byte[2];
            var retDone = Encoding.ASCII.GetBytes("</html>");
            rxErrorCode = false;
            request.Method = method;
            request.UserAgent = "DALRERIX Manager";
            request.Timeout = 10000; // 50000 causes task to cancel and the call to fail semi-frequently ~1 in 3
            request.KeepAlive = false; //HTTP Keep-Alive - Important to set to false otherwise each request will take 40ms due to reuse of connection by client for 40 seconds 
            request.Proxy = null;

            sw.Restart();
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        toRead = response.ContentLength;
                        if (toRead < 0)
                            toRead = 264000; //LogListing
                        toGo = toRead;
                        // Stored for DownloadFiles, which adds it to TotalFileSizeFinished after
                        // the file completes.
                        CurrentFileSize = (uint)toGo;
                        retContent = new byte[toRead];
                        var readCount = (int)Math.Min(toGo, 2500);
                        Stream httpResStr = response.GetResponseStream();
                        if (consoleMessages)
                        {
                            if (toRead == 264000)
                                Console.Write(" | listing");
                            else
                                Console.Write(" | size:" + toRead.ToString());
                        }
                        var setLen = 2500; //Getting Odd results with setLen thus using ContentLen & Search for html.
                        // html files get tacked on end. This may be adjustable to work w/ setLen % but IE gets slow when more than 3-4 log files
                        //then overall speed suffers too.
                        do
                        {
                            readCount = (int)Math.Min(toGo, setLen);
                            // Each read lands at offset numRead, so successive reads fill the
                            // buffer in order.
                            readLen = httpResStr.Read(retContent, (int)numRead, readCount);
                            toGo -= readLen;
                            numRead += readLen;
                            if (readLen > 0)
                            {
                                if (consoleMessages)
                                {
                                    if (readLen == 700)
                                        Console.Write(".");
                                    else
                                        Console.Write("|" + readLen.ToString());
                                }

                                // Reports only after more than 1% of toRead has arrived since the
                                // last report. With toRead 50000, a report goes out after 501 or
                                // more new bytes, and the percentage sent is numRead * 100 /
                                // toRead.
                                if (progressUpdate && (toRead > 0) && (numRead - lastTransfer > toRead / 100))
                                {
                                    lastTransfer = numRead;
                                    _worker.ReportProgress((int)(numRead * 100 / toRead), Status);
                                }
                                // The idle timer restarts only when data arrives, so the 2400 ms
                                // limit below measures time since the last bytes.
                                sw.Restart();
                            }
                            else if (readLen == 0)
                            {
                                // A zero-byte read, which at end of stream repeats on every call,
                                // sleeps briefly so the loop waits for more data or the idle limit
                                // instead of spinning.
                                Thread.Sleep(5);
                            }
                            else
                            {
                                if (consoleMessages)
                                    Console.Write("|*NEG READ:" + readLen.ToString());
                                break;
                            }

                            // For a listing of unknown length, only the last 15 bytes or fewer are
                            // searched for the closing tag. With 3000 bytes read, the search
                            // covers start positions 2985 to 2993, the last places a 7-byte tag
                            // can begin.
                            if (toRead == 264000 && numRead >= 7)
                            {
                                goBackLen = (int)Math.Min(numRead, 15);
                                if (SearchBytes(retContent, retDone, (int)(numRead - goBackLen), (int)numRead) > 0)
                                {
                                    // Trimming makes the returned length the real listing size,
                                    // and setting toGo to 0 marks the read complete for the check
                                    // at the end.
                                    System.Array.Resize(ref retContent, (int)numRead);
                                    //server is likely holding connection open for us but there is no more data
                                    toGo = 0;
                                    toRead = numRead;
                                    break;
                                }
                            }

                            // Giving up here leaves toGo positive, so the method returns null and
                            // the caller retries.
                            if (sw.ElapsedMilliseconds > 2400)
                            {
                                if (consoleMessages)
                                    Console.Write("|*TO");
                                sw.Restart();
                                break;
                            }

                        } while (toGo > 0);
                        string status = (toGo == 0 ? "SUCCESS" : "FAIL TIMED OUT or CANCELED");
                        if (consoleMessages)
                            Console.Write("|READ:" + numRead.ToString() + "|" + status);
                    }
                    else if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        // With ignoreFailure set, the method then returns null. rxErrorCode tells
                        // EthGetFileContent to count the attempt as finished instead of retrying.
                        rxErrorCode = true;
                        if (consoleMessages)
                            Console.Write("| FAIL 404" + (ignoreFailure ? "" : "\r\n"));
                        if (!ignoreFailure)
                            throw new IOException("File not found on Dock, (404) Not Found.");
                    }
                    else
                    {
                        if (consoleMessages)
                        {
                            Console.Write("| FAIL NOT 200 or 404");
                        }
                        if (!ignoreFailure)
                        {
                            throw new IOException("Could not get file over network");
                        }
                    }
                    if (response != null)
                        response.Close();
                }

            }
            catch (Exception)
            {
                if (abortReqNeeded)
                {
                    request.Abort();
                }
                throw;
            }

            // The request is aborted on the normal path as well, so no connection stays held after
            // the response is read.
            if (abortReqNeeded)
            {
                request.Abort();
            }

            return (toGo == 0) ? retContent : null;
        }


        /// <summary>
        /// Fetches the whole file into memory and writes it to dest in one piece. Returns the byte
        /// count, or 0 when no content came back. Closing the BinaryWriter also closes dest.
        /// </summary>
        private uint EthFileRead(FileStream dest, string file)
        {
            bool netFailure;
            byte[] buff = EthGetFileContent(file, out netFailure);
            if (buff != null)
            {
                var destBw = new BinaryWriter(dest);
                destBw.Write(buff);
                destBw.Close();
                return (uint)buff.Length;
            }
            return 0;
        }

        /// <summary>
        /// Runs as a WebClient callback while EthFileWrite polls. It only records the latest
        /// counters, which the poll loop reads.
        /// </summary>
        private void EthFileWriteProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            ethFileWriteSend = e.BytesSent;
            ethFileWritePercent = e.ProgressPercentage;
        }
        /// <summary>
        /// Reading e.Result rethrows the upload's error when the async upload failed or was
        /// cancelled, so a failed upload leaves replyString empty and counts as unsuccessful.
        /// Clearing ethFileWriteInProgress last releases EthFileWrite's wait loop only after the
        /// success flag is set.
        /// </summary>
        private void EthFileWriteCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            string replyString = "";
            try
            {
                replyString = Encoding.Default.GetString(e.Result);
            }
            catch (Exception ex)
            {
                Console.WriteLine("|*exception EthFileWriteCompleted: " + ex.Message);
            }
            ethFileWriteSuccess = (replyString != "") && replyString.Contains("200");
            ethFileWriteInProgress = false;
        }

        /// <summary>
        /// Uploads a local file to the dock path with an asynchronous PUT and waits for it by
        /// polling the shared flags every 10 ms, reporting progress while it waits. There are up to
        /// five attempts, and each builds a fresh WebClient and hooks both callbacks. A 404 ends
        /// retrying but still throws unless ignoreFailure is set. FileProgress(1) moves the bar
        /// before any bytes are sent.
        /// </summary>
        private bool EthFileWrite(string dockFile, string localFile)
        {
            bool success = false;
            bool not404 = false;
            var retries = 5; // if a 404 (no memory) we stop.

            int _try = retries;
            string uriStr = "http://" + DockIP.ToString() + "/" + dockFile.Substring(3);
            var fileInfo = new FileInfo(localFile);
            var fLen = (int)fileInfo.Length;
            // _try still equals retries here, so the base is 2 * firstTO = 4000 ms. A 20000-byte
            // file adds 5000 ms, for 9000 ms in all.
            int timeOut = ((_try == retries - 1) ? firstTO : 2 * firstTO);
            timeOut += (fLen / 4); //Add 1000ms per 4000 bytes which is likely .25s per seg proc
            var sw = new Stopwatch();
            sw.Start();
            FileProgress(1);

            if (consoleMessages)
            {
                Console.Write("            >> WRITE (PUT) file; localFile " + localFile);
                Console.Write(" dock URI:" + uriStr + " ");
            }

            while ((_try > 0) && !success && !CancelIsRequested())
            {
                _try--;
                // _try is decremented first, so the sleeps are 20, 40, 60, 80 and 100 ms.
                Thread.Sleep(firstRequestDelay * (retries - _try));
                try
                {
                    // The timeout scales with the attempt number, up to three times the base. With
                    // a 9000 ms base, attempts one to five wait 9000, 18000, 27000, 27000 and
                    // 27000 ms.
                    var wc = new TimeoutWebClient(timeOut * ((retries - _try)>3?3:(retries - _try)));
                    try
                    {
                        Int64 fileLen;
                        fileLen = (new FileInfo(localFile)).Length;
                        ethFileWriteInProgress = true;
                        wc.UploadProgressChanged +=
                               new UploadProgressChangedEventHandler(EthFileWriteProgressChanged);
                        wc.UploadFileCompleted += new UploadFileCompletedEventHandler(EthFileWriteCompleted);
                        wc.UploadFileAsync(new Uri(uriStr), "PUT", localFile); //This is default upload method
                        Int64 timer = 0;
                        // Sets the simulated percent to reach 100 after fileLen/8 ms of waiting.
                        // An 80000-byte file gives 10000, so 1000 ms of waiting shows 10%.
                        int waitingForLength = (int)(fileLen / 8);
                        waitingForLength = Math.Max(waitingForLength, 1); // no div of 0
                        while ((ethFileWriteInProgress))
                        {
                            Thread.Sleep(10);
                            timer = timer + 10;
                            // This progress bar pictures indeterminancy in the range 1-96%
                            // Progress darwing causes race condition with upload so slow UI expectations to show activity
                            int simProgress = (int)((timer * 100 / (waitingForLength)));
                            simProgress = simProgress > 96 ? 96 : simProgress; // We will not successfully get passed 96 without being done
                            // The reported upload percent replaces the estimate only once it
                            // passes 50 and is ahead of it.
                            simProgress = ((ethFileWritePercent > 50) && ethFileWritePercent > simProgress) ? ethFileWritePercent : simProgress;
                            FileProgress(simProgress);
                        }
                        // The completion callback set ethFileWriteSuccess from the reply body
                        // containing "200" before it cleared the flag.
                        success = ethFileWriteSuccess;
                        if (success)
                            FileProgress(100);
                        if (consoleMessages)
                            Console.Write(ethFileWriteSuccess ? "| 200 received" : "| 200 NOT received");
                    }
                    catch (Exception e)
                    {
                        if (e.Message.Contains("(404) Not Found."))
                        {
                            success = true;
                            not404 = true;
                        }
                        if (consoleMessages)
                        {
                            Console.WriteLine("|*exception: " + e.Message);
                        }
                    }

                    wc.Dispose();
                }
                catch (Exception e)
                {
                    if (consoleMessages)
                        Console.WriteLine("|^exception: " + e.Message);

                }
                if (!success && (_try > 0))
                {
                    if (consoleMessages)
                        Console.Write("| retry T(ms):" + sw.ElapsedMilliseconds);
                    netRetries += 1;
                }
            }

            if (consoleMessages)
            {
                Console.WriteLine("<< T(ms):" + sw.ElapsedMilliseconds);
            }
            if (!success)
                netFailures += 1;
            if ((!success || not404) && !ignoreFailure)
            {
                throw new IOException("Could not write file over network");
            }
            return success;
        }

        #endregion
        #region Ethernet Action methods

        /// <summary>
        /// Makes two passes over the job's files. First, HEAD requests add up TotalFileSize for
        /// progress. Then each file is streamed to the LocalFileNames entry at the same index as
        /// its FileNameWithIds entry. After each download, the serial parsed from the dock name is
        /// marked in the log inventory opened from logInventoryPath.
        /// </summary>
        private void DownloadFiles()
        {
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Calculating_Download_Size___;
            progress = 0;
            _worker.ReportProgress(progress, Status);
            TotalFileSize = TotalFileSizeFinished = 0;

            LogInventory logInventory = new LogInventory(dateTimeFormat);
            logInventory.Open(logInventoryPath);

            if (IrDockUsesOldName())
            {
                for (int count = 0; count < CurrentDockArg.FileNameWithIds.Count; count++)
                {
                    CurrentDockArg.FileNameWithIds[count].fileName = CurrentDockArg.FileNameWithIds[count].fileName.Replace("ClipDock","ts-sgc");
                }
            }
            // first pass, get file count and total size
            foreach (var fileWithUserId in CurrentDockArg.FileNameWithIds)
            {
                // A missing dock file adds 0 rather than failing the job.
                TotalFileSize += EthGetFileSize(fileWithUserId.fileName);
            }
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Downloading_Files___;
            // second pass, download the files
            for (var i = 0; (i < CurrentDockArg.FileNameWithIds.Count) && !_workerArgs.Cancel; i++)
            {
                Status = "Downloading Files ( " + (i + 1) +
                         " of " + CurrentDockArg.FileNameWithIds.Count +
                         " )\r\n" + CurrentDockArg.FileNameWithIds[i].fileName;
                // A fixed 2% keeps the bar just above empty while the new file's label shows;
                // byte-based percentages then come from EthFileReceive.
                _worker.ReportProgress(2, Status);
                // FileMode.Create truncates any existing local file before the download starts.
                var destStream = new FileStream(CurrentDockArg.LocalFileNames[i], FileMode.Create);
                try
                {
                    EthFileRead(destStream, CurrentDockArg.FileNameWithIds[i].fileName);
                    {
                        // The inventory is keyed by the serial parsed from the dock file name, the
                        // same key that GetFileListingSearch checks with IsCandidateNewer.
                        string sn = MGCFamilySNFromFileName(CurrentDockArg.FileNameWithIds[i].fileName);
                        logInventory.MarkDownloaded(sn);
                    }
                }
                finally
                {
                    destStream.Close();
                }
                // CurrentFileSize was set by EthFileReceive for this file, so the finished bytes
                // advance by this file's expected length.
                TotalFileSizeFinished += CurrentFileSize;
            }
            logInventory.Close();
        }

        /// <summary>
        /// Uploads each LocalFileNames entry to the FileNameWithIds entry at the same index. The
        /// total size is summed first, with missing local files counted as 0, so FileProgress can
        /// show overall progress. A missing local file only prints a warning. An upload that
        /// returns false throws, and each successful upload marks the dock for reboot.
        /// </summary>
        private void WriteFiles(string statusPrefix)
        {
            TotalFileSize = TotalFileSizeFinished = 0;
            foreach (var fileName in CurrentDockArg.LocalFileNames)
            {
                var fileInfo = new FileInfo(fileName);
                TotalFileSize += (uint)(fileInfo.Exists ? fileInfo.Length : 0);
            }

            for (var i = 0; (i < CurrentDockArg.FileNameWithIds.Count) && !_workerArgs.Cancel; i++)
            {
                var fileNameWithId = CurrentDockArg.FileNameWithIds[i];
                if (IrDockUsesOldName())
                {
                    fileNameWithId.fileName = fileNameWithId.fileName.Replace("ClipDock", "ts-sgc");
                }
                Status = "Writing File ( " + (i + 1) +
                         " of " + CurrentDockArg.FileNameWithIds.Count +
                         " )\r\n" + fileNameWithId.fileName;
                var fileInfo = new FileInfo(CurrentDockArg.LocalFileNames[i]);
                CurrentFileSize = (uint)(fileInfo.Exists ? fileInfo.Length : 0);
                if (fileInfo.Exists)
                {
                    if (!EthFileWrite(fileNameWithId.fileName, CurrentDockArg.LocalFileNames[i]))
                        throw new System.Exception("Ethernet Write failed");
                    TotalFileSizeFinished += CurrentFileSize;
                    rebootRequired = true;
                }
                else
                {
                    Console.WriteLine("WARNING:   >> WRITE had no source file:" + CurrentDockArg.LocalFileNames[i]);
                }
            }
        }

        #endregion
        #region gui and helper methods

        /// <summary>
        /// Copies the worker's cancellation flag into DoWork's arguments, so loops that test
        /// _workerArgs.Cancel stop too and the worker reports the run as cancelled.
        /// </summary>
        bool CancelIsRequested()
        {
            if (_worker.CancellationPending)
            {
                _workerArgs.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blends the current file's percent into overall progress as (CurrentFileSize * percent /
        /// 100 + TotalFileSizeFinished) * 100 / TotalFileSize, capped at 100; the long cast keeps
        /// the product from overflowing. With 1000 bytes in total, 400 finished and a 200-byte file
        /// at 50%, this gives (100 + 400) * 100 / 1000 = 50. An empty total reports 1%. Returns
        /// whether cancellation is pending.
        /// </summary>
        bool FileProgress(int percent)
        {
            int p;
            p = TotalFileSize == 0 ? 1 : (int)(((((long)CurrentFileSize * percent) / 100) + TotalFileSizeFinished) * 100 / TotalFileSize);
            p = p > 100 ? 100 : p;
            progress = p;
            _worker.ReportProgress(p, Status);
            return CancelIsRequested();
        }



        public bool IrDockUsesOldName()
        {
            return false;
        }

        #endregion

        #region File Listing Helper Methods

        /// <summary>
        /// Builds the job's file list by walking dock directories. GetFileListingSearch appends
        /// each subdirectory it finds to FileNameWithIds itself, and the loop rereads Count on
        /// every pass, so those subdirectories are searched in later iterations, breadth first.
        /// Matching files collect in listingFilesCombined, which replaces FileNameWithIds at the
        /// end. Progress climbs by 2 per directory from 5 and stops being reported once it reaches
        /// 90.
        /// </summary>
        private void GetFileListing()
        {
            Status = FenviVan.Properties.Resources.IrWorker_GetFileListing_Getting_list_of_log_files___;
            progress = 5;
            _worker.ReportProgress(progress, Status);

            LogInventory logInventory = new LogInventory(dateTimeFormat);
            logInventory.Open(logInventoryPath);

            List<FileWithUserId> listingFilesCombined = new List<FileWithUserId>();

            // if we want to allow user selection of directories to search,
            // this is the place to do it.
            for (var i = 0; i < CurrentDockArg.FileNameWithIds.Count; i++)
            {
                progress += 2;
                if (progress < 90)
                    _worker.ReportProgress(progress, Status);
                GetFileListingSearch(CurrentDockArg.FileNameWithIds, listingFilesCombined,
                                     CurrentDockArg.FileNameWithIds[i].fileName, logInventory);
                if (CancelIsRequested())
                    break;
            }
            logInventory.Close();

            CurrentDockArg.FileNameWithIds = listingFilesCombined;
        }

        /// <summary>
        /// Accepts only ASCII letters, digits, '_' and the punctuation '+', ',', '-', '.' and '/'.
        /// Codes up to 42, 58 to 64, 91 to 96 except 95, and 123 or above reject the name. For
        /// example, "logs/M12.bin" passes and "logs/M 12.bin" fails on the space.
        /// </summary>
        private bool LogNameHasValidChars(byte[] name)
        {
            byte c;
            foreach (byte t in name)
            {
                if ((c = t) <= 42)
                {// include printable 32-126 exlude ", *
                     return false;
                }
                else if (((c >= 58) && (c <= 64))
                        || ((c >= 91) && (c <= 96) && (c != 95))
                        || (c >= 123))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scrapes link targets from a directory index page. After the Index table tag, each row
        /// link's href becomes a path with "a:" prefixed, except hrefs ending in "/../". For
        /// example, href "/logs/M1.bin" gives "a:/logs/M1.bin". DeleteFiles uses this to expand a
        /// wildcard.
        /// </summary>
        private List<string> IndexToPathList(char[] index)
        {
            var result = new List<string>();
            int f, l;
            string selectedStr, FileName;

            string fileStr = new string(index);
            // 18 is the length of the table tag, and the test passes only when the tag is found
            // past position 0.
            if ((f = fileStr.IndexOf("<table id=\"Index\">") + 18) > (0 + 18)) // skip over.
            {
                while ((f = fileStr.IndexOf("<tr><td><a href=\"", f)) > 0)
                {
                    // l is searched from the row start, before f moves past the 17-character href
                    // prefix. The substring then runs from the href value to its closing quote.
                    if ((l = fileStr.IndexOf("\">", (f))) <= 0)
                        break;
                    f += 17;

                    selectedStr = fileStr.Substring(f, l - f);

                    FileName = "a:" + selectedStr;
                    if (selectedStr.Length < 4 || selectedStr.LastIndexOf("/../") != (selectedStr.Length - 4))
                        result.Add(FileName);

                }
            }
            return result;
        }

        /// <summary>
        /// Parses the index page into FileWithUserId entries holding the name, the size text and a
        /// 19-character user ID. With mustBeSubfolder set, the first row must end in "/../". A
        /// first row that is a file, or any name with a rejected character, sets
        /// detectedCorruptedUSB, empties the result and throws unless ignoreFailure is set. Rows
        /// ending in "/../" are skipped, while other links ending in '/' are returned for the
        /// caller to treat as directories.
        /// </summary>
        private List<FileWithUserId> IndexToNameList(char[] index, bool mustBeSubfolder = false)
        {
            var result = new List<FileWithUserId>();
            int f, l, usI, usL, szI, szL;
            string selectedStr,
                   FileName="uninitialized",
                   userStr, sizeStr;
            bool dirSeen = false;
            bool isDir;
            bool hasUserIdCol = false;

            string fileStr = new string(index);
            if ((f = fileStr.IndexOf("<table id=\"Index\">") + 18) > (0 + 18)) // skip over.
            {
                // Size text is parsed only for listings that have a User ID column.
                hasUserIdCol = (fileStr.IndexOf("<th>User ID</th>") > 0);

                // we know the dockserver always has a last entry of a display pointing to parent dir
                while ((f = fileStr.IndexOf("<tr><td><a href=\"", f)) >= 0)
                {
                    // f moves past the 17-character href prefix in the same expression, so the
                    // name is the text up to the closing quote.
                    if ((l = fileStr.IndexOf("\">", (f += 17))) < 0)
                        break;

                    // found line, some logics to handle few corner cases
                    FileName = fileStr.Substring(f, (l - f));
                    isDir = FileName.EndsWith("/../");

                    if (mustBeSubfolder && !dirSeen && !isDir)
                    {
                        detectedCorruptedUSB = true;
                        break; // corruption on usb disk  /dev/sda1/ts-sgc/0_0_0_0/logs
                    }
                    dirSeen = true;

                    //parse the file name in the display string
                    if ((f = fileStr.IndexOf("</a></td><td>", (l))) < 0)
                        break;
                    f += 13;
                    if ((l = fileStr.IndexOf("</td><td", (f))) < 0)
                        break;
                    userStr = fileStr.Substring(f, (l - f));
                    // A user ID is kept only when it is exactly 19 characters; anything else
                    // becomes empty.
                    if (userStr.Length != 19)
                        userStr = "";
                    f = l;

                    // need to get the file size even if its directory
                    // ucgi-bin requires special treatment for directories
                    sizeStr = "";
                    if (hasUserIdCol && !FileName.EndsWith("/"))
                    {
                        if ((szI = fileStr.IndexOf("</td><td align=", (f))) < 0)
                            break;
                        if ((szL = fileStr.IndexOf("</td><td", (szI + 14))) < 0)
                            break;
                        szL += (fileStr.IndexOf("</td><td align=", szL) > 0) ? 23 : 9;
                        if ((szI = fileStr.IndexOf("</td>", (szL))) < 0)
                            break;
                        sizeStr = fileStr.Substring(szL, (szI - szL));
                    }

                    // Once corruption is set it stays set: later rows are still parsed but add
                    // nothing.
                    detectedCorruptedUSB = detectedCorruptedUSB || !LogNameHasValidChars(Encoding.ASCII.GetBytes(FileName));

                    if (!isDir)
                    {
                        if (!detectedCorruptedUSB)
                            result.Add(new FileWithUserId("a:" + FileName, sizeStr, userStr));
                    }

                }
                if (detectedCorruptedUSB)
                {
                    result = new List<FileWithUserId>();
                    Console.WriteLine("ERROR: Corrupted USB disk listing detected, ignoring files on this dock. ( " + FileName + " )");
                    if (!ignoreFailure)
                    {
                        throw new IOException("Corrupted USB disk listing detected.\r\n Ignoring files on this disk.(" + FileName + ")");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the directory part of searchStr, up to and including the last '/', so a file
        /// pattern after it is dropped. Names ending in '/' go onto dirs for later searching, and
        /// other names go onto files. A file with a serial in its name is kept when downloadNewOnly
        /// is false or the inventory says this copy is newer. notFoundOk makes a missing directory
        /// yield an empty listing.
        /// </summary>
        private void GetFileListingSearch(List<FileWithUserId> dirs, List<FileWithUserId> files, string searchStr,
                                          LogInventory logInventory)
        {
            var posStar = searchStr.LastIndexOf('/') + 1;
            var fileDirSearchStr = searchStr.Substring(0, posStar);

            bool netFailure;
            var dirIndex = EthGetFileContent(fileDirSearchStr, out netFailure, false, true);
            if (dirIndex != null)
            {
                var dirList = IndexToNameList(Encoding.UTF8.GetString(dirIndex).ToCharArray(), true);

                for (var i = 0; i < dirList.Count; i++)
                {
                    if (dirList[i].fileName.Length > 0)
                    {
                         if (dirList[i].fileName.LastIndexOf("/") == (dirList[i].fileName.Length - 1))
                        {
                            // Found directory save it and we will search later.
                            dirs.Add(new FileWithUserId(dirList[i].fileName, null, null));
                        }
                        else
                        {
                            string sn = MGCFamilySNFromFileName(dirList[i].fileName);
                            if (sn != "")
                            {
                                // Either condition alone is enough to keep the file.
                                if (logInventory.IsCandidateNewer(sn, dirList[i].date) || !downloadNewOnly)
                                    files.Add(dirList[i]);
                            }
                            else
                            {
                                files.Add(dirList[i]); // hower is not MGC Log so add it.
                            }
                        }
                    }
                }
            }
        }
        #endregion MGC File name search helpers
        /// <summary>
        /// Takes the text between the last '/' and the first ".bin" and keeps it only when it
        /// starts with 'M', 'D' or 'P'. "a:/logs/M1234.bin" gives "M1234", while "a:/logs/X1.bin"
        /// and "a:/logs/M1.txt" give "".
        /// </summary>
        string MGCFamilySNFromFileName(string fileName)
        {
            var lastSlashIndex = fileName.LastIndexOf("/") + 1;
            var indexOfBinSS = fileName.IndexOf(".bin");
            // get SN out of encryption key file name
            string sn = "";
            if (indexOfBinSS > lastSlashIndex)
            {
                sn = fileName.Substring(lastSlashIndex, indexOfBinSS - lastSlashIndex);
            }

            if ((indexOfBinSS <= lastSlashIndex) || ((sn.IndexOf("M") != 0) &&
                (sn.IndexOf("D") != 0) &&
                (sn.IndexOf("P") != 0)))
                sn = "";
            return sn;
        }
    }
}
