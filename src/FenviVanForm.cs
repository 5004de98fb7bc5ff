using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using FenviVan.Utils;
using System.Globalization;

namespace FenviVan
{
    public partial class FenviVanForm : Form
    {
        private List<LogFile> LogFiles { get; set; }

        private string LogDest { get; set; }
        private string InventoryFile { get; set; }
        private FenviVan.EpochTime epochTime = new FenviVan.EpochTime();

        private DateTime _lastRbClick = DateTime.MinValue;

        private readonly string[] _sgcGasTypes = { "h2s", "co", "o2" };
        private readonly string[] _mgcGasTypes = { "h2s", "co", "o2", "lel" };
        private readonly string[] _mgcCtrlNames = { "H2s", "Co", "O2", "Lel", "Unit" };

        private bool ethDockEnabled = true;

        private string[] _gasTypes = { "H2S", "CO", "O2", "LEL" };

        private EthDockList managerEthDockList = new EthDockList();
        private int EthDockSearchSecPerMin = 60;
        private bool EthDockSearchWorkerFastSearch = true;
        private int EthDockSearchDiscoveryPort = 1900;

        private autoState autoStateCompleted = autoState.idle;
        private System.Windows.Forms.Timer autoTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer autoStartupTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer autoTimerFromBgWorker = new System.Windows.Forms.Timer();
        private bool pollScheduleChanged = true;

        private const string DalrerixSgcName = "ts-sgc";
        private string _dockFolderName;
        private string _dockFileName;
        private string _sgcFolderName;
        private string _usbPath;
        private object _lastRbControl;

        private IrWorker irWorker;
        private EthWorker ethWorker;
        /// <summary>
        /// Set when a job list starts, so Cancel goes to the worker that runs it.
        /// </summary>
        private bool usingIrBgWorker;
        private volatile bool irWorking;

        private NumericUpDown numGasses;
        private List<DalrerixGasOption> _gasOptions;
        private List<Config.ConfigElements> defaults;

        private StreamWriter StandardOutput;
        private TextBoxStreamWriter consoleTabWriter;

        /// <summary>
        /// Discovery runs on its own worker. EthDockSearchTime is the listen window per adapter in
        /// seconds; the flag is cleared on the worker thread, so closing the form never waits on
        /// the UI thread's own queue.
        /// </summary>
        private BackgroundWorker ethDockSearchWorker;
        private int EthDockSearchAdapters;
        private int EthDockSearchTime = 3;
        private volatile bool EthDockSearchInProgress;

