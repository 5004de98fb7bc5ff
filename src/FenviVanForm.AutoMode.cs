using System.Windows.Forms;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using FenviVan.Properties;

namespace FenviVan
{
    public partial class FenviVanForm : Form
    {
        #region MODE
        private enum controlState
        {
            NONE,
            READ,
            WRITE,
            PARSE
        } ;

        /// <summary>
        /// Declared inside the form class, so these states are visible only to it.
        /// </summary>
        private enum autoState
        {
            inactive,
            idle,
            dockDiscovery,
            readLogList,
            readLogs,
            readNextLogList,
            writeFwImages,
            parseLogs,
            sendEmail,
            sleep
        };
        #endregion

        /// <summary>
        /// Each day is a separate bit, so days combine with bitwise OR; mo | we | fr gives 1 + 4 +
        /// 16 = 21.
        /// </summary>
        private enum weekDayMask
        {
            mo = 1,
            tu = 2,
            we = 4,
            th = 8,
            fr = 16,
            sa = 32,
            su = 64
        }

        enum MgcLanguages
        {
            English,
            German,
            French,
            Spanish,
            Italian,
            Portuguese
        }

        #region PARSE
        /// <summary>
        /// The page the certificate view shows while no "Prepared by" name is entered.
        /// </summary>
        private string noPreparedBy = "<html><body><p>Enter a name under Prepared by to show the calibration certificate.</p></body></html>";
        private CalCertList mainCalCertList;
        private BackgroundWorker parseBgWorker;

        /// <summary>
        /// Parses the logs in LogDest into Report.html and the report text, with the alert limits
        /// of the settings tab, and adds the calibrations found to the certificate list. In auto
        /// mode the cycle goes on from here when the parse ends.
        /// </summary>
        private void parseLogsButton_Click(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            SetProgressSuccess();
            if (AutoModeIsActive() == false)
            {
                controlSelection(controlState.PARSE);
                SetRadioButtonsEnable(false);
            }
            var autoParseWorker = new AutoParseWorker(DateTimeFormatString())
            {
                logPath = LogDest,
                reportPath = autoReportPath.Text,
                CalCertList = mainCalCertList,
                alertLimits = new AlertLimits
                {
                    // the event period is given in days and hours
                    eventPeriodHours = (int)autoEventPeriodDays.Value * 24 + (int)autoEventPeriodHours.Value,
                    notBumpInDays = (int)autoNotBumpedIn.Value,
                    notCalInDays = (int)autoNotCalIn.Value,
                    lastBumpFail = autoLastBumpFailed.Checked,
                    lastCalFail = autoLastCalFailed.Checked,
                    Low = autoLowAlarmAlert.Checked,
                    High = autoHighAlarmAlert.Checked,
                    TWA = autoTWAAlarmAlert.Checked,
                    STEL = autoSTELAlarmAlert.Checked,
                    H2SLow = (int)autoLowAlarmMinDurationH2S.Value,
                    H2SHigh = (int)autoHighAlarmMinDurationH2S.Value,
                    H2STWA = (int)autoTWAAlarmMinDurationH2S.Value,
                    H2SSTEL = (int)autoSTELAlarmMinDurationH2S.Value,
                    COLow = (int)autoLowAlarmMinDurationCO.Value,
                    COHigh = (int)autoHighAlarmMinDurationCO.Value,
                    COTWA = (int)autoTWAAlarmMinDurationCO.Value,
                    COSTEL = (int)autoSTELAlarmMinDurationCO.Value,
                    O2Low = (int)autoLowAlarmMinDurationO2.Value,
                    O2High = (int)autoHighAlarmMinDurationO2.Value,
                    LELLow = (int)autoLowAlarmMinDurationLEL.Value,
                    LELHigh = (int)autoHighAlarmMinDurationLEL.Value
                }
            };
            parseBgWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            parseBgWorker.DoWork += autoParseWorker.DoWork;
            parseBgWorker.ProgressChanged += EthBgWorkerProgressChanged;
            parseBgWorker.RunWorkerCompleted += ParseBgWorkerCompleted;
            parseBgWorker.RunWorkerAsync();
        }

