/*
 * Scans a log folder on a BackgroundWorker thread, turns dock and detector logs into per-detector
 * alert entries and calibration certificates, and writes a text report and an HTML report. DoWork
 * finds files by name pattern and path length, reads each dock log twice (bump and calibration
 * results, then certificates), then reads each detector log for alarm durations within the event
 * period. Entries from both passes merge into alertLogEntryList through UpdateLogEntryListWith.
 * The report step labels each entry New, Old or None by comparing its summary line with the
 * previous text report. logPath, alertLimits and CalCertList must be set before DoWork runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

using LogParser.Domain;

namespace FenviVan
{
    /// <summary>
    /// Keeps all run state in fields, so one instance handles one DoWork call at a time; Active is
    /// true from the start of DoWork until it finishes or is canceled.
    /// </summary>
    public class AutoParseWorker
    {
        /// <summary>
        /// Backing field for Active. When DoWork starts while this is already true, the earlier
        /// worker, event args and DockArgs are kept rather than replaced.
        /// </summary>
        private bool _active;
        public bool Active
        {
            get { return _active; }
            private set { _active = value; }
        }

        /// <summary>
        /// Taken from the DoWork sender on the first call of a run; all progress reports and the
        /// cancellation check go through it.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Event args saved when a run starts; CancelIsRequested sets Cancel on these, while Result
        /// goes to args, which DoWork refreshes on every call.
        /// </summary>
        private DoWorkEventArgs _workerArgs;
        /// <summary>
        /// A single DockWorkerArgs argument is wrapped in a one-element list; any other argument is
        /// cast with as, so a type other than List&lt;DockWorkerArgs&gt; leaves this null.
        /// </summary>
        List<DockWorkerArgs> _dockArgs;
        public List<DockWorkerArgs> DockArgs
        {
            get { return _dockArgs; }
            private set { _dockArgs = value; }
        }

        /// <summary>
        /// Receives certificates from the calibration-set parsers through UpdateOrAddIfNew, so it
        /// must be assigned before a run reaches a dock log holding a calibration set.
        /// </summary>
        private CalCertList _calCertList;
        public CalCertList CalCertList
        {
            get { return _calCertList; }
            set { _calCertList = value; }
        }

        /// <summary>
        /// Full paths kept by FindDockLogs and FindDetLogs; their counts together give
        /// progressTotal.
        /// </summary>
        List<string> listDockLogFileNames;
        List<string> listDetLogFileNames;

        /// <summary>
        /// Epoch seconds; detector events dated earlier are skipped. DoWork sets it to now minus
        /// eventPeriodHours in seconds, so 24 hours gives now minus 86400.
        /// </summary>
        int eventEpochLimit;

        /// <summary>
        /// Folder searched for logs, where both reports are written and the previous text report is
        /// read. The name length checks compare against its length plus one separator, so it is
        /// expected without a trailing separator.
        /// </summary>
        public string logPath { get; set; }
        /// <summary>
        /// Optional second destination; when null or empty no copies are made.
        /// </summary>
        public string reportPath { get; set; }
        /// <summary>
        /// Supplies eventPeriodHours for the event window and is passed to every summary call, so
        /// it must be set before DoWork.
        /// </summary>
        public AlertLimits alertLimits { get; set; }

        /// <summary>
        /// Total files found in the current run; zero makes UpdateProgress report 100 percent.
        /// </summary>
        int progressTotal;
        /// <summary>
        /// Files finished so far; DoWork resets it to 0 before the parse passes.
        /// </summary>
        int progressLogsParsed;

        /// <summary>
        /// Converts log date and time strings to epoch seconds using the format given to the
        /// constructor.
        /// </summary>
        EpochTime epochTime;
        /// <summary>
        /// Event args of the latest DoWork call; CancelIsRequested writes its Result here.
        /// </summary>
        DoWorkEventArgs args;

        /// <summary>
        /// Text sent with each progress report and returned as the result; a failed report write
        /// replaces it with an error message.
        /// </summary>
        string Status;
        /// <summary>
        /// Passed to EpochTime and to each AlertLogEntry and CalCert created here.
        /// </summary>
        string dateTimeFormat;

        /// <summary>
        /// Rebuilt at the start of each run; its order defines the index shared by the HTML rows,
        /// the summary lines and the New, Old and None index arrays.
        /// </summary>
        List<AlertLogEntry> _alertLogEntryList;
        public List<AlertLogEntry> alertLogEntryList
        {
            get { return _alertLogEntryList; }
            private set { _alertLogEntryList = value; }
        }
        const int dockBumpCalLogSetMaxLines = 21; // suppose to be enough for one dock log of cal cert and bump

        /// <summary>
        /// Checks the worker's pending cancellation and, if set, marks the run canceled on both
        /// saved event args and clears Active. DoWork calls it once, after file discovery and
        /// before any parsing.
        /// </summary>
        private bool CancelIsRequested()
        {
            if (_worker.CancellationPending)
            {
                args.Result = "Parsing Canceled";
                Status = "Parsing Canceled";
                Active = false;
                _workerArgs.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// dtFormat is the date-time format shared by all date parsing and by every entry and
        /// certificate created here.
        /// </summary>
        public AutoParseWorker(string dtFormat)
        {
            dateTimeFormat = dtFormat;
            epochTime = new EpochTime(dateTimeFormat);
            progressLogsParsed = epochTime.now() - (60 * 60 * 24);
            _active = false;
        }

        /// <summary>
        /// Percent uses integer math: 3 of 8 files gives 300 / 8 = 37. Values above 100 are capped,
        /// and a zero total reports 100 instead of dividing by zero.
        /// </summary>
        public void UpdateProgress()
        {

            if (progressTotal == 0)
            {
                _worker.ReportProgress(100, Status);
                return;
            }

            int percent = progressLogsParsed * 100 / progressTotal;
            _worker.ReportProgress(percent > 100 ? 100 : percent, Status);
        }

    
        /// <summary>
        /// BackgroundWorker DoWork handler. It sets the UI culture used for resource strings such
        /// as the done text, then runs file discovery, one cancellation check, the dock pass, the
        /// detector pass and the reports in that fixed order, since the reports need the complete
        /// alertLogEntryList.
        /// </summary>
        public void DoWork(object sender, DoWorkEventArgs e)
        {
            // set proper language
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);

            Status = "Detecting number of Logs\r\n ";

            //  global things
            if (!Active)
            {
                // Only the first call of a run captures the event args, the argument list and the
                // worker.
                Active = true;
                _workerArgs = e;
                if (e.Argument is DockWorkerArgs)
                {   // "all" arguments single element list
                    DockArgs = new List<DockWorkerArgs>() { e.Argument as DockWorkerArgs };
                }
                else // should be List<DockWorkerArgs>
                {
                    DockArgs = e.Argument as List<DockWorkerArgs>;
                }
                // The sender must be a BackgroundWorker; ReportProgress below is called on it.
                this._worker = sender as BackgroundWorker;
            }

            args = e;

            _worker.ReportProgress(0, Status);

            // Fixed once per run, so every detector log is judged against the same cutoff.
            eventEpochLimit = epochTime.now() - (this.alertLimits.eventPeriodHours * 60 * 60);

            // Both search methods run while this string is built, filling the file lists that
            // progressTotal and the parse passes read below.
            Status = "Analyzing Logs, found:\r\n" + FindDockLogs().ToString() + " Dock Logs, " + FindDetLogs().ToString() + " Detector Logs";
            _worker.ReportProgress(0, Status);

            if (CancelIsRequested()) return;

            // Each file counts as one step, whether dock or detector.
            progressTotal = listDockLogFileNames.Count + listDetLogFileNames.Count;
            progressLogsParsed = 0;
            // A fresh list each run, so entries from an earlier run never carry over.
            alertLogEntryList = new List<AlertLogEntry>();
            // Dock pass first, then detector pass; both add into the same list.
            AutoParseDockLogs();
            AutoParseDetLogs();

            Status = "Analyzing Logs, prepared:\r\n" + alertLogEntryList.Count.ToString() + " report entries";
            _worker.ReportProgress(100, Status);

            // Must run after both parse passes, since the report is built from the complete
            // alertLogEntryList. A report that cannot be written leaves its message in Status,
            // which then stands in place of the done message.
            string reportStatus = Status;
            LogAlertsUpdateReport();
            // A set report folder gets copies of both reports; the log folder keeps its own, which
            // the report tab, the mail and the next parse read.
            if (!string.IsNullOrEmpty(reportPath))
            {
                // Overwrite is on, so copies from an earlier run are replaced.
                File.Copy(logPath + "\\DALRERIX Report.txt", reportPath + "\\DALRERIX Report.txt", true);
                File.Copy(logPath + "\\Report.html", reportPath + "\\Report.html", true);
            }

            // Status still equal to the saved text means the report step left no message, so the
            // localized done text replaces it.
            if (Status == reportStatus) Status = Properties.Resources.IrWorker_DoWork_Done_;
            e.Result = Status;
            Active = false;
        }

        /// <summary>
        /// Keeps TS*.csv files whose full path is exactly logPath plus 15 characters: a separator
        /// and a 14-character name, TS followed by 8 characters and .csv. Longer or shorter names
        /// are skipped.
        /// </summary>
        private int FindDockLogs()
        {
            listDockLogFileNames = new List<string>();

            string[] dockLogs = Directory.GetFiles(logPath, "TS*.csv", SearchOption.TopDirectoryOnly);
            if(dockLogs.Length > 0)
            {
                foreach (string fullname in dockLogs)
                {
                    if (fullname.Length == logPath.Length + 15) listDockLogFileNames.Add(fullname);
                }
            }

            return listDockLogFileNames.Count;
        }

        private int FindDetLogs()
        {
            // Each mask pairs with the length at the same position; for example 16 is a separator
            // plus a 15-character name such as M, ten characters and .xlsx.
            string[] masks = {"M*.xlsx", "P*.xlsx", "S*.csv", "D*.xlsx" };
            int[] nameLengths = {16, 16, 15, 16 };
            var Extensions = masks.ToList();
            listDetLogFileNames = new List<string>();

            for (int ext = 0; ext < Extensions.Count; ext++)
            {
                string[] detLogs = Directory.GetFiles(logPath, masks[ext], SearchOption.TopDirectoryOnly);
                if (detLogs.Length > 0)
                {
                    foreach (string fullname in detLogs)
                    {
                        // The length rule from the dock search is applied per mask: nameLengths[ext] is
                        // the backslash plus the file name length for masks[ext], so masks and
                        // nameLengths must stay the same length and in the same order.
                        if (fullname.Length == logPath.Length + nameLengths[ext])
                            listDetLogFileNames.Add(fullname);
                    }
                }
            }
            return listDetLogFileNames.Count;
        }

        /// <summary>
        /// Each dock log is read twice, first for bump and calibration results and then for
        /// certificates, and counts as one progress step.
        /// </summary>
        private void AutoParseDockLogs()
        {
            foreach (string filename in listDockLogFileNames)
            {
                AutoParseDockLog(filename);
                AutoParseDockCertCals(filename);

                progressLogsParsed++;
                UpdateProgress();
            }
        }

        /// <summary>
        /// Splits a dock log into sets: a header line containing ,ClipDock, followed by detector
        /// and gas lines. A header must have the layout dddd/dd/dd,dd:dd:dd, with slashes at
        /// characters 4 and 7, commas at 10 and 19 and colons at 13 and 16; a header breaking this
        /// stops reading the file, and the set being collected is dropped. Lines before the first
        /// header are ignored.
        /// </summary>
        private void AutoParseDockLog(string filename)
        {
            StreamReader sr = null;
            string resultString;
            var dockBumpCalLogSet = new List<string>();
            bool match = false;
            bool parseError = false;

            if (!File.Exists(filename)) return;
                
            // If opening throws an IOException, sr stays null and the file is skipped.
            try { sr = new StreamReader(filename, Encoding.ASCII); } catch (IOException) { }
            if (sr != null)
            {
                while (!sr.EndOfStream && !parseError)
                {
                    resultString = sr.ReadLine();
                    if (resultString == null) resultString = "";

                    // IndexOf greater than 1 requires the marker after the start of the line,
                    // where it follows the date and time fields.
                    match = resultString.IndexOf(",ClipDock,") > 1;
                    if (match)
                    {
                        byte[] lineBytes = Encoding.ASCII.GetBytes(resultString);
                        parseError = (lineBytes[04] != '/')
                            || (lineBytes[07] != '/')
                            || (lineBytes[10] != ',')
                            || (lineBytes[13] != ':')
                            || (lineBytes[16] != ':')
                            || (lineBytes[19] != ',');
                        if (parseError)
                            break;
                    }
                    // A new header when the current set holds at most two lines replaces that set,
                    // since DockLogSetParse needs at least three. Example: H1, D1, D2, H2, D3 at
                    // end of file parses H1 D1 D2 when H2 arrives; H2 D3 stays unparsed because
                    // the end-of-file flush needs two lines already held before the last one.
                    if (match && (dockBumpCalLogSet.Count <= 2))
                    {
                        dockBumpCalLogSet.Clear();
                        dockBumpCalLogSet.Add(resultString);
                    }
                    else if (match || ((dockBumpCalLogSet.Count >= 2) && sr.EndOfStream))
                    {
                        // Reached on a new header after a full set, or on the last line of the
                        // file with at least two lines held; the last line joins the set before
                        // parsing, while a new header starts the next set.
                        if (!match) dockBumpCalLogSet.Add(resultString);
                        DockLogSetParse(dockBumpCalLogSet);
                        dockBumpCalLogSet.Clear();
                        if (match) dockBumpCalLogSet.Add(resultString);
                    }
                    else if (dockBumpCalLogSet.Count > 0)
                    {
                        // Non-header lines join a set only after a header has started one.
                        dockBumpCalLogSet.Add(resultString);
                    }
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Needs at least three lines and a header of at least nine fields. The header gives the
        /// dock serial (field 4) and the test kind: field 2 equal to Bump Test means bump, anything
        /// else calibration. The loop starts at index 0, so the header is offered too and is
        /// skipped by the name checks unless its field 3 names a detector model.
        /// </summary>
        private void DockLogSetParse(List<string> dockBumpCalLogSet)
        {
            if (dockBumpCalLogSet.Count <= 2) return;

            int i = 0;
            string[] logLineFields = dockBumpCalLogSet[i].Split(',');
            if (logLineFields.Count() < 9) return; // seems like not enough fields
            string dockSN = logLineFields[4];
            bool cal = logLineFields[2] != "Bump Test";
            do
            {
                logLineFields = dockBumpCalLogSet[i].Split(',');
                // Names are compared exactly, so each line matches at most one of these four
                // calls, and a multi gas line never matches the single gas check.
                DockLogSetParseMgcFamily(logLineFields, dockSN, cal, "Multi Gas Clip", "MGC");
                DockLogSetParseMgcFamily(logLineFields, dockSN, cal, "Multi Gas Clip Pump", "MGC Pump");
                DockLogSetParseMgcFamily(logLineFields, dockSN, cal, "Multi Gas Clip Simple", "MGC Simple");
                DockLogSetParseMgcFamily(logLineFields, dockSN, cal, "Multi Gas Clip Simple+", "MGC Simple+");
                DockLogSetParseSgc(logLineFields, dockSN, cal);
            }
            while (++i < dockBumpCalLogSet.Count);
        }

        /// <summary>
        /// Builds one alert entry for a line with more than 11 fields whose field 3 equals
        /// dockDetName: serial from field 4, ID from field 11, and the date from fields 0 and 1 put
        /// into exactly one of bump pass, bump fail, cal pass or cal fail, chosen by cal and by
        /// field 5 being exactly Pass. The entry then merges into the list.
        /// </summary>
        private void DockLogSetParseMgcFamily(string[] detFields, string dockSN, bool cal, string dockDetName, string detModel)
        {
            if ((detFields.Count() > 11) && (detFields[3] == dockDetName))
            {
                AlertLogEntry bump = new AlertLogEntry(dateTimeFormat);
                bump.dockSN = dockSN;
                bump.detSN = detFields[4];
                bump.detID = detFields[11];
                bump.detModel = detModel;

                bool pass = detFields[5] == "Pass";
                if (cal)
                {
                    if (pass)
                    {
                        bump.calPassDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                    }
                    else
                    {
                        bump.calFailDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                    }
                }
                else // bump
                {
                    if (pass)
                    {
                        bump.bumpPassDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                    }
                    else
                    {
                        bump.bumpFailDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                    }
                }

                UpdateLogEntryListWith(bump);
            }
        }
        /// <summary>
        /// Same as the multi gas version for lines with more than 14 fields, with the ID in field
        /// 14 and the model built from the serial: SGC- plus the serial's second character, plus +
        /// for Single Gas Clip+. The serial must have at least two characters.
        /// </summary>
        private void DockLogSetParseSgc(string[] detFields, string dockSN, bool cal)
        {
            if (detFields.Count() > 14)
            {
                if ((detFields[3] == "Single Gas Clip") || (detFields[3] == "Single Gas Clip+"))
                {
                    AlertLogEntry bump = new AlertLogEntry(dateTimeFormat);
                    bump.dockSN = dockSN;
                    bump.detSN = detFields[4];
                    bump.detID = detFields[14];
                    // build SGC model from SN
                    byte[] snBytes = Encoding.ASCII.GetBytes(bump.detSN);
                    // For a serial whose second character is Q, a Single Gas Clip+ line gives
                    // SGC-Q+.
                    bump.detModel = "SGC-" + Convert.ToChar(snBytes[1]).ToString() + ((detFields[3] == "Single Gas Clip+") ? "+" : "");

                    bool pass = detFields[5] == "Pass";
                    if (cal)
                    {
                        if (pass)
                        {
                            bump.calPassDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                        }
                        else
                        {
                            bump.calFailDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                        }
                    }
                    else // bump
                    {
                        if (pass)
                        {
                            bump.bumpPassDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                        }
                        else
                        {
                            bump.bumpFailDate = epochTime.StringToEpoch(detFields[0], detFields[1]);
                        }
                    }

                    UpdateLogEntryListWith(bump);
                }
            }
        }

        /// <summary>
        /// Same set splitting as AutoParseDockLog, but only calibration sets give certificates.
        /// </summary>
        private void AutoParseDockCertCals(string filename)
        {
            StreamReader sr = null;
            string resultString;
            var dockBumpCalLogSet = new List<string>();
            bool match = false;
            bool parseError = false;

            if (!File.Exists(filename)) return;

            try { sr = new StreamReader(filename, Encoding.ASCII); } catch (IOException) { }
            if (sr != null)
            {
                while (!sr.EndOfStream && !parseError)
                {
                    resultString = sr.ReadLine();
                    if (resultString == null) resultString = "";
                    match = resultString.IndexOf(",ClipDock,") > 1;
                    if (match)
                    {
                        byte[] lineBytes = Encoding.ASCII.GetBytes(resultString);
                        parseError = (lineBytes[04] != '/')
                            || (lineBytes[07] != '/')
                            || (lineBytes[10] != ',')
                            || (lineBytes[13] != ':')
                            || (lineBytes[16] != ':')
                            || (lineBytes[19] != ',');
                        if (parseError)
                            break;
                    }
                    if (match && (dockBumpCalLogSet.Count <= 2))
                    {
                        dockBumpCalLogSet.Clear();
                        dockBumpCalLogSet.Add(resultString);
                    }
                    else if (match || ((dockBumpCalLogSet.Count >= 2) && sr.EndOfStream))
                    {
                        if (!match) dockBumpCalLogSet.Add(resultString);

                        // Only sets whose first line contains ,Calibration,ClipDock, are passed
                        // on; bump sets are split the same way but discarded. Sets reaching here
                        // hold at least three lines, because both flush paths need that, so the
                        // parsers can read index 1.
                        if (dockBumpCalLogSet[0].IndexOf(",Calibration,ClipDock,") > 1)
                        {
                            // Both parsers get the whole set; each picks out only its own detector
                            // lines.
                            CalCertParseDockLogCalSetMgcFamily(dockBumpCalLogSet);
                            CalCertParseDockLogCalSetSgc(dockBumpCalLogSet);
                        }

                        dockBumpCalLogSet.Clear();

                        if (match) dockBumpCalLogSet.Add(resultString);
                    }
                    else if (dockBumpCalLogSet.Count > 0)
                    {
                        dockBumpCalLogSet.Add(resultString);
                    }
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Reads the dock serial (field 4) and location (field 8) from the header, then walks the
        /// lines. A detector line has more than 15 fields and field 3 containing Multi Gas Clip;
        /// its field 10 must be an integer count of the gas lines that follow. Other lines,
        /// including leftover gas lines, are skipped one at a time.
        /// </summary>
        private void CalCertParseDockLogCalSetMgcFamily(List<string> dockLogSet)
        {
            int i = 0;
            string[] logLineFields = dockLogSet[i].Split(',');
            string dockSn = logLineFields[4];
            string location = logLineFields[8];
            i++;

            while (i < dockLogSet.Count)
            {
                logLineFields = dockLogSet[i].Split(',');
                if ((logLineFields.Count() > 15) && logLineFields[3].Contains("Multi Gas Clip"))
                {
                    // i now points at the first gas line. Certificate models use short names such
                    // as MGC-S and MGC-S+, unlike the alert entry names; a field 3 that only
                    // contains Multi Gas Clip leaves detModel unset.
                    i++; CalCert cl = new CalCert(dateTimeFormat);
                    cl.dockSn = dockSn;
                    cl.location = location;
                    cl.detSn = logLineFields[4];
                    if (logLineFields[3] == "Multi Gas Clip")
                    {
                        cl.detModel = "MGC";
                    }
                    else if (logLineFields[3] == "Multi Gas Clip Pump")
                    {
                        cl.detModel = "MGC Pump";
                    }
                    else if (logLineFields[3] == "Multi Gas Clip Simple")
                    {
                        cl.detModel = "MGC-S";
                    }
                    else if (logLineFields[3] == "Multi Gas Clip Simple+")
                    {
                        cl.detModel = "MGC-S+";
                    }
 
                    cl.detCalDate = logLineFields[0];
                    cl.detCalEpoch = epochTime.StringToEpoch(logLineFields[0], logLineFields[1]);
                    cl.detFw = logLineFields[6];
                    cl.detId = logLineFields[11];
                    cl.twaMethod = logLineFields[13];
                    cl.twaInterval = logLineFields[14];
                    cl.stelInterval = logLineFields[15];
                    cl.detResult = logLineFields[5];
                    // Example: a detector at index 1 with count 2 in a 4-line set moves i to 2; 2
                    // + 2 = 4 is not over 4, so entries 2 and 3 are read and i ends at 4.
                    int gasLinesCount = int.Parse(logLineFields[10]);
                    // This break leaves the while loop, so this certificate is not saved and later
                    // detectors in the set are not read.
                    if ((i + gasLinesCount) > dockLogSet.Count) break; // not enough entries to pick up gas cal data
                    for (int gasCalsCounter = 0; gasCalsCounter < gasLinesCount; gasCalsCounter++)
                    {
                        // i advances only after a line is accepted as a gas line, so a rejected
                        // line is rechecked as a detector.
                        logLineFields = dockLogSet[i].Split(',');
                        // A gas line has more than 14 fields and an empty field 3; anything else
                        // ends the gas lines early, and the certificate is still saved with the
                        // gases read so far.
                        if ((logLineFields.Count() <= 14) || (logLineFields[3] != "")) break;
                        i++; CalCertGasEntry _cg = new CalCertGasEntry();
                        _cg.type = logLineFields[4];
                        _cg.result = logLineFields[5];
                        _cg.gasLot = logLineFields[7];
                        _cg.gasExpiry = logLineFields[8];
                        _cg.concentraton = logLineFields[9];
                        _cg.enabled = logLineFields[10];
                        _cg.low = logLineFields[11];
                        _cg.high = logLineFields[12];
                        _cg.stel = logLineFields[13];
                        _cg.twa = logLineFields[14];
                        cl.AddGas(_cg);
                    }
                    this.CalCertList.UpdateOrAddIfNew(cl);
                }
                else i++; 
            }
        }
        /// <summary>
        /// Same layout rules as the multi gas parser for lines with more than 14 fields whose field
        /// 3 contains Single Gas Clip, but as a do-while: it reads index 1 before testing the
        /// bound, which the three-line minimum of every calibration set covers.
        /// </summary>
        private void CalCertParseDockLogCalSetSgc(List<string> dockLogSet)
        {
            int i = 0;
            string[] logLineFields = dockLogSet[i].Split(',');
            string dockSn = logLineFields[4];
            string location = logLineFields[8];
            i++;
            do
            {
                logLineFields = dockLogSet[i].Split(',');
                if ((logLineFields.Count() > 14) && logLineFields[3].Contains("Single Gas Clip"))
                {
                    // i is advanced past the detector line here, and stepped back after the gas
                    // lines so that the loop's ++i lands on the line that follows them.
                    i++; CalCert cl = new CalCert(dateTimeFormat);
                    cl.dockSn = dockSn;
                    cl.location = location;
                    cl.detSn = logLineFields[4];
                    // build SGC model from SN
                    byte[] snBytes = Encoding.ASCII.GetBytes(cl.detSn);
                    cl.detModel = "SGC-" + Convert.ToChar(snBytes[1]).ToString() + ((logLineFields[3] == "Single Gas Clip+") ? "+" : "");
                    cl.detCalDate = logLineFields[0];
                    cl.detCalEpoch = epochTime.StringToEpoch(logLineFields[0], logLineFields[1]);
                    cl.detFw = logLineFields[6];
                    // The ID is field 14 here, not field 11 as in multi gas lines.
                    cl.detId = logLineFields[14];
                    cl.detResult = logLineFields[5];
                    int gasLinesCount = int.Parse(logLineFields[10]);
                    // As in the multi gas parser, this break ends the do-while and the certificate
                    // is not saved.
                    if ((i + gasLinesCount) > dockLogSet.Count) break; // not enough entries to pick up gas cal data
                    for (int gasCalsCounter = 0; gasCalsCounter < gasLinesCount; gasCalsCounter++)
                    {
                        // i advances only after a line is accepted as a gas line, as in the multi
                        // gas parser.
                        logLineFields = dockLogSet[i].Split(',');
                        if ((logLineFields.Count() <= 14) || (logLineFields[3] != "")) break;
                        i++; CalCertGasEntry _cg = new CalCertGasEntry();
                        _cg.type = logLineFields[4];
                        _cg.result = logLineFields[5];
                        _cg.gasLot = logLineFields[7];
                        _cg.gasExpiry = logLineFields[8];
                        _cg.concentraton = logLineFields[9];
                        // Single gas lines carry no enabled flag, STEL or TWA; enabled is fixed,
                        // high comes from field 10 and low from field 11.
                        _cg.enabled = "Enabled";
                        _cg.low = logLineFields[11];
                        _cg.high = logLineFields[10];
                        cl.AddGas(_cg);
                    }
                    this.CalCertList.UpdateOrAddIfNew(cl);
                    // Example: a detector at index 3 with 2 gas lines leaves i at 6; stepping back
                    // to 5 lets ++i resume at 6.
                    i--;
                }
            }
            while (++i < dockLogSet.Count);
        }

        /// <summary>
        /// Rewrites a single gas CSV log into the line layout AutoParseDetLog reads from the multi
        /// gas parser: an Event log heading, then per alarm a date-time line, a line starting with
        /// the duration in seconds and a dash, a gas line naming sensor and alarm level, and a
        /// blank line. The returned array always starts with Event log.
        /// </summary>
        private string[] SgcDetectorEventLogStringArray(string filename)
        {
            string[] lines = {""};
            string result = "Event log\r\n";
            string sensorType = "";

            if (!File.Exists(filename)) return result.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // If reading fails, lines stays a single empty string, so only the "Event log" heading is
            // returned.
            try { lines = File.ReadAllText(filename).Split(new string[] { "\r\n" }, StringSplitOptions.None); }
            catch (Exception) { Console.WriteLine("Read SGC Log failed."); }

            for (int i = 0; i < lines.Length; i++)
            {
                string[] logLineFields = lines[i].Split(',');
                // The Serial Number row sets the sensor label from the serial's second character;
                // any other character leaves it empty, and the gas lines then match no gas in
                // AutoParseDetLog.
                if ((logLineFields.Length == 2) && (logLineFields[0] == "Serial Number"))
                {
                    byte[] snBytes = Encoding.ASCII.GetBytes(logLineFields[1]);
                    if(snBytes[1] == 'H') sensorType = "H2S";
                    else if(snBytes[1] == 'C') sensorType = "CO";
                    else if (snBytes[1] == 'O') sensorType = "O2";
                }
                else if ((logLineFields.Length == 6) && logLineFields[0].StartsWith("20") && (logLineFields[2] == "No"))
                {
                    // Event rows have six fields, a date starting with 20 and No in field 2, with
                    // the duration as hours:minutes:seconds in field 3. Rows whose duration lacks
                    // two colons are skipped.
                    string durationString = logLineFields[3];
                    int firstColon = durationString.IndexOf(':');
                    int lastColon = durationString.LastIndexOf(':');
                    if (firstColon > 0 && lastColon > firstColon)
                    {
                        // Date and time joined by one space; a 10-character date and 8-character
                        // time give the 19 characters AutoParseDetLog requires.
                        result = result + logLineFields[0] + " " + logLineFields[1] + "\r\n";
                        string hours = durationString.Substring(0, firstColon);
                        string minutes = durationString.Substring(firstColon + 1, lastColon - firstColon - 1);
                        string seconds = durationString.Substring(lastColon + 1);
                        // Example: 1:02:03 gives 3600 + 120 + 3 = 3723, written as 3723-second
                        // duration event.
                        int duration = Convert.ToInt32(hours) * 3600 + Convert.ToInt32(minutes) * 60 + Convert.ToInt32(seconds);
                        result = result + duration.ToString() + "-second duration event\r\n";
                        string alrm = "LOW Alarm";
                        // Anything other than High Alarm in field 5 is reported as LOW Alarm.
                        if (logLineFields[5] == "High Alarm") alrm = "HIGH Alarm";
                        result = result + sensorType + ": " + alrm + ", peak reading = " + logLineFields[4];
                        result += (sensorType == "O2") ? "%O2\r\n\r\n" : "ppm\r\n\r\n";
                    }
                }
                
            }
            // Splitting on CRLF leaves a trailing empty element after the final blank line.
            return result.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Each detector log counts as one progress step.
        /// </summary>
        private void AutoParseDetLogs()
        {
            foreach (string filename in listDetLogFileNames)
            {
                AutoParseDetLog(filename);

                progressLogsParsed++;
                UpdateProgress();
            }
        }

        /// <summary>
        /// Builds one alert entry per detector file. Event lines come from the single gas converter
        /// for .csv files and from the log parser otherwise; both follow the same layout, so one
        /// scan handles either.
        /// </summary>
        private void AutoParseDetLog(string filename)
        {
            AlertLogEntry logEntry = new AlertLogEntry(dateTimeFormat);
            int logDate, durationSeconds;

            string[] logEventStringArray = filename.EndsWith(".csv") ?
                SgcDetectorEventLogStringArray(filename) : MgcDetectorEventLogStringArray(filename);

            int slashIndex = filename.LastIndexOf(Path.DirectorySeparatorChar);
            int dashIndex = filename.LastIndexOf('-');
            // The serial is the text after the last dash or path separator and before the last
            // dot. For "...\M-ABC123.xlsx" that gives "ABC123".
            int startSN = Math.Max(slashIndex, dashIndex) + 1;
            int dotIndex = filename.LastIndexOf('.');
            logEntry.detSN = filename.Substring(startSN, dotIndex - startSN);

            // Scans for the Event log heading, then treats every 19-character line starting with
            // 20 as an event time. The next line starts with the duration in seconds before a
            // dash, and up to four lines after it, ending at a blank line, name the gas and alarm.
            // The bounds keep i + 1 inside the array.
            int logLen = logEventStringArray.Length;
            int i = 0;
            while (i < (logLen - 4))
            {
                if (logEventStringArray[i] == "Event log")
                {
                    while (++i < (logLen - 3))
                    {
                        if ((logEventStringArray[i].Length == 19) && logEventStringArray[i].Substring(0,2) == "20")
                        {
                            logDate = epochTime.StringToEpoch(logEventStringArray[i]);
                            dashIndex = logEventStringArray[i + 1].IndexOf('-');
                            // Example: 3723-second duration event gives 3723.
                            durationSeconds = Convert.ToInt32(logEventStringArray[i + 1].Substring(0, dashIndex));
                            // Events before eventEpochLimit are passed over without touching the
                            // totals or detLogDate.
                            if (eventEpochLimit <= logDate)
                            {
                                // Each channel line adds the whole event duration to every counter
                                // it matches, so one event can add to several gases.
                                for (int ch = i + 2, chCount = 0; ((chCount < 4) && (ch < logLen)); ch++, chCount++)
                                {
                                    if (logEventStringArray[ch] == "") break;

                                    if (logEventStringArray[ch].Contains("H2S:"))
                                    {
                                        // detLogDate takes the date of each counted event in turn,
                                        // so it ends as the date of the last counted event in file
                                        // order.
                                        logEntry.detLogDate = logDate;
                                        if (logEventStringArray[ch].Contains("LOW Alarm"))
                                        {
                                            logEntry.H2SLow += durationSeconds;
                                        }
                                        // MULTI Alarm adds the duration to both the High and the
                                        // TWA totals, for H2S and CO alike.
                                        if (logEventStringArray[ch].Contains("HIGH Alarm")
                                            || logEventStringArray[ch].Contains("MULTI Alarm"))
                                        {
                                            logEntry.H2SHigh += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("TWA Alarm")
                                            || logEventStringArray[ch].Contains("MULTI Alarm"))
                                        {
                                            logEntry.H2STWA += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("STEL Alarm"))
                                        {
                                            logEntry.H2SSTEL += durationSeconds;
                                        }
                                    }

                                    if (logEventStringArray[ch].Contains("CO:"))
                                    {
                                        logEntry.detLogDate = logDate;
                                        if (logEventStringArray[ch].Contains("LOW Alarm"))
                                        {
                                            logEntry.COLow += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("HIGH Alarm")
                                            || logEventStringArray[ch].Contains("MULTI Alarm"))
                                        {
                                            logEntry.COHigh += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("TWA Alarm")
                                            || logEventStringArray[ch].Contains("MULTI Alarm"))
                                        {
                                            logEntry.COTWA += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("STEL Alarm"))
                                        {
                                            logEntry.COSTEL += durationSeconds;
                                        }
                                    }

                                    if (logEventStringArray[ch].Contains("O2:"))
                                    {
                                        logEntry.detLogDate = logDate;
                                        if (logEventStringArray[ch].Contains("LOW Alarm"))
                                        {
                                            logEntry.O2Low += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("HIGH Alarm"))
                                        {
                                            logEntry.O2High += durationSeconds;
                                        }
                                    }

                                    if (logEventStringArray[ch].Contains("LEL:"))
                                    {
                                        logEntry.detLogDate = logDate;
                                        if (logEventStringArray[ch].Contains("LOW Alarm"))
                                        {
                                            logEntry.LELLow += durationSeconds;
                                        }
                                        if (logEventStringArray[ch].Contains("HIGH Alarm"))
                                        {
                                            logEntry.LELHigh += durationSeconds;
                                        }
                                    }
                                }
                            }
                            // Skips the duration line; the loop's ++i then moves to the first
                            // channel line, which is checked again as a possible event time.
                            i++;
                        }
                    }
                }
                else i++;
            }
            // The entry is merged only when detLogDate is non-zero, which the scan sets only for
            // counted channel lines.
            if (logEntry.detLogDate != 0) UpdateLogEntryListWith(logEntry);
        }
        /// <summary>
        /// Writes each entry's CSV form to the console, one line per entry.
        /// </summary>
        private void LogEntryListToConsole()
        {
            for (int i = 0; i < alertLogEntryList.Count; i++)
            {
                Console.WriteLine(alertLogEntryList[i].toCSVString());
            }
        }

        /// <summary>
        /// Offers the entry to each existing entry in list order; the first whose UpdateWith
        /// returns true takes it and the search stops. When none accepts, it is appended, so what
        /// counts as the same detector is decided by AlertLogEntry.UpdateWith.
        /// </summary>
        private void UpdateLogEntryListWith(AlertLogEntry logEntry)
        {                 
            bool updated = false;
            for (int i = 0; i < alertLogEntryList.Count; i++)
            {
                updated = alertLogEntryList[i].UpdateWith(logEntry);
                if (updated) break;
            }
            if(!updated) alertLogEntryList.Add(logEntry);
        }

        /// <summary>
        /// Opens the document and head and holds the stylesheet. It leaves the head open, because
        /// HtmlReportStart adds the sorting script and closes it.
        /// </summary>
        private string htmlPrefixAndStyle = @"<!DOCTYPE html><html><head><style>
h1{
    font-family: Arial, Helvetica, sans-serif;
    font-size:120%;
}

h2{
    font-family: Arial, Helvetica, sans-serif;
    font-size:90%;
}

table{
    font-family: Arial, Helvetica, sans-serif;
    font-size:75%;
}

table, th, td {
    border: 1px solid gray; border-collapse:collapse;
    font: Arial;
}
p{
    font-family: Arial, Helvetica, sans-serif;
    font-size:65%;
}

.p{
    background: url('data:image/gif;base64,R0lGODlhEAAQAIQRAABMAABdAABhAABkAABnAABqAABrAABtAAB8AAB+AACAAACCAACEAACXAACYAACaAACsAP///////////////////////////////////////////////////////////yH5BAEKAB8ALAAAAAAQABAAAAU74CeOZGmeIoGayUoKjDsqiiwqiP0JS20zi5PjQUIETRCaQHRooQ6KWK/hWiwAi5hrQFMEbD2DrnDU2UIAOw==')
    center left no-repeat; )
    height: 14px;
    text-indent:1.5em;
    color: green;
    text-align:center;
}

.f{
    background:url('data:image/gif;base64,R0lGODlhEAAQAIABAP8AAP///yH5BAEKAAEALAAAAAAQABAAAAImjGGpC70fGoJMJjkVjvbhT31OCFJHZ3IoJI6e02pui6xnxqUXnhYAOw==')
    center left no-repeat;)
    height: 14px;
	text-indent:1.5em;
    color: red;
    text-align:center;
}

.g{
    color: LightGray;
    text-align:center;
}

.n{
    text-align:center;
}
</style>
";  // html style without <body> tag

        /// <summary>
        /// Header of the sortable table with 22 columns. The first, Alert, is written by the report
        /// methods as New, Old or None; each row string from SummaryStringHtml must supply the
        /// other 21 cells in this order.
        /// </summary>
        private string htmlTablePrefix = @"<table class=""sortable"">
  <tr>
   <th width=40x>Alert</th>
   <th width=90x>Det. Model</th>
   <th width=90x>Det. SN</th>
   <th width=90px>Dock SN</th>
   <th width=210px>Det. ID</th>
   <th width=140px>Bump Pass</th>
   <th width=140px>Bump Fail</th>
   <th width=140px>Cal Pass</th>
   <th width=140px>Cal Fail</th>
   <th width=140px>Last Alert Event</th>
   <th width=60px>H2S STEL</th>   
   <th width=60px>H2S TWA</th>
   <th width=60px>H2S High</th>   
   <th width=60px>H2S Low</th>
   <th width=60px>CO STEL</th>
   <th width=60px>CO TWA</th> 
   <th width=60px>CO High</th>   
   <th width=60px>CO Low</th>
   <th width=60px>O2 High</th>   
   <th width=60px>O2 Low</th>
   <th width=60px>LEL High</th>   
   <th width=60px>LEL Low</th>
  </tr>";   // table hearder lines

        /// <summary>
        /// Builds everything up to and including the table header: style, the sorting script from
        /// resources, a title stamped with the local time of writing, and a note added by script so
        /// it shows only where scripts run.
        /// </summary>
        private string HtmlReportStart()
        {
            return htmlPrefixAndStyle
                + @"<script>" + Properties.Resources.sorttableMin + @"</script>"
                + @"</head>"
                + @"<body>"
                + "<h1>DALRERIX Ethernet Manager Update ("
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                + @")</h1>"
                + @"<h2 style=""color:blue""><br>All detectors:</h2>"
                + @"<p id=""jsText""></p><script>document.getElementById(""jsText"").innerHTML = ""Click on column heading to resort."";</script>"
                + htmlTablePrefix;
        }

        /// <summary>
        /// Writes rows grouped New, then Old, then None. Each order array holds positions in
        /// alertLogEntryList, which index the HTML rows because LogHtmlToStringArray and
        /// LogAlertsToStringArray walk that list in the same order. Only the first newCount,
        /// oldCount and goodCount items are read. A write failure shows a message box and leaves
        /// Status as it was.
        /// </summary>
        private void HtmlReportOrdered(string fileName, 
            int[] orderOfNew, int newCount, int[] orderOfOld, int oldCount, int[] orderOfGood, int goodCount)
        {
            string[] htmlString = LogHtmlToStringArray();
            string htmlReport = HtmlReportStart();
            if (newCount > 0)
            {
                for (int index = 0; index < newCount; index++)
                {
                    htmlReport += "<tr><td>New</td>";
                    htmlReport += htmlString[orderOfNew[index]];
                    htmlReport += "</tr>\r\n";
                }
            }
            if (oldCount > 0)
            {
                for (int index = 0; index < oldCount; index++)
                {
                    htmlReport += "<tr><td>Old</td>";
                    htmlReport += htmlString[orderOfOld[index]];
                    htmlReport += "</tr>\r\n";
                }
            }
            if (goodCount > 0)
            {
                for (int index = 0; index < goodCount; index++)
                {
                    htmlReport += "<tr><td>None</td>";
                    htmlReport += htmlString[orderOfGood[index]];
                    htmlReport += "</tr>\r\n";
                }
            }
            htmlReport += "</table>";
            htmlReport += "</body></html>\r\n";
            // write to log folder
            try { File.WriteAllText(fileName, htmlReport); }
            catch (Exception e) { MessageBox.Show("WriteAllText HtmlReportOrdered catch, message:" + e.Message); }
        }
        /// <summary>
        /// Writes rows in list order, labelling each New or None from the summary at the same
        /// index; logEntryAlerts must hold at least one item per list entry.
        /// </summary>
        private void HtmlReport(string fileName, string[] logEntryAlerts)
        {
            string htmlReport = HtmlReportStart();
            string[] htmlString = LogHtmlToStringArray();
            for (int index = 0; index < htmlString.Length; index++)
            {
                // A detector with nothing over its alert limits is "None", as in HtmlReportOrdered.
                htmlReport += (logEntryAlerts[index] == "") ? "<tr><td>None</td>" : "<tr><td>New</td>";
                htmlReport += htmlString[index];
                htmlReport += "</tr>\r\n";
            }
            htmlReport += "</table>";
            htmlReport += "</body></html>\r\n";
            // write to log folder
            try { File.WriteAllText(fileName, htmlReport); }
            catch (Exception e)
            {
                // An access-denied error, recognised by its message text, goes into Status so
                // DoWork returns it in place of the done text; any other error shows a message
                // box.
                if (e.Message.StartsWith("Access to the path") && e.Message.EndsWith("is denied."))
                {
                    this.Status = "Please meke sure Local Destination is set properly\r\n" + e.Message;
                }
                else
                {
                    MessageBox.Show("WriteAllText HtmlReport catch, message:" + e.Message);
                }
            }
        }
 
        /// <summary>
        /// Builds the text report from the current summaries and the previous text report in
        /// logPath. A summary counts as Old only if the identical line appears in the previous
        /// report, so any change in its text makes it New; an empty summary means no alert and is
        /// None. New lines are listed before Old ones, one per line, which lets the next run find
        /// them.
        /// </summary>
        private void LogAlertsUpdateReport()
        {
            string reportFileName = logPath + "\\DALRERIX Report.txt";
            string[] reportPrevious = { "" };
            string[] logEntryAlerts = LogAlertsToStringArray();
            string report = "";
            bool	reportFileNameRead = false;
            bool	found = false;

            // A report that exists but cannot be read is treated as missing.
            if (File.Exists(reportFileName))
            {
                try {
                    reportPrevious = File.ReadAllText(reportFileName).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    reportFileNameRead = true;
                }
                catch (Exception) { }
            }
            if (reportFileNameRead && reportPrevious != null && reportPrevious.Length > 0)
            {
                // An empty summary array means the list itself is empty, so the HTML table gets no
                // rows.
                if(logEntryAlerts == null || logEntryAlerts.Length == 0) 
                {
                    report += "No current alerts to report.\r\n";
                    // With nothing to compare, every row with an alert is labelled "New" in the HTML.
                    HtmlReport(logPath + "\\Report.html", logEntryAlerts);
                }
                else
                {
                    // Each array is sized for every entry, since all of them could fall into one
                    // group.
                    int[] orderOfNew = new int[logEntryAlerts.Length];
                    int newIndex = 0;
                    int[] orderOfOld = new int[logEntryAlerts.Length];
                    int oldIndex = 0;
                    int[] orderOfGood = new int[logEntryAlerts.Length];
                    int goodIndex = 0;
                    for (int index = 0; index < logEntryAlerts.Length; index++)
                    {
                        if (logEntryAlerts[index] != "")
                        {
                            found = false;
                            // Linear search per alert: with n alerts and m previous lines this
                            // costs up to n times m string comparisons.
                            for (int secondIndex = 0; secondIndex < reportPrevious.Length; secondIndex++)
                            {
                                if (logEntryAlerts[index] == reportPrevious[secondIndex])
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                orderOfOld[oldIndex++] = index;
                            }
                            else
                            {
                                orderOfNew[newIndex++] = index;
                            }
                        }
                        else  // entry seems to be green no alerts
                        {
                            orderOfGood[goodIndex++] = index;
                        }
                    }
                    HtmlReportOrdered(logPath + "\\Report.html", orderOfNew, newIndex, orderOfOld, oldIndex, orderOfGood, goodIndex);

                    if (newIndex > 0)
                    {
                        report += "New or updated alerts:\r\n";
                        for (int index = 0; index < newIndex; index++)
                        {
                            report += logEntryAlerts[orderOfNew[index]] + "\r\n";
                        }
                    }
                    else
                    {
                        report += "No new alerts.\r\n";
                    }
                    if (oldIndex > 0)
                    {
                        report += "\r\nPreviously reported still active alerts:\r\n";
                        for (int index = 0; index < oldIndex; index++)
                        {
                            report += logEntryAlerts[orderOfOld[index]] + "\r\n";
                        }
                    }
                    else // no "old" alerts
                    {
                        report += "\r\n No previously reported still active alerts found.\r\n";
                    }  
                }
            }
            else // reportFileNameRead == false, report is everything new
            {
                // Without a previous report every summary is written, including empty ones, which
                // become blank lines.
                report += "Previous report was not found\r\n";
                if (logEntryAlerts == null || logEntryAlerts.Length == 0)
                {
                    report += "No alerts detected\r\n";
                }
                else
                {
                    report += "New alerts:\r\n";
                    for (int index = 0; index < logEntryAlerts.Length; index++)
                    {
                        report += logEntryAlerts[index] + "\r\n";
                    }
                }
                HtmlReport(logPath + "\\Report.html", logEntryAlerts);
           }
            // A failed write is reported in Status; the next run still finds the older report, or
            // none at all, and classifies against it.
            try { File.WriteAllText(reportFileName, report); }
            catch (Exception e) { this.Status = e.Message; };
        }

        /// <summary>
        /// Row cells only by default; the report methods add the tr tags and the Alert cell
        /// themselves.
        /// </summary>
        private string[] LogHtmlToStringArray(bool withRowTags = false)
        {
            string[] logAlertsStringArray = new string[alertLogEntryList.Count];
            for (int i = 0; i < alertLogEntryList.Count; i++)
            {
                logAlertsStringArray[i] = alertLogEntryList[i].SummaryStringHtml(alertLimits, withRowTags); 
            }
            return logAlertsStringArray;
        }
        
        /// <summary>
        /// Same order as LogHtmlToStringArray, so index i in both refers to the same entry.
        /// </summary>
        private string[] LogAlertsToStringArray()
        {
            string[] logAlertsStringArray = new string[alertLogEntryList.Count];
            for (int i = 0; i < alertLogEntryList.Count; i++)
            {
                logAlertsStringArray[i] = alertLogEntryList[i].SummaryString(alertLimits);
            }
            return logAlertsStringArray;
        }

        /// <summary>
        /// Every summary, including empty ones, each followed by CRLF.
        /// </summary>
        private string LogAlertsToString()
        {
            string result = "";
            for (int i = 0; i < alertLogEntryList.Count; i++)
            {
                result += alertLogEntryList[i].SummaryString(alertLimits);
                result += "\r\n";
            }
            return result;
        }

        /// <summary>
        /// Extracts the block from a detector file through the log parser, parses it and returns
        /// the result at parsedResultIndex, index 2 by default, which AutoParseDetLog scans for the
        /// Event log heading, when at least three results come back. An unreadable block or fewer
        /// results gives an empty string.
        /// </summary>
        private string DetectorEventLogString(string fileName, int parsedResultIndex = 2)
        {

            LogParser.LogParser lp = new LogParser.LogParser(false);
            ParsingReturnStatusWithStrings lpStatus;
            byte[] logBuffer = lp.ExtractBlock(fileName, '\0', "");
            if (logBuffer != null)
            {
                lpStatus = lp.ParseLog(logBuffer);
                if (lpStatus.ParsedResults.Count >= 3)
                    return lpStatus.ParsedResults[parsedResultIndex];
            }
            return "";
        }

        /// <summary>
        /// Splits on Environment.NewLine; an empty result becomes a one-element array with no Event
        /// log heading, so AutoParseDetLog counts nothing for that file.
        /// </summary>
        private string[] MgcDetectorEventLogStringArray(string fileName, int parsedResultIndex = 2)
        {
            string logEntry = DetectorEventLogString(fileName, parsedResultIndex);
            return logEntry.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
        }
    }
}