        public FenviVanForm(string title, string language = "en-us")
        {
            // German is chosen only when the argument is "de" (in any case) or the UI culture name
            // is exactly "de". A regional name such as "de-DE" falls through to English.
            if (language.ToLower() == "de" || CultureInfo.CurrentUICulture.Name == "de")
            {
                Properties.Settings.Default.Language = "de";
            }
            else
            {
                Properties.Settings.Default.Language = "en-us";
            }

            // The culture is set before InitializeComponent so that localized form resources load
            // in the chosen language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(FenviVan.Properties.Settings.Default.Language);

            InitializeComponent();

            languageMgcUnit.DataSource = Enum.GetValues(typeof(MgcLanguages));
            languageMgcPumpUnit.DataSource = Enum.GetValues(typeof(MgcLanguages));
            languageMgcSUnit.DataSource = Enum.GetValues(typeof(MgcLanguages));

            verTextBox.Text = @"Version " + Assembly.GetExecutingAssembly().GetName().Version.Major + @"." + Assembly.GetExecutingAssembly().GetName().Version.Minor + @"." + Assembly.GetExecutingAssembly().GetName().Version.Build;

            groupBox21.Visible = false; // remove or disable Groupbox "General Settings" in tabPage "Settings"

            // Settings must be restored before the lines below that read LogDest, such as the
            // calibration certificate restore. Otherwise the path would still be unset there.
            RestoreSettings();
            // Set the form title
            Text = title;
            FormInitBranding();
            SetProgressText("");
            resultBar.Value = 0;
            SetProgressSuccess();
            irWorker = new IrWorker();
            ethWorker = new EthWorker();

            autoTimerFromBgWorker.Tick += new EventHandler(AutoTimerFromBgWorkerElapsed);
            autoTimerFromBgWorker.Stop();

            autoTimer.Tick += new EventHandler(AutoTimerElapsed);
            autoTimer.Stop();
            autoStartupTimer.Tick += new EventHandler(AutoStartupTimerElapsed);
            // At startup the form waits 6.2 seconds before automatic ethernet discovery or a
            // manual connection begins.
            autoStartupTimer.Interval = 6200; // at form startup wait shortly before automatic ethernet discovery and/or manual connection
            autoStartupTimer.Start();

            // The epoch time helper formats dates with the day/month order restored from settings.
            epochTime.dateTimeFormat = DateTimeFormatString();

            // add a hidden number control to hold the # of gasses when dealing with a dock
            // The idea is the user uses the GAS/Conc combos and we'll update the hidden control on demand
            numGasses = new NumericUpDown();
            // This control is never shown. Its Tag names the dock setting it carries, and it is
            // filled from the gas and concentration combos.
            numGasses.Visible = numGasses.Enabled = false;
            numGasses.Tag = "inlet.NumGasses";
            gasOptionPanel.Controls.Add(numGasses);

            _gasOptions = new List<DalrerixGasOption>
            {
                new DalrerixGasOption(gas0, conc0),
                new DalrerixGasOption(gas1, conc1),
                new DalrerixGasOption(gas2, conc2),
                new DalrerixGasOption(gas3, conc3)
            };
            // Initialize the gas options to 4 H2S/CO/O2/LEL combos
            for (int i = 0; i < _gasOptions.Count; i++)
            {
                _gasOptions[i].Gas.Items.Clear();
                _gasOptions[i].Gas.Items.AddRange(_gasTypes);
                // Combo i starts on the i-th gas type, falling back to the first if there are more
                // combos than types.
                _gasOptions[i].Gas.SelectedIndex = i < _gasTypes.Length ? i : 0;
                // Only the first combo must always hold a gas. The others get a blank entry so the
                // user can leave them unused.
                if (i != 0)
                {
                    _gasOptions[i].Gas.Items.Insert(0, string.Empty); // add and empty item so user can blank selection
                    // The blank item inserted at index 0 shifts every entry down by one, so the
                    // selection moves with it. For example, for i = 2 "O2" goes from index 2 to
                    // index 3.
                    _gasOptions[i].Gas.SelectedIndex = _gasOptions[i].Gas.SelectedIndex + 1;
                }

                _gasOptions[i].Gas.SelectedIndexChanged += GasListChanged;
            }

            // This is called once directly so the hidden gas count matches the initial combo
            // selections. The handler is only wired after those selections are made, so it has not
            // yet run.
            GasListChanged(null, null);

            // When ethernet docks are disabled, both the IP selector and the ethernet mode button
            // are hidden.
            if (!ethDockEnabled)
            {
                cbEthernetIPSelection.Visible = false;
                rbOpModeEthernetDock.Visible = false;
            }
            mshaModeMgc.Visible = true;
            mshaModeMgc.Enabled = true;
            mshaModeMgcUnit.Visible = true;
            // The MSHA unit option is enabled only while the MSHA mode box is checked. It is
            // otherwise always shown.
            mshaModeMgcUnit.Enabled = mshaModeMgc.Checked;
            // The other value controls likewise start enabled as their enable boxes say.
            OptionEnablesInit();

            // collect available mgc units/addresses
            // get combo box/unit entries from daily report connections
            // collect addresses for unique mgc units
            AutoReportTabUpdate();

            calCertPreparedBy.Text = "";
            calCertWebBrowser.DocumentText = noPreparedBy;

            mainCalCertList = new CalCertList();
            // The certificate list file lives in the log destination folder restored from
            // settings.
            mainCalCertList.restore(LogDest + "\\calCert.bin");

            dateTimePoll1.Format = DateTimePickerFormat.Custom;
            dateTimePoll1.CustomFormat = "HH:mm";

            // we only want to show times, so set up the time format
            dateTimePoll2.Format = DateTimePickerFormat.Custom;
            dateTimePoll2.CustomFormat = "HH:mm"; // 24-hour time

            // we only want to show times, so set up the time format
            dateTimePoll3.Format = DateTimePickerFormat.Custom;
            dateTimePoll3.CustomFormat = "HH:mm"; // 24-hour time

            // we only want to show times, so set up the time format
            dateTimePoll4.Format = DateTimePickerFormat.Custom;
            dateTimePoll4.CustomFormat = "HH:mm"; // 24-hour time
            UpdateCalCertTab();

            // start up an ethernet dock search on gui startup
            EthDockSearchStart();

            // initialize mode selection controls ... the only initial control available is the mode selection itself
            controlSelection(controlState.NONE);

            // redirect console to console tab by default:
            // ... console out is redirected to the console tab, whereas primary Console.Out (stdout) is redirected to a StreamWriter above the tab windows
            StandardOutput = new StreamWriter(Console.OpenStandardOutput());
            // AutoFlush makes every write reach stdout immediately instead of waiting in the
            // writer's buffer.
            StandardOutput.AutoFlush = true;  // <-- insures immediate reporting
            consoleTabWriter = new TextBoxStreamWriter(tabConsoleTextBox);
            // With capture on, Console output goes to the console tab. Otherwise it goes to real
            // stdout through the flushing writer.
            if (CaptureConsoleOutput.Checked)
            {
                Console.SetOut(consoleTabWriter);
                Console.WriteLine("   " + epochTime.NowDateTime());
            }
            else
            {
                Console.SetOut(StandardOutput);
            }
            // if the dock is selected in the auto poll selection box, make
            // sure the ip address goes into the autoDockPollSelectionTo
            // combo box so we can auto download from active dock selections
            autoDockPollSelectionTocbEthernetIpSelection();

            WriteDefaults();
        }