        private void ParseBgWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                SetProgressFail();
                resultBar.Value = 100;
                SetProgressText(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                SetProgressText(Resources.FenviVanForm_BackgroundWorker1_RunWorkerCompleted_Cancelled_);
                resultBar.Value = 0;
            }
            else
            {
                mainCalCertList.save(LogDest + "\\calCert.bin");
                UpdateCalCertTab();
                AutoReportTabUpdate();
                resultBar.Value = 100;
                SetProgressText(e.Result.ToString());
            }
            if (AutoModeIsActive() == true)
            {
                AutoTimerFromBgWorkerStart();
            }
            else
            {
                FinishDockBackground();
            }
        }

        /// <summary>
        /// Shows the last report of LogDest on the report tab.
        /// </summary>
        private void AutoReportTabUpdate()
        {
            string report = LogDest + "\\Report.html";
            if (File.Exists(report))
            {
                webBrowser1.Navigate(report);
            }
        }
        #endregion

        #region CALCERT
        /// <summary>
        /// Fills the certificate combo with the printable certificates and keeps the selection.
        /// Until there is one, the combo keeps the item it has, since the defaults need one.
        /// </summary>
        private void UpdateCalCertTab()
        {
            var keys = new List<string>();
            foreach (CalCert cert in mainCalCertList.calCertList)
            {
                string key = cert.BuildCalCertSelString();
                if (key != "") keys.Add(key);
            }
            if (keys.Count == 0)
            {
                return;
            }
            string selected = calCertComboBox.Text;
            calCertComboBox.Items.Clear();
            calCertComboBox.Items.AddRange(keys.ToArray());
            int index = calCertComboBox.FindStringExact(selected);
            calCertComboBox.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// The certificate picked in the combo, or null for an item that names none.
        /// </summary>
        private CalCert SelectedCalCert()
        {
            int index = mainCalCertList.IndexOfCalCertSelString(calCertComboBox.SelectedItem as string);
            return index < 0 ? null : mainCalCertList.calCertList[index];
        }

        /// <summary>
        /// Shows the picked certificate, or noPreparedBy while the name is empty. Print needs both;
        /// the preview waits until the page has loaded. The handlers that come here can fire while
        /// the form is built, before the list exists.
        /// </summary>
        private void CalCertShow()
        {
            if (mainCalCertList == null)
            {
                return;
            }
            CalCert cert = SelectedCalCert();
            calCertPrint.Enabled = cert != null && calCertPreparedBy.Text != "";
            calCertPrintPreview.Enabled = false;
            if (calCertPreparedBy.Text == "")
            {
                calCertWebBrowser.DocumentText = noPreparedBy;
            }
            else
            {
                calCertWebBrowser.DocumentText = cert == null ? "" : cert.buildHtmlCalCert(calCertPreparedBy.Text);
            }
        }

        private void tabCalCert_Enter(object sender, EventArgs e)
        {
            UpdateCalCertTab();
        }

        private void calCertComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalCertShow();
        }

        private void calCertPreparedByTextChanged(object sender, EventArgs e)
        {
            CalCertShow();
        }