        private void SetProgressFail()
        {
            resultBar.BarBackColor = Color.FromArgb(255, 0, 0);
            resultBar.BarForeColor = Color.FromArgb(200, 0, 0);
        }

        private void SetProgressWarning()
        {
            resultBar.BarBackColor = Color.FromArgb(255, 255, 0);
            resultBar.BarForeColor = Color.FromArgb(250, 250, 0);
        }

        private void SetProgressSuccess()
        {
            // This four-argument overload takes alpha first, so the back colour is a partly
            // transparent green with alpha 190.
            resultBar.BarBackColor = Color.FromArgb(190, 0x0, 0xE2, 0x00);
            resultBar.BarForeColor = Color.FromArgb(0x22, 0xAA, 0x22);
        }

        /// <summary>
        /// This detects a failure only by matching the exact colours SetProgressFail sets. Changing
        /// either colour there without changing it here makes this always return false.
        /// </summary>
        private bool ProgressBarIsFail()
        {
            return (resultBar.BarBackColor == Color.FromArgb(255, 0, 0) && resultBar.BarForeColor == Color.FromArgb(200, 0, 0));
        }

        private string previousProgressBarUpdate = "";
        private void SetProgressText(string text)
        {
            // if we are only going to next update, only update tab scrolling window once
            // the amount of text in the console grows too large.
            // ... otherwise the gui gets sluggish
            string newtext = System.Text.RegularExpressions.Regex.Replace(text, @"\r\n?|\n", " ... ");
            // Countdown texts containing "next update in:" still update the bar but are kept out
            // of the console log. They repeat often and would flood it.
            if (text.IndexOf("next update in:") < 0)
            {
                if (CaptureConsoleOutput.Checked)
                {
                    if (consoleIncludeProgressLog.Checked == true)
                    {
                        string progress = "      PROGRESS: " + newtext + "\r\n";
                        // Once the console passes 30767 characters, the oldest 2000 are dropped.
                        // This keeps the text box small enough that the GUI stays responsive.
                        if (tabConsoleTextBox.Text.Length > 30767)
                        {
                            // drop the oldest 2000 chars
                            tabConsoleTextBox.Text = tabConsoleTextBox.Text.Substring(2000);
                        }

                        // Identical consecutive progress lines are logged only once.
                        if (!(previousProgressBarUpdate == progress))
                        {
                            previousProgressBarUpdate = progress;
                            tabConsoleTextBox.AppendText(progress);
                        }
                    }
                }
            }

            resultBar.Text = text;
            toolTip.SetToolTip(resultBar, resultBar.Text);
        }

        private void FormInitBranding()
        {
            Icon = Properties.Resources.Dock;
            
            _sgcFolderName = DalrerixSgcName.ToUpper();
            _dockFileName = "ClipDock";
            _dockFolderName = "ClipDock";
            
           
            // The second report tab is captioned with the upper-cased SGC name, the same value
            // used for the SGC folder name.
            reportTab.TabPages[1].Text = DalrerixSgcName.ToUpper();
            // The tags name the dock setting each control maps to: the fourth gas slot's name and
            // its concentration.
            gas3.Tag = "inlet.gas.3.name";
            conc3.Tag = "inlet.gas.3.concentration";
            
        }
        private void FenviVan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancellation is requested first so the wait loop below can end. Settings are then
            // saved before any waiting happens.
            ethDockSearchWorker.CancelAsync();
            SaveSettings();
                        
            // This estimates the search length so the bar can show shutdown progress. With several
            // adapters each one costs a full search time. For example, 2 adapters at 10 gives 20.
            int searchTime = EthDockSearchAdapters > 0 ? (EthDockSearchAdapters * EthDockSearchTime) : EthDockSearchTime;
            int i = 1;

            if (EthDockSearchInProgress)
            {
                SetProgressSuccess();
                SetProgressText(" Shutting down background dock discovery. ");
                resultBar.Value = 0;
            }
            // This loop blocks the UI thread until the background search reports it has finished.
            // CancelAsync above only asks it to stop, so closing waits here rather than ending
            // mid-search.
            while (EthDockSearchInProgress)
            {
                Thread.Sleep(1000);
                i++;
                // After i seconds the bar shows i * 100 / searchTime percent. It is held at 96 so
                // it never looks complete while the loop is still waiting. With searchTime 20, i =
                // 11 shows 55.
                int val = i * 100 / searchTime;
                resultBar.Value = val < 96 ? val : 96;
            }
        }

        /// <summary>
        /// Starts the background dock discovery. It searches at once, again soon after a mode
        /// change, and otherwise every EthDockSearchSecPerMin seconds until the form closes.
        /// </summary>
        private void EthDockSearchStart()
        {
            ethDockSearchWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            ethDockSearchWorker.DoWork += EthDockSearchDoWork;
            ethDockSearchWorker.ProgressChanged += EthDockSearchProgressChanged;
            EthDockSearchInProgress = true;
            ethDockSearchWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the discovery worker. It writes nothing to the console itself: the console tab
        /// writes through the UI thread, which the closing form holds until this loop has ended.
        /// </summary>
        private void EthDockSearchDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            try
            {
                while (!worker.CancellationPending)
                {
                    EthDockSearchWorkerFastSearch = false;
                    var locator = new SsdpEthDockLocator(EthDockSearchDiscoveryPort);
                    EthDockSearchAdapters = locator.AdapterUpdateCount();
                    locator.LocateEthDocks(EthDockSearchTime, 300, false);
                    worker.ReportProgress(0, locator);
                    for (int ms = 0; ms < EthDockSearchSecPerMin * 1000 && !worker.CancellationPending && !EthDockSearchWorkerFastSearch; ms += 100)
                    {
                        Thread.Sleep(100);
                    }
                }
                e.Cancel = true;
            }
            finally
            {
                EthDockSearchInProgress = false;
            }
        }