        private void calCertWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            calCertPrintPreview.Enabled = calCertPrint.Enabled;
        }

        private void calCertPrint_Click(object sender, EventArgs e)
        {
            new CalCertPrint().Print(SelectedCalCert(), calCertPreparedBy.Text);
        }

        private void calCertPrintPreview_Click(object sender, EventArgs e)
        {
            calCertWebBrowser.ShowPrintPreviewDialog();
        }
        #endregion

        #region AUTO
        private bool autoModeActive;
        private List<string> autoDocks;
        private int autoDockIndex;
        private DateTime autoNextPoll;
        private BackgroundWorker autoSendBgWorker;
        private string server, to, from, password, url, user, webPass, logPath, subject;
        private int port;
        private bool ssl, upload;

        private bool AutoModeIsActive()
        {
            return autoModeActive;
        }

        /// <summary>
        /// Starts auto mode with a cycle at once, after which it waits for the poll times.
        /// </summary>
        private void autoButton_Click(object sender, EventArgs e)
        {
            autoModeActive = true;
            controlSelection(controlState.READ);
            SetRadioButtonsEnable(false);
            autoStateCompleted = autoState.idle;
            autoTimer.Interval = 1000;
            autoTimer.Start();
            AutoTimerFromBgWorkerStart();
        }

        /// <summary>
        /// Stops auto mode: the timers stop, and a running job is cancelled and ends through its
        /// completed handler, which sees auto mode off and restores the idle layout.
        /// </summary>
        private void AutoInitiateCancel()
        {
            autoModeActive = false;
            autoStateCompleted = autoState.inactive;
            autoTimer.Stop();
            autoTimerFromBgWorker.Stop();
            if (EthBgWorker.IsBusy)
            {
                EthBgWorker.CancelAsync();
            }
            else if (parseBgWorker != null && parseBgWorker.IsBusy)
            {
                parseBgWorker.CancelAsync();
            }
            else if (autoSendBgWorker == null || autoSendBgWorker.IsBusy == false)
            {
                SetProgressText(Resources.FenviVanForm_BackgroundWorker1_RunWorkerCompleted_Cancelled_);
                resultBar.Value = 0;
                FinishDockBackground();
            }
        }

        /// <summary>
        /// The next state runs from a UI timer shortly after a job ends.
        /// </summary>
        private void AutoTimerFromBgWorkerStart()
        {
            autoTimerFromBgWorker.Interval = 500;
            autoTimerFromBgWorker.Start();
        }

        /// <summary>
        /// Runs the state after the one completed: dockDiscovery; per dock of the poll list
        /// readLogList (readNextLogList for the docks after the first) and readLogs; writeFwImages
        /// per dock when the firmware upgrade is ticked; parseLogs; sendEmail; then sleep until the
        /// next poll time, or the end of auto mode after one cycle when run once is ticked.
        /// </summary>
        private void AutoTimerFromBgWorkerElapsed(object sender, EventArgs e)
        {
            autoTimerFromBgWorker.Stop();
            if (AutoModeIsActive() == false)
            {
                return;
            }
            switch (autoStateCompleted)
            {
                case autoState.idle:
                    autoStateCompleted = autoState.dockDiscovery;
                    autoDocks = EthDockPollList();
                    autoDockIndex = 0;
                    AutoTimerFromBgWorkerStart();
                    break;
                case autoState.dockDiscovery:
                    AutoNextDock(autoState.readLogList);
                    break;
                case autoState.readLogList:
                case autoState.readNextLogList:
                    // a dock that fails its listing is left for the next one
                    if (ProgressBarIsFail())
                    {
                        autoDockIndex++;
                        AutoNextDock(autoState.readNextLogList);
                        break;
                    }
                    // the listing holds only the new logs: all of them are taken
                    autoStateCompleted = autoState.readLogs;
                    logSelectAll.Checked = true;
                    LogDownloadStart();
                    break;
                case autoState.readLogs:
                    autoDockIndex++;
                    AutoNextDock(autoState.readNextLogList);
                    break;
                case autoState.writeFwImages:
                    autoDockIndex++;
                    AutoNextDock(autoState.writeFwImages);
                    break;
                case autoState.parseLogs:
                    autoStateCompleted = autoState.sendEmail;
                    AutoSendReport();
                    break;
                case autoState.sendEmail:
                    if (cbAutoRunOnce.Checked)
                    {
                        autoModeActive = false;
                        autoStateCompleted = autoState.inactive;
                        autoTimer.Stop();
                        FinishDockBackground();
                    }
                    else
                    {
                        // only Cancel stays offered while auto mode waits
                        autoStateCompleted = autoState.sleep;
                        pollScheduleChanged = true;
                        controlSelection(controlState.READ);
                        UseWaitCursor = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Selects the dock at autoDockIndex and starts the given job on it: its log listing, or
        /// the firmware write. Past the last dock the firmware write follows the reads when it is
        /// ticked, then the parse.
        /// </summary>
        private void AutoNextDock(autoState next)
        {
            if (autoDockIndex < autoDocks.Count)
            {
                autoStateCompleted = next;
                cbEthernetIPSelection.Text = autoDocks[autoDockIndex];
                if (next == autoState.writeFwImages)
                {
                    Write(true);
                }
                else
                {
                    LogListingStart();
                }
            }
            else if (next != autoState.writeFwImages && cbAutoUpgradeFW.Checked && autoDocks.Count > 0)
            {
                autoDockIndex = 0;
                AutoNextDock(autoState.writeFwImages);
            }
            else
            {
                autoStateCompleted = autoState.parseLogs;
                parseLogsButton_Click(parseLogsButton, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mails the report when a mail server and recipient are set, and uploads the logs when
        /// upload is ticked. Runs on a worker; the statuses show on the bar and in the console.
        /// </summary>
        private void AutoSendReport()
        {
            server = autoEmailServer.Text;
            to = autoEmailTo.Text;
            from = autoEmailFrom.Text;
            password = autoEmailPassword.Text;
            port = (int)autoEmailPort.Value;
            ssl = autoEmailSSL.Checked;
            upload = webReportsUploadLogs.Checked;
            url = webURL.Text;
            user = webUser.Text;
            webPass = webPassword.Text;
            logPath = LogDest;
            subject = Text + " Update " + epochTime.NowDateTime();
            autoSendBgWorker = new BackgroundWorker { WorkerReportsProgress = true };
            autoSendBgWorker.DoWork += AutoSendBgWorkerDoWork;
            autoSendBgWorker.ProgressChanged += EthBgWorkerProgressChanged;
            autoSendBgWorker.RunWorkerCompleted += AutoSendBgWorkerCompleted;
            autoSendBgWorker.RunWorkerAsync();
        }

        private void AutoSendBgWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            string result = "";
            if (server != "" && to != "")
            {
                worker.ReportProgress(0, "Sending report to\r\n" + to);
                try
                {
                    using (var mail = new MailMessage(from, to, subject, File.ReadAllText(logPath + "\\DALRERIX Report.txt")))
                    using (var attachment = new Attachment(logPath + "\\Report.html"))
                    using (var smtp = new SmtpClient(server, port))
                    {
                        mail.Attachments.Add(attachment);
                        smtp.EnableSsl = ssl;
                        if (password != "") smtp.Credentials = new NetworkCredential(from, password);
                        smtp.Send(mail);
                    }
                    result = "Report sent to " + to + "\r\n";
                }
                catch (Exception ex)
                {
                    result = "ERROR, report not sent: " + ex.Message + "\r\n";
                }
                Console.WriteLine("   " + result);
            }
            if (upload)
            {
                var post = new WebLogPost(logPath, url, user, webPass);
                int failed = 0, uploaded = 0;
                for (int i = 0; i < post.numLogs; i++)
                {
                    if (post.UploadNextLog() == false) failed++;
                    if (post.UploadStatus() == "uploaded OK") uploaded++;
                    Console.WriteLine("   " + post.UploadFileName() + " " + post.UploadStatus());
                    worker.ReportProgress((i + 1) * 100 / post.numLogs, "Uploading logs\r\n" + post.UploadFileName());
                }
                post.Close();
                result += failed == 0 ? uploaded + " logs uploaded" : "ERROR, " + failed + " of " + post.numLogs + " logs not uploaded";
            }
            e.Result = result;
        }

        private void AutoSendBgWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string result = e.Error != null ? e.Error.Message : e.Result.ToString();
            if (e.Error != null || result.Contains("ERROR"))
            {
                SetProgressFail();
            }
            resultBar.Value = 100;
            SetProgressText(result);
            if (AutoModeIsActive() == true)
            {
                AutoTimerFromBgWorkerStart();
            }
            else
            {
                FinishDockBackground();
            }
        }

        /// <summary>
        /// Between cycles: counts down to the next poll time and starts the cycle when it is due.
        /// </summary>
        private void AutoTimerElapsed(object sender, EventArgs e)
        {
            if (AutoModeIsActive() == false || autoStateCompleted != autoState.sleep)
            {
                return;
            }
            if (pollScheduleChanged)
            {
                pollScheduleChanged = false;
                autoNextPoll = AutoNextPollTime();
            }
            if (autoNextPoll == DateTime.MaxValue)
            {
                SetProgressText("Auto mode, no poll day selected");
                return;
            }
            TimeSpan wait = autoNextPoll - DateTime.Now;
            if (wait <= TimeSpan.Zero)
            {
                SetProgressSuccess();
                autoStateCompleted = autoState.idle;
                AutoTimerFromBgWorkerStart();
                return;
            }
            SetProgressText("Auto mode, next update in: " + (wait.Days > 0 ? wait.Days + "d " : "") + wait.ToString(@"hh\:mm\:ss"));
        }

        /// <summary>
        /// The first of the four poll times after now on a weekday ticked for it, looked up over
        /// the coming week; DateTime.MaxValue when no weekday is ticked.
        /// </summary>
        private DateTime AutoNextPollTime()
        {
            DateTime now = DateTime.Now;
            DateTime next = DateTime.MaxValue;
            DateTimePicker[] polls = { dateTimePoll1, dateTimePoll2, dateTimePoll3, dateTimePoll4 };
            for (int p = 0; p < polls.Length; p++)
            {
                for (int d = 0; d <= 7; d++)
                {
                    DateTime t = now.Date.AddDays(d) + polls[p].Value.TimeOfDay;
                    // the weekday boxes are named after the poll and the day, e.g. cbPoll1Mo
                    var day = (CheckBox)tabPage1.GetControlByName("cbPoll" + (p + 1) + t.DayOfWeek.ToString().Substring(0, 2));
                    if (day.Checked && t > now && t < next) next = t;
                }
            }
            return next;
        }

        /// <summary>
        /// Fires once, shortly after start: starts auto mode on the Ethernet docks when auto on
        /// startup is ticked.
        /// </summary>
        private void AutoStartupTimerElapsed(object sender, EventArgs e)
        {
            autoStartupTimer.Stop();
            if (cbStartAutoOnStartup.Checked && AutoModeIsActive() == false)
            {
                rbOpModeEthernetDock.Checked = true;
                autoButton_Click(autoButton, EventArgs.Empty);
            }
        }
        #endregion

        #region SETTINGS
        private void autoBrowsePathClick(object sender, EventArgs e)
        {
            var folderBrowser = new FolderBrowserDialog
            {
                Description = Resources.FenviVanForm_GetLocalReportDest_Select_Location_to_Save_Log_Files_To,
                SelectedPath = autoReportPath.Text
            };
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                autoReportPath.Text = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Tries the web log server with the URL, user and password: uploads the first log of
        /// LogDest not uploaded before and shows how it went.
        /// </summary>
        private void buttonTestConnection_Click(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            var post = new WebLogPost(LogDest, webURL.Text, webUser.Text, webPassword.Text);
            bool uploaded;
            do
            {
                uploaded = post.UploadNextLog();
            }
            while (post.UploadStatus() == "previously uploaded, skipped");
            post.Close();
            UseWaitCursor = false;
            if (uploaded) SetProgressSuccess(); else SetProgressFail();
            resultBar.Value = 100;
            SetProgressText(webURL.Text + "\r\n" + post.UploadFileName() + " " + post.UploadStatus());
        }

        private void DockServerLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (webURL.Text != "")
            {
                linkLabel1.LinkVisited = true;
                Process.Start(webURL.Text);
            }
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Text + "\r\n" + verTextBox.Text, aboutButton.Text);
        }
        #endregion
    }
}