        /// <summary>
        /// Merges the docks of one search into the known docks, drops those not seen for three
        /// search periods, and shows them in the dock combo and count.
        /// </summary>
        private void EthDockSearchProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var locator = (SsdpEthDockLocator)e.UserState;
            managerEthDockList.UpdateOrAddIfNew(locator.ethDockList);
            managerEthDockList.RemoveStale(3 * EthDockSearchSecPerMin);
            dockCount.Text = managerEthDockList.dockList.Count.ToString();
            if (includeDiscovery.Checked)
            {
                locator.ListAdapterIpAddressList();
                if (managerEthDockList.dockList.Count == 0)
                    Console.WriteLine(Properties.Resources.FenviVan_Eth_Dock_Search_No_Docks_Found__);
                else
                    managerEthDockList.ConsoleDump();
            }
            autoDockPollSelectionTocbEthernetIpSelection();
        }

        /// <summary>
        /// The IP part of a dock entry: the text in brackets of a discovered dock ("SN (IP) model |
        /// location"), or the whole entry when it is a bare IP.
        /// </summary>
        private static string EthDockIpText(string dock)
        {
            var match = Regex.Match(dock, @"\(([^)]*)\)");
            return (match.Success ? match.Groups[1].Value : dock).Trim();
        }

        /// <summary>
        /// The docks of the poll list, one IP or dock entry a line.
        /// </summary>
        private List<string> EthDockPollList()
        {
            return autoDockPollSelection.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(d => d.Trim()).Where(d => d.Length > 0).ToList();
        }

        /// <summary>
        /// Fills the dock combo with the docks found by discovery and those of the poll list that
        /// discovery has not found, keeping the dock chosen. A refill is not a new choice, so the
        /// selection handler is held off meanwhile.
        /// </summary>
        private void autoDockPollSelectionTocbEthernetIpSelection()
        {
            var docks = managerEthDockList.dockList.Select(d => d.IdString()).ToList();
            foreach (var dock in EthDockPollList())
            {
                if (!docks.Any(d => EthDockIpText(d) == EthDockIpText(dock)))
                    docks.Add(dock);
            }
            var selected = SelectedEthDockIpText();
            cbEthernetIPSelection.SelectedIndexChanged -= cbEthernetIPSelection_SelectedIndexChanged;
            cbEthernetIPSelection.Items.Clear();
            cbEthernetIPSelection.Items.AddRange(docks.ToArray());
            var same = docks.FirstOrDefault(d => selected.Length > 0 && EthDockIpText(d) == EthDockIpText(selected));
            if (same != null)
                cbEthernetIPSelection.SelectedItem = same;
            else
                cbEthernetIPSelection.Text = selected;
            cbEthernetIPSelection.SelectedIndexChanged += cbEthernetIPSelection_SelectedIndexChanged;
        }

        /// <summary>
        /// True when a dock is chosen or typed at all; whether it is a valid IP is SelectedEthDockIp's
        /// question.
        /// </summary>
        private bool SelectedEthDockIpIsReal()
        {
            return EthDockIpText(SelectedEthDockIpText()).Length > 0;
        }

        /// <summary>
        /// The IPv4 address of the chosen or typed dock, or null when it is not one.
        /// </summary>
        private IPAddress SelectedEthDockIp()
        {
            IPAddress ip;
            var text = EthDockIpText(SelectedEthDockIpText());
            if (text.Split('.').Length == 4 && IPAddress.TryParse(text, out ip))
            {
                return ip;
            }
            return null;
        }

        private string SelectedEthDockIpText()
        {
            return cbEthernetIPSelection.Text.Trim();
        }

        /// <summary>
        /// Another dock is chosen: the log list shown was the last dock's.
        /// </summary>
        private void cbEthernetIPSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            LogTabClearFileList();
        }

        private void cbEthernetIPSelection_SelectedKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LogTabClearFileList();
            }
        }

        /// <summary>
        /// Adds the typed dock IP to the poll list and so to the dock combo.
        /// </summary>
        private void ethAddButton_Click(object sender, EventArgs e)
        {
            var docks = EthDockPollList();
            var dock = SelectedEthDockIpText();
            if (SelectedEthDockIp() != null && !docks.Any(d => EthDockIpText(d) == EthDockIpText(dock)))
            {
                docks.Add(dock);
                autoDockPollSelection.Text = string.Join("\r\n", docks);
                autoDockPollSelectionTocbEthernetIpSelection();
            }
        }

        /// <summary>
        /// Removes the chosen dock from the poll list, the known docks (and their count) and the dock
        /// combo.
        /// </summary>
        private void ethRemoveButton_Click(object sender, EventArgs e)
        {
            var ip = EthDockIpText(SelectedEthDockIpText());
            autoDockPollSelection.Text = string.Join("\r\n", EthDockPollList().Where(d => EthDockIpText(d) != ip));
            managerEthDockList.dockList.RemoveAll(d => d.ethDockIp.ToString() == ip);
            dockCount.Text = managerEthDockList.dockList.Count.ToString();
            cbEthernetIPSelection.Text = string.Empty;
            autoDockPollSelectionTocbEthernetIpSelection();
        }

        /// <summary>
        /// Adds the docks found by discovery to the poll list, those not in it yet.
        /// </summary>
        private void bImportDiscoveredDocks_Click(object sender, EventArgs e)
        {
            var docks = EthDockPollList();
            foreach (var dock in managerEthDockList.dockList)
            {
                if (!docks.Any(d => EthDockIpText(d) == dock.ethDockIp.ToString()))
                    docks.Add(dock.IdString());
            }
            autoDockPollSelection.Text = string.Join("\r\n", docks);
        }

        private void ReadPrevButton_Click(object sender, EventArgs e)
        {
            EthDockStep(-1);
            ReadButton_Click(sender, e);
        }

        private void ReadNextButton_Click(object sender, EventArgs e)
        {
            EthDockStep(1);
            ReadButton_Click(sender, e);
        }

        /// <summary>
        /// Chooses the dock step places after the chosen one in the dock combo, wrapping round;
        /// with none chosen, the first (forward) or the last (back).
        /// </summary>
        private void EthDockStep(int step)
        {
            int count = cbEthernetIPSelection.Items.Count;
            if (count > 0)
            {
                int index = cbEthernetIPSelection.SelectedIndex;
                cbEthernetIPSelection.SelectedIndex = index < 0 ? (step > 0 ? 0 : count - 1) : (index + step + count) % count;
            }
        }

        private void RestoreSettings()
        {
            toolStripAutoFileListing.Checked = Properties.Settings.Default.toolStripAutoFileListing;
            deleteFromDockAfterDownloadToolStripMenuItem.Checked = Properties.Settings.Default.LogDeleteAfterDownload;     
            LogDest = Properties.Settings.Default.LogDest;
            InventoryFile = Properties.Settings.Default.InventoryFile;

            discoveryPort.Value = Properties.Settings.Default.autoDiscoveryPort;
            EthDockSearchDiscoveryPort = Properties.Settings.Default.autoDiscoveryPort;

            dateTimePoll1.Value = Properties.Settings.Default.poleTime1;
            dateTimePoll2.Value = Properties.Settings.Default.poleTime2;
            dateTimePoll3.Value = Properties.Settings.Default.poleTime3;
            dateTimePoll4.Value = Properties.Settings.Default.poleTime4;

            // Each poll slot stores its weekdays as one weekDayMask bit mask: 0x01 is Monday,
            // doubling per day up to 0x40 for Sunday. SaveSettings builds the mask with the same
            // bits. For example, Monday, Wednesday and Friday give 0x01 + 0x04 + 0x10 = 0x15 (21).
            cbPoll1Mo.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.mo) > 0;
            cbPoll1Tu.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.tu) > 0;
            cbPoll1We.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.we) > 0;
            cbPoll1Th.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.th) > 0;
            cbPoll1Fr.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.fr) > 0;
            cbPoll1Sa.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.sa) > 0;
            cbPoll1Su.Checked = (Properties.Settings.Default.poleWeekDays1 & (int)weekDayMask.su) > 0;
            
            cbPoll2Mo.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.mo) > 0;
            cbPoll2Tu.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.tu) > 0;
            cbPoll2We.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.we) > 0;
            cbPoll2Th.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.th) > 0;
            cbPoll2Fr.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.fr) > 0;
            cbPoll2Sa.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.sa) > 0;
            cbPoll2Su.Checked = (Properties.Settings.Default.poleWeekDays2 & (int)weekDayMask.su) > 0;

            cbPoll3Mo.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.mo) > 0;
            cbPoll3Tu.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.tu) > 0;
            cbPoll3We.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.we) > 0;
            cbPoll3Th.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.th) > 0;
            cbPoll3Fr.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.fr) > 0;
            cbPoll3Sa.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.sa) > 0;
            cbPoll3Su.Checked = (Properties.Settings.Default.poleWeekDays3 & (int)weekDayMask.su) > 0;
            
            cbPoll4Mo.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.mo) > 0;
            cbPoll4Tu.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.tu) > 0;
            cbPoll4We.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.we) > 0;
            cbPoll4Th.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.th) > 0;
            cbPoll4Fr.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.fr) > 0;
            cbPoll4Sa.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.sa) > 0;
            cbPoll4Su.Checked = (Properties.Settings.Default.poleWeekDays4 & (int)weekDayMask.su) > 0;

            rbDDMMYYYY.Checked = !Properties.Settings.Default.dateFormatYMD;
            rbYYYYMMDD.Checked = Properties.Settings.Default.dateFormatYMD;
            cbStartAutoOnStartup.Checked = Properties.Settings.Default.startAutoOnStartup;

            autoDockPollSelection.Text = Properties.Settings.Default.autoPollDockList;
            cbAutoRunOnce.Checked = Properties.Settings.Default.autoRunOnce;
            // AppendText adds to whatever text the control already holds rather than replacing it.
            autoReportPath.AppendText(Properties.Settings.Default.autoReportPath);
            autoEmailTo.AppendText(Properties.Settings.Default.autoEmailTo);
            autoEmailServer.AppendText(Properties.Settings.Default.autoEmailServer);
            autoEmailFrom.AppendText(Properties.Settings.Default.autoEmailFrom);
            // This password is stored in and restored from the application settings as plain text,
            // the same as the other fields.
            autoEmailPassword.AppendText(Properties.Settings.Default.autoEmailPassword);
            webUser.AppendText(Properties.Settings.Default.autoWebUser);
            webPassword.AppendText(Properties.Settings.Default.autoWebPassword);
            webEmailReportsTo.AppendText(Properties.Settings.Default.webEmailReportsTo);
            webURL.AppendText(Properties.Settings.Default.autoWebURL);

            autoEmailPort.Value = Properties.Settings.Default.autoEmailPort;
            autoEmailSSL.Checked = Properties.Settings.Default.autoEmailSSL;

            autoNotBumpedIn.Value = Properties.Settings.Default.autoNotBumpedIn;
            autoNotCalIn.Value = Properties.Settings.Default.autoNotCalIn;
            autoLastBumpFailed.Checked = Properties.Settings.Default.autoLastBumpFailed;
            autoLastCalFailed.Checked = Properties.Settings.Default.autoLastCalFailed;
            autoEventPeriodHours.Value = Properties.Settings.Default.autoEventPeriodHours;
            autoEventPeriodDays.Value = Properties.Settings.Default.autoEventPeriodDays;
            autoLowAlarmAlert.Checked = Properties.Settings.Default.autoLowAlarmAlert;
            autoHighAlarmAlert.Checked = Properties.Settings.Default.autoHighAlarmAlert;
            autoTWAAlarmAlert.Checked = Properties.Settings.Default.autoTWAAlarmAlert;
            autoSTELAlarmAlert.Checked = Properties.Settings.Default.autoSTELAlarmAlert;
            autoLowAlarmMinDurationH2S.Value = Properties.Settings.Default.autoLowAlarmMinDurationH2S;
            autoHighAlarmMinDurationH2S.Value = Properties.Settings.Default.autoHighAlarmMinDurationH2S;
            autoTWAAlarmMinDurationH2S.Value = Properties.Settings.Default.autoTWAAlarmMinDurationH2S;
            autoSTELAlarmMinDurationH2S.Value = Properties.Settings.Default.autoSTELAlarmMinDurationH2S;
            autoLowAlarmMinDurationCO.Value = Properties.Settings.Default.autoLowAlarmMinDurationCO;
            autoHighAlarmMinDurationCO.Value = Properties.Settings.Default.autoHighAlarmMinDurationCO;
            autoTWAAlarmMinDurationCO.Value = Properties.Settings.Default.autoTWAAlarmMinDurationCO;
            autoSTELAlarmMinDurationCO.Value = Properties.Settings.Default.autoSTELAlarmMinDurationCO;
            autoLowAlarmMinDurationO2.Value = Properties.Settings.Default.autoLowAlarmMinDurationO2;
            autoHighAlarmMinDurationO2.Value = Properties.Settings.Default.autoHighAlarmMinDurationO2;
            autoLowAlarmMinDurationLEL.Value = Properties.Settings.Default.autoLowAlarmMinDurationLEL;
            autoHighAlarmMinDurationLEL.Value = Properties.Settings.Default.autoHighAlarmMinDurationLEL;

            FormUtils.GeometryFromString(Properties.Settings.Default.WindowGeometry, this);
        }

        private void SaveSettings()
        {
            // set values
            Properties.Settings.Default.toolStripAutoFileListing = toolStripAutoFileListing.Checked;
            Properties.Settings.Default.LogDest = LogDest;
            Properties.Settings.Default.InventoryFile = InventoryFile;
            Properties.Settings.Default.autoDiscoveryPort = (int)discoveryPort.Value;
            Properties.Settings.Default.poleTime1 = dateTimePoll1.Value;
            Properties.Settings.Default.poleTime2 = dateTimePoll2.Value;
            Properties.Settings.Default.poleTime3 = dateTimePoll3.Value;
            Properties.Settings.Default.poleTime4 = dateTimePoll4.Value;
            // Each day adds a different single bit, so adding them is the same as OR-ing them. All
            // seven days give at most 0x7F (127), which always fits the byte cast.
            Properties.Settings.Default.poleWeekDays1 = (byte)((cbPoll1Mo.Checked ? (int)weekDayMask.mo : 0) + (cbPoll1Tu.Checked ? (int)weekDayMask.tu : 0) + (cbPoll1We.Checked ? (int)weekDayMask.we : 0) + (cbPoll1Th.Checked ? (int)weekDayMask.th : 0) + (cbPoll1Fr.Checked ? (int)weekDayMask.fr : 0) + (cbPoll1Sa.Checked ? (int)weekDayMask.sa : 0) + (cbPoll1Su.Checked ? (int)weekDayMask.su : 0));
            Properties.Settings.Default.poleWeekDays2 = (byte)((cbPoll2Mo.Checked ? (int)weekDayMask.mo : 0) + (cbPoll2Tu.Checked ? (int)weekDayMask.tu : 0) + (cbPoll2We.Checked ? (int)weekDayMask.we : 0) + (cbPoll2Th.Checked ? (int)weekDayMask.th : 0) + (cbPoll2Fr.Checked ? (int)weekDayMask.fr : 0) + (cbPoll2Sa.Checked ? (int)weekDayMask.sa : 0) + (cbPoll2Su.Checked ? (int)weekDayMask.su : 0));
            Properties.Settings.Default.poleWeekDays3 = (byte)((cbPoll3Mo.Checked ? (int)weekDayMask.mo : 0) + (cbPoll3Tu.Checked ? (int)weekDayMask.tu : 0) + (cbPoll3We.Checked ? (int)weekDayMask.we : 0) + (cbPoll3Th.Checked ? (int)weekDayMask.th : 0) + (cbPoll3Fr.Checked ? (int)weekDayMask.fr : 0) + (cbPoll3Sa.Checked ? (int)weekDayMask.sa : 0) + (cbPoll3Su.Checked ? (int)weekDayMask.su : 0));
            Properties.Settings.Default.poleWeekDays4 = (byte)((cbPoll4Mo.Checked ? (int)weekDayMask.mo : 0) + (cbPoll4Tu.Checked ? (int)weekDayMask.tu : 0) + (cbPoll4We.Checked ? (int)weekDayMask.we : 0) + (cbPoll4Th.Checked ? (int)weekDayMask.th : 0) + (cbPoll4Fr.Checked ? (int)weekDayMask.fr : 0) + (cbPoll4Sa.Checked ? (int)weekDayMask.sa : 0) + (cbPoll4Su.Checked ? (int)weekDayMask.su : 0));
            Properties.Settings.Default.dateFormatYMD = rbYYYYMMDD.Checked;
            Properties.Settings.Default.startAutoOnStartup = cbStartAutoOnStartup.Checked;
            Properties.Settings.Default.autoPollDockList = autoDockPollSelection.Text;
            Properties.Settings.Default.autoRunOnce = cbAutoRunOnce.Checked;
            Properties.Settings.Default.autoReportPath = autoReportPath.Text;
            Properties.Settings.Default.autoEmailTo = autoEmailTo.Text;
            Properties.Settings.Default.autoEmailPort = (int)autoEmailPort.Value;
            Properties.Settings.Default.autoEmailSSL = autoEmailSSL.Checked;
            Properties.Settings.Default.autoEmailFrom = autoEmailFrom.Text;
            Properties.Settings.Default.autoEmailServer = autoEmailServer.Text;
            Properties.Settings.Default.autoEmailPassword = autoEmailPassword.Text;
            Properties.Settings.Default.autoWebUser = webUser.Text;
            Properties.Settings.Default.autoWebPassword = webPassword.Text;
            Properties.Settings.Default.webEmailReportsTo = webEmailReportsTo.Text;
            Properties.Settings.Default.autoWebURL = webURL.Text;

            Properties.Settings.Default.autoNotBumpedIn = (int)autoNotBumpedIn.Value;
            Properties.Settings.Default.autoNotCalIn = (int)autoNotCalIn.Value;
            Properties.Settings.Default.autoLastBumpFailed = autoLastBumpFailed.Checked;
            Properties.Settings.Default.autoLastCalFailed = autoLastCalFailed.Checked;
            Properties.Settings.Default.autoEventPeriodHours = (int)autoEventPeriodHours.Value;
            Properties.Settings.Default.autoEventPeriodDays = (int)autoEventPeriodDays.Value;
            Properties.Settings.Default.autoLowAlarmAlert = autoLowAlarmAlert.Checked;
            Properties.Settings.Default.autoHighAlarmAlert = autoHighAlarmAlert.Checked;
            Properties.Settings.Default.autoTWAAlarmAlert = autoTWAAlarmAlert.Checked;
            Properties.Settings.Default.autoSTELAlarmAlert = autoSTELAlarmAlert.Checked;
            Properties.Settings.Default.autoLowAlarmMinDurationH2S = (int)autoLowAlarmMinDurationH2S.Value;
            Properties.Settings.Default.autoHighAlarmMinDurationH2S = (int)autoHighAlarmMinDurationH2S.Value;
            Properties.Settings.Default.autoTWAAlarmMinDurationH2S = (int)autoTWAAlarmMinDurationH2S.Value;
            Properties.Settings.Default.autoSTELAlarmMinDurationH2S = (int)autoSTELAlarmMinDurationH2S.Value;
            Properties.Settings.Default.autoLowAlarmMinDurationCO = (int)autoLowAlarmMinDurationCO.Value;
            Properties.Settings.Default.autoHighAlarmMinDurationCO = (int)autoHighAlarmMinDurationCO.Value;
            Properties.Settings.Default.autoTWAAlarmMinDurationCO = (int)autoTWAAlarmMinDurationCO.Value;
            Properties.Settings.Default.autoSTELAlarmMinDurationCO = (int)autoSTELAlarmMinDurationCO.Value;
            Properties.Settings.Default.autoLowAlarmMinDurationO2 = (int)autoLowAlarmMinDurationO2.Value;
            Properties.Settings.Default.autoHighAlarmMinDurationO2 = (int)autoHighAlarmMinDurationO2.Value;
            Properties.Settings.Default.autoLowAlarmMinDurationLEL = (int)autoLowAlarmMinDurationLEL.Value;
            Properties.Settings.Default.autoHighAlarmMinDurationLEL = (int)autoHighAlarmMinDurationLEL.Value;

            // Geometry is not saved while minimized, so the next start does not restore a
            // minimized window's bounds. The last saved normal geometry is kept instead.
            if (WindowState != FormWindowState.Minimized )
                Properties.Settings.Default.WindowGeometry = FormUtils.GeometryToString(this);

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A poll time or weekday changed: the auto scheduler works out the next poll again. Also
        /// runs inside RestoreSettings, so it touches nothing else.
        /// </summary>
        private void dateTimePollValueChanged(object sender, EventArgs e)
        {
            pollScheduleChanged = true;
        }

        private void autoDockPollSelection_TextChanged(object sender, EventArgs e)
        {
            pollScheduleChanged = true;
        }

        private void rbYYYYMMDD_CheckedChanged(object sender, EventArgs e)
        {
            epochTime.dateTimeFormat = DateTimeFormatString();
        }

        /// <summary>
        /// The date and time format of the console, the logs inventory and the reports (the
        /// certificates show the dock log's date as logged): year first or day first as chosen on
        /// the settings tab.
        /// </summary>
        private string DateTimeFormatString()
        {
            return rbYYYYMMDD.Checked ? "yyyy-MM-dd HH:mm:ss" : "dd-MM-yyyy HH:mm:ss";
        }

        /// <summary>
        /// The next discovery search uses the new port.
        /// </summary>
        private void discoveryPort_ValueChanged(object sender, EventArgs e)
        {
            EthDockSearchDiscoveryPort = (int)discoveryPort.Value;
        }

        private void CaptureConsoleOutputCheckedChanged(object sender, EventArgs e)
        {
            // The writers are made near the end of the constructor.
            if (consoleTabWriter != null)
            {
                Console.SetOut(CaptureConsoleOutput.Checked ? (TextWriter)consoleTabWriter : StandardOutput);
            }
        }

        private void tabConsoleClearClick(object sender, EventArgs e)
        {
            tabConsoleTextBox.Clear();
        }

        private void SerialTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // In IR mode, the serial box's read-only state toggles only when Shift, Ctrl and Alt
            // are all held during the double click. Any subset of them does nothing.
            if (rbOpModeIR.Checked && (ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) == (Keys.Shift | Keys.Control | Keys.Alt))
            {
                serialTextBox.ReadOnly = !serialTextBox.ReadOnly;
            }
        }

        private void supportLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel cntrl = (LinkLabel) sender;
            // The clicked link is marked visited by looking it up in the label's own link
            // collection.
            cntrl.Links[cntrl.Links.IndexOf(e.Link)].Visited = true;

            string url = e.Link.LinkData as string;

            if (!string.IsNullOrEmpty(url))
            {
                // Only link data that starts with "www" or contains "mailto" is passed to the
                // shell. Anything else is ignored.
                if (url.StartsWith("www") || url.Contains("mailto"))
                {
                    System.Diagnostics.Process.Start(url);
                }
            }

        }
        
    }
}
