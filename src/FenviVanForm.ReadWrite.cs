/*
 * Reads and writes a dock's config files, firmware images and logs over one of three transports:
 * IR through irBgWorker, Ethernet through EthBgWorker, or a USB disk folder handled directly on
 * the UI thread. A read or write is built as an ordered list of DockWorkerArgs jobs (downloads,
 * uploads, deletes, listings, firmware upgrade, set time, set serial). StartDockBackground locks
 * the mode radio buttons, switches the buttons through controlSelection and hands that list to a
 * worker. On a successful run the completion handler calls each job's FnDone callback on the UI
 * thread, and FinishDockBackground or the auto timer then takes over. Disk mode runs the same jobs
 * as plain file copies and deletes, mapping a:/ device paths into the USB folder with UsbPath. The
 * remaining handlers keep the enable boxes, gas lists, SGC display combos, MGC user id lines and
 * firmware image fields consistent with what gets written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using IrCom.Commands.Response;
using FenviVan.Config;
using FenviVan.Properties;
using FenviVan.Utils;
using IrCom;

namespace FenviVan
{
    public partial class FenviVanForm : Form
    {
        /// <summary>
        /// Sets the Enabled and Visible state of all nine read, write, cancel, Ethernet navigation,
        /// auto and parse buttons in every case, so the result depends only on the state passed and
        /// on whether Ethernet dock mode is ticked, never on an earlier call; a state not handled
        /// by the switch changes nothing.
        /// </summary>
        private void controlSelection(controlState state)
        {
            switch (state)
            {
                // Parsing: every button is disabled; Read, Parse and Write stay visible but
                // greyed, and the rest are hidden.
                case controlState.PARSE:
                    readCancelButton.Enabled = false;
                    readCancelButton.Visible = false;
                    readButton.Enabled = false;
                    readButton.Visible = true;
                    readNextEthButton.Enabled = false;
                    readNextEthButton.Visible = false;
                    readPrevEthButton.Enabled = false;
                    readPrevEthButton.Visible = false;
                    readEthernetButton.Enabled = false;
                    readEthernetButton.Visible = false;
                    autoButton.Enabled = false;
                    autoButton.Visible = false;
                    parseLogsButton.Enabled = false;
                    parseLogsButton.Visible = true;
                    writeCancelButton.Enabled = false;
                    writeCancelButton.Visible = false;
                    writeButton.Enabled = false;
                    writeButton.Visible = true;
                    break;
                // Reading: the read-cancel button is the only enabled one; in Ethernet mode the
                // auto button stays visible but disabled, in the other modes it is hidden.
                case controlState.READ:
                    if (rbOpModeEthernetDock.Checked)
                    {
                        readCancelButton.Enabled = true;
                        readCancelButton.Visible = true;
                        readButton.Enabled = false;
                        readButton.Visible = false;
                        readNextEthButton.Enabled = false;
                        readNextEthButton.Visible = false;
                        readPrevEthButton.Enabled = false;
                        readPrevEthButton.Visible = false;
                        readEthernetButton.Enabled = false;
                        readEthernetButton.Visible = false;
                        autoButton.Enabled = false;
                        autoButton.Visible = true;
                        parseLogsButton.Enabled = false;
                        parseLogsButton.Visible = true;
                        writeCancelButton.Enabled = false;
                        writeCancelButton.Visible = false;
                        writeButton.Enabled = false;
                        writeButton.Visible = true;
                    }
                    else
                    {
                        readCancelButton.Enabled = true;
                        readCancelButton.Visible = true;
                        readButton.Enabled = false;
                        readButton.Visible = false;
                        readNextEthButton.Enabled = false;
                        readNextEthButton.Visible = false;
                        readPrevEthButton.Enabled = false;
                        readPrevEthButton.Visible = false;
                        readEthernetButton.Enabled = false;
                        readEthernetButton.Visible = false;
                        autoButton.Enabled = false;
                        autoButton.Visible = false;
                        parseLogsButton.Enabled = false;
                        parseLogsButton.Visible = true;
                        writeCancelButton.Enabled = false;
                        writeCancelButton.Visible = false;
                        writeButton.Enabled = false;
                        writeButton.Visible = true;
                    }
                    break;
                // Writing mirrors reading, with write-cancel as the only enabled button; the auto
                // button is shown, disabled, only in Ethernet dock mode.
                case controlState.WRITE:
                    readButton.Enabled = false;
                    readButton.Visible = true;
                    readCancelButton.Enabled = false;
                    readCancelButton.Visible = false;
                    readNextEthButton.Enabled = false;
                    readNextEthButton.Visible = false;
                    readPrevEthButton.Enabled = false;
                    readPrevEthButton.Visible = false;
                    readEthernetButton.Enabled = false;
                    readEthernetButton.Visible = false;
                    writeCancelButton.Enabled = true;
                    writeCancelButton.Visible = true;
                    writeButton.Enabled = false;
                    writeButton.Visible = false;
                    autoButton.Enabled = false;
                    autoButton.Visible = rbOpModeEthernetDock.Checked;
                    parseLogsButton.Enabled = false;
                    parseLogsButton.Visible = true;
                    break;
                // Idle: Ethernet mode shows Read Ethernet, previous and next dock and Auto in
                // place of the plain Read button; IR and disk modes show Read. Parse and Write are
                // enabled in both.
                case controlState.NONE:
                    if (rbOpModeEthernetDock.Checked)
                    {
                        readCancelButton.Enabled = false;
                        readCancelButton.Visible = false;
                        readButton.Enabled = false;
                        readButton.Visible = false;
                        readNextEthButton.Enabled = true;
                        readNextEthButton.Visible = true;
                        readPrevEthButton.Enabled = true;
                        readPrevEthButton.Visible = true;
                        readEthernetButton.Enabled = true;
                        readEthernetButton.Visible = true;
                        autoButton.Enabled = true;
                        autoButton.Visible = true;
                        parseLogsButton.Enabled = true;
                        parseLogsButton.Visible = true;
                        writeCancelButton.Enabled = false;
                        writeCancelButton.Visible = false;
                        writeButton.Enabled = true;
                        writeButton.Visible = true;
                    }
                    else
                    {
                        readCancelButton.Enabled = false;
                        readCancelButton.Visible = false;
                        readButton.Enabled = true;
                        readButton.Visible = true;
                        readNextEthButton.Enabled = false;
                        readNextEthButton.Visible = false;
                        readPrevEthButton.Enabled = false;
                        readPrevEthButton.Visible = false;
                        readEthernetButton.Enabled = false;
                        readEthernetButton.Visible = false;
                        autoButton.Enabled = false;
                        autoButton.Visible = false;
                        parseLogsButton.Enabled = true;
                        parseLogsButton.Visible = true;
                        writeCancelButton.Enabled = false;
                        writeCancelButton.Visible = false;
                        writeButton.Enabled = true;
                        writeButton.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Common start for every worker run. Callers in this file that can be in disk mode
        /// (ReadButton_Click, Write, LogListingStart, buttonPurgeLogs_Click) branch off before
        /// reaching it; any mode other than IR takes the Ethernet branch below.
        /// </summary>
        private void StartDockBackground(List<DockWorkerArgs> cmds, bool write = false)
        {
            UseWaitCursor = true;
            SetProgressSuccess();
            // From here on the cancel button is the only way to stop the run; FinishDockBackground
            // or, in auto mode, AutoTimerFromBgWorkerStart restores the controls afterwards.
            controlSelection(write ? controlState.WRITE : controlState.READ);
            // make sure no one changes radio buttons inside of these threads
            SetRadioButtonsEnable(false);
            // The caller's list is changed in place: a write gets a SetTime job after all the jobs
            // the caller added.
            if (write)
            {
                // always do a set time when writing
                cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.SetTime));
            }
            if (rbOpModeIR.Checked)
            {
                Console.WriteLine("   " + epochTime.NowDateTime() + " IR");
                SetProgressText(Resources.FenviVanForm_StartIrBackground_Connecting___);
                // usingIrBgWorker tells writeCancelButtonClicked which worker to cancel and
                // RenameDockLogToSN which serial to use for the dock log name.
                usingIrBgWorker = true;
                SetRadioButtonsEnable(false);
                // BackgroundWorker1_DoWork runs irWorker on a pool thread, and
                // BackgroundWorker1_RunWorkerCompleted receives the result back on the UI thread.
                irBgWorker.RunWorkerAsync(cmds);
            }
            else // EthernetDock
            {
                usingIrBgWorker = false;
                // Two failure cases are told apart: no dock IP is available at all, or one is
                // available but SelectedEthDockIp gives null, which is reported as an invalid
                // address.
                if (SelectedEthDockIpIsReal() == true)
                {
                    ethWorker.DockIP = SelectedEthDockIp();
                    ethWorker.consoleMessages = this.consoleIncludeDetails.Checked;
                    if (ethWorker.DockIP != null)
                    {
                        // This trace line is written only when auto mode is active and the "select
                        // all" logs box is unticked.
                        if ((AutoModeIsActive() == true) && (this.logSelectAll.CheckState == CheckState.Unchecked))
                        {
                            Console.WriteLine("   " + epochTime.NowDateTime() + " Ethernet " + SelectedEthDockIpText());
                        }

                        SetProgressText(Resources.FenviVanForm_StartIrBackground_Connecting___ + "\r\n" + SelectedEthDockIpText());
                        SetRadioButtonsEnable(false);
                        // The worker's fields are set before RunWorkerAsync; EthBgWorkerDoWork
                        // sets three more on the worker thread just before the work starts.
                        ethWorker.logInventoryPath = LogDest;
                        this.EthBgWorker.RunWorkerAsync(cmds);
                    }
                    else
                    {
                        // The worker is not started: the failure is shown at 100%, and auto mode
                        // gets its timer restarted, just as EthBgWorkerCompleted does after a real
                        // run.
                        SetProgressFail();
                        resultBar.Value = 100;
                        SetProgressText("Invalid IP address");
                        if (AutoModeIsActive() == true)
                        {
                            AutoTimerFromBgWorkerStart();
                        }
                        else
                        {
                            FinishDockBackground();
                        }
                    }
                }
                else
                {
                    // With no dock at all the bar is left empty; auto mode shows this as a success
                    // and restarts its timer, while a manual run shows a failure and returns to
                    // idle.
                    resultBar.Value = 0;
                    SetProgressText("No Dock IP address available");
                    if (AutoModeIsActive() == true)
                    {
                        SetProgressSuccess();
                        AutoTimerFromBgWorkerStart();
                    }
                    else
                    {
                        SetProgressFail();
                        FinishDockBackground();
                    }
                }
            }
        }

        /// <summary>
        /// Disk mode reads from the USB folder at once and returns; the other modes build a job
        /// list and run it in the background.
        /// </summary>
        private void ReadButton_Click(object sender, EventArgs e)
        {
            if (rbOpModeDisk.Checked)
            {
                ReadUsbConfigFiles();
                return;
            }
            // The config downloads come first; their FnDone callbacks load the tabs only after the
            // whole run has succeeded, in list order.
            var cmds = ConfigReadJobs();
            // The images on the device, shown in the "... firmware on the dock" groups.
            cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, cmd => ShowRemoteImages(cmd.FileNameWithIds), "a:/firmware/"));
            // Log downloads, and when "delete after download" is ticked their deletes, follow the
            // firmware listing.
            AddLogDownloadJobs(cmds);
            // With auto file listing the list shown is that of the device after the read.
            if (toolStripAutoFileListing.Checked)
            {
                cmds.Add(LogListingJob());
            }
            // A read never gets the SetTime job; that is added only for writes.
            StartDockBackground(cmds);
        }

        /// <summary>
        /// Writes the tabs' settings as config files and the chosen firmware images to the device,
        /// through the worker, or in disk mode straight into the USB disk folder. firmwareOnly (the
        /// auto cycle's upgrade) writes the images alone.
        /// </summary>
        private void Write(bool firmwareOnly)
        {
            // Jobs are added in run order: the WriteFiles batch, then the dock firmware delete and
            // upgrade pair, then an optional serial write; StartDockBackground appends SetTime at
            // the end.
            var cmds = new List<DockWorkerArgs>();
            // One WriteFiles job carries all files as two parallel lists: FileNameWithIds[i] is
            // the device path for LocalFileNames[i], and WriteUsbConfigFiles pairs them by that
            // index.
            var files = new DockWorkerArgs(DockWorkerArgs.WorkerType.WriteFiles);
            if (!firmwareOnly)
            {
                // ConfigFiles(true) leaves the unused gas slots out of the dock file. For a file
                // named n the tab is rendered to %TEMP%\n.cfg, replacing any earlier copy, and
                // targeted at a:/config/n.cfg.
                foreach (var file in ConfigFiles(true))
                {
                    var local = Path.Combine(Path.GetTempPath(), file.Item1 + ".cfg");
                    Config.Config.ConfigGuiToFile(file.Item2, file.Item3, local);
                    files.FileNameWithIds.Add(new FileWithUserId(ConfigDevicePath(file.Item1), null, null));
                    files.LocalFileNames.Add(local);
                }
            }
            // The detector images are kept on the device in a:/firmware/<their config name>/.
            var images = new[]
            {
                Tuple.Create(sgcImagePath, _sgcFolderName),
                Tuple.Create(mgcImagePath, MgcConfigName(tabPageMgc)),
                Tuple.Create(mgcPumpImagePath, MgcConfigName(tabPageMgcPump)),
                Tuple.Create(mgcSImagePath, MgcConfigName(tabPageMgcS))
            };
            // A field that already holds a device path (starting with a:/firmware/) is a name
            // shown from the device, not a local file, and is skipped; so is any image that fails
            // validation, which also updates its label.
            foreach (var image in images)
            {
                var path = image.Item1.Text;
                if (!path.StartsWith("a:/firmware/") && ValidateFirmwareImage(path, image.Item1, FwImageLabel(image.Item1)))
                {
                    // For example, C:\img\x_v1.2.img chosen on the SGC tab goes to a:/firmware/
                    // followed by _sgcFolderName, a slash and x_v1.2.img.
                    files.FileNameWithIds.Add(new FileWithUserId("a:/firmware/" + image.Item2 + "/" + Path.GetFileName(path), null, null));
                    files.LocalFileNames.Add(path);
                }
            }
            // An empty batch is left out, so a firmware-only write with no valid images adds no
            // WriteFiles job.
            if (files.FileNameWithIds.Count > 0)
            {
                cmds.Add(files);
            }
            // The dock image is handled on its own because a .dfw package must first have the dock
            // image extracted from it.
            WriteFirmwareUpdate(cmds);
            // The serial is written only after the service unlock, and only when it was changed.
            if (!firmwareOnly && rbOpModeIR.Checked && !serialTextBox.ReadOnly &&
                serialTextBox.Text != (irWorker.irHost.Identity == null ? string.Empty : irWorker.irHost.Identity.SerialNumber))
            {
                // Reached only in IR mode, when the serial box is editable and its text differs
                // from the identity's serial, or from the empty string when no identity is known.
                cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.SetSerial, null, serialTextBox.Text));
            }
            // In disk mode the same job list is carried out as file copies; SetTime is never added
            // there because StartDockBackground is not called.
            if (rbOpModeDisk.Checked)
            {
                WriteUsbConfigFiles(cmds);
            }
            else
            {
                StartDockBackground(cmds, true);
            }
        }

        /// <summary>
        /// The device's config files, a:/config/&lt;name&gt;.cfg, each with the controls it holds and
        /// their enable boxes: the dock's (always written in full, bar unused gases), one per SGC gas
        /// and one per MGC tab.
        /// </summary>
        private List<Tuple<string, List<Control>, List<CheckBox>>> ConfigFiles(bool write)
        {
            // The dock entry has a null enable list, so its controls are saved and loaded without
            // any enable boxes.
            var files = new List<Tuple<string, List<Control>, List<CheckBox>>>
            {
                Tuple.Create(_dockFileName, write ? GetDockIniControlsGasFiltered() : GetDockIniControls(), (List<CheckBox>)null)
            };
            // One file per SGC gas; each tagged control's enable box is looked up by its name with
            // the gas's length cut off the end, keeping the enable list index-aligned with the
            // controls.
            foreach (var gas in _sgcGasTypes)
            {
                var controls = GetSgcIniControls(gas);
                // highAlarmH2s is enabled by highAlarm: the control's name without the gas.
                var enables = controls.Select(c => (CheckBox)sgcOptions.GetControlByName(c.Name.Substring(0, c.Name.Length - gas.Length))).ToList();
                // For example, a gas g gives the config name _sgcFolderName + "_" + g, stored on
                // the device as a:/config/<that name>.cfg.
                files.Add(Tuple.Create(_sgcFolderName + "_" + gas, controls, enables));
            }
            // The MGC tabs find their enable boxes by stripping name parts instead
            // (GetMgcIniControlEnables).
            foreach (var page in new[] { tabPageMgc, tabPageMgcPump, tabPageMgcS })
            {
                files.Add(Tuple.Create(MgcConfigName(page), GetMgcIniControls(page), GetMgcIniControlEnables(page)));
            }
            return files;
        }

        /// <summary>
        /// "Mgc", "MgcPump" or "MgcS": the tab's name without "tabPage".
        /// </summary>
        private static string MgcConfigName(TabPage page)
        {
            return page.Name.Substring("tabPage".Length);
        }

        /// <summary>
        /// For example "Mgc" gives a:/config/Mgc.cfg, which UsbPath places at config\Mgc.cfg inside
        /// the USB folder.
        /// </summary>
        private static string ConfigDevicePath(string name)
        {
            return "a:/config/" + name + ".cfg";
        }

        /// <summary>
        /// One download a config file; once the whole read has succeeded each is loaded into its tab.
        /// </summary>
        private List<DockWorkerArgs> ConfigReadJobs()
        {
            var cmds = new List<DockWorkerArgs>();
            foreach (var file in ConfigFiles(false))
            {
                // Each callback captures its own file's controls and enable boxes.
                var f = file;
                // The callback loads LocalFileNames[0], the temp path passed as the fourth
                // argument, into the controls of that same file.
                cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.DownloadFiles, cmd => ConfigFileLoad(cmd.LocalFileNames[0], f.Item2, f.Item3),
                    ConfigDevicePath(f.Item1), Path.Combine(Path.GetTempPath(), f.Item1 + ".cfg")));
            }
            return cmds;
        }

        /// <summary>
        /// Loads a config file into its controls (keys it lacks take the start-up values), then
        /// shows the read options in the controls that drive them: the SGC display combos and the
        /// MGC user id boxes.
        /// </summary>
        private void ConfigFileLoad(string fileName, List<Control> controls, List<CheckBox> enables)
        {
            // A concentration is loaded before its gas name, so a gas change must not put its
            // default over it.
            foreach (var gasOption in _gasOptions)
                gasOption.WidenControlLimits();
            // Keys the file lacks take their values from defaults, the snapshot made by
            // WriteDefaults.
            Config.Config.ConfigFileToGui(fileName, controls, enables, defaults);
            // Limits are restored only for gas slots that have a gas selected; empty slots keep
            // the widened limits.
            foreach (var gasOption in _gasOptions.Where(o => o.Gas.SelectedItem != null))
                gasOption.ResetLimits();
            // The visible display box is derived from the two hidden options after the file has
            // set them.
            display.Checked = hideClock.Checked || showSensorReadings.Checked;
            foreach (var gas in _sgcGasTypes)
            {
                var panel = sgcOptions.GetControlByName("sgcPanel" + SgcCtrlName(gas));
                var combo = (ComboBox)panel.Controls["display" + SgcCtrlName(gas)];
                // Each combo gets the index of the SgcDisplayModes row that matches its two hidden
                // boxes. The pair (false, true) matches no row, and then the combo keeps its
                // previous index.
                for (int i = 0; i < SgcDisplayModes.GetLength(0); i++)
                {
                    if (((CheckBox)panel.Controls["hideClock" + SgcCtrlName(gas)]).Checked == SgcDisplayModes[i, 0] &&
                        ((CheckBox)panel.Controls["showSensorReadings" + SgcCtrlName(gas)]).Checked == SgcDisplayModes[i, 1])
                        combo.SelectedIndex = i;
                }
            }
            // Rebuilds each visible MGC user id from its Top and Bot lines: Top "AB" with Bot "CD"
            // gives "AB      CD", with AB padded to 8 characters; with Bot empty the result is
            // just "AB". Splitting that text again in MgcUserIdTextChanged gives back the same two
            // lines.
            foreach (var unit in new[] { userIdMgcUnit, userIdMgcPumpUnit, userIdMgcSUnit })
            {
                // "userIdMgcUnit" gives "userIdMgc", whose siblings userIdMgcTop and userIdMgcBot
                // hold the two lines.
                var name = unit.Name.Substring(0, unit.Name.Length - "Unit".Length);
                var top = unit.Parent.Controls[name + "Top"].Text;
                var bot = unit.Parent.Controls[name + "Bot"].Text;
                unit.Text = (bot.Length > 0 ? top.PadRight(MgcUserIdLineLength) : top) + bot;
            }
        }

        /// <summary>
        /// The dock's own log on the device, a:/logs/&lt;dock folder&gt;/&lt;dock file&gt;.csv.
        /// </summary>
        private string DockLogDevicePath()
        {
            return "a:/logs/" + _dockFolderName + "/" + _dockFileName + ".csv";
        }

        /// <summary>
        /// Adds the downloads of the dock log and of the logs ticked on the Logs tab into LogDest,
        /// and, when "delete from dock after download" is ticked, the delete of those logs.
        /// </summary>
        private void AddLogDownloadJobs(List<DockWorkerArgs> cmds)
        {
            // The completions of IR runs do not rename the dock log themselves.
            cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.DownloadFiles, cmd => RenameDockLogToSN(),
                DockLogDevicePath(), Path.Combine(LogDest, _dockFileName + ".csv")));
            // The dock log is downloaded above, and stays on the dock.
            var logs = SelectedLogFiles().Where(l => l.FileName != DockLogDevicePath()).ToList();
            // When nothing but the dock log is ticked, only the dock log download is added and
            // nothing is deleted.
            if (logs.Count == 0)
            {
                return;
            }
            // All ticked logs go in one batch, with device and local names paired by index as in
            // Write.
            var download = new DockWorkerArgs(DockWorkerArgs.WorkerType.DownloadFiles);
            foreach (var log in logs)
            {
                // The log's UserId goes along as the third FileWithUserId value.
                download.FileNameWithIds.Add(new FileWithUserId(log.FileName, null, log.UserId));
                // Only the file name is kept locally, so a:/logs/f/x.csv is saved as x.csv in
                // LogDest.
                download.LocalFileNames.Add(Path.Combine(LogDest, LogLocalName(log)));
            }
            cmds.Add(download);
            // The delete job is placed after the download and reuses its file list, so exactly the
            // files just downloaded are deleted; its FnDone drops them from the Logs tab.
            if (deleteFromDockAfterDownloadToolStripMenuItem.Checked)
            {
                var delete = new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles) { FnDone = cmd => LogTabRemoveFiles(logs) };
                delete.FileNameWithIds.AddRange(download.FileNameWithIds);
                cmds.Add(delete);
            }
        }

        /// <summary>
        /// Downloads the dock log and the logs ticked on the Logs tab into LogDest from the chosen
        /// dock (the auto cycle's log download; a listing ticks what it should take).
        /// </summary>
        private void LogDownloadStart()
        {
            var cmds = new List<DockWorkerArgs>();
            AddLogDownloadJobs(cmds);
            StartDockBackground(cmds);
        }

        /// <summary>
        /// Renames the dock log just downloaded into LogDest to TS&lt;serial&gt;.csv, the name the parser
        /// and the web upload take, over an older copy, and updates the inventory file from it.
        /// </summary>
        private void RenameDockLogToSN()
        {
            // Does nothing when the dock log was not downloaded. After an Ethernet run this is
            // called twice, by EthBgWorkerCompleted and then by the dock log job's FnDone; the
            // second call finds no file, so the inventory is updated once.
            var downloaded = Path.Combine(LogDest, _dockFileName + ".csv");
            if (File.Exists(downloaded))
            {
                // The serial comes from the IR identity or from ethWorker.DockSN, depending on the
                // worker that ran.
                var dockLog = Path.Combine(LogDest, "TS" + (usingIrBgWorker ? irWorker.irHost.Identity.SerialNumber : ethWorker.DockSN) + ".csv");
                // File.Delete does nothing when the file is absent, and clearing the target first
                // lets File.Move succeed over an older copy.
                File.Delete(dockLog);
                File.Move(downloaded, dockLog);
                InventoryUpdate(dockLog);
            }
        }

        /// <summary>
        /// Adds the units of a dock log to the inventory file, when one is set.
        /// </summary>
        private void InventoryUpdate(string dockLog)
        {
            // The inventory file is loaded, the dock log's units are parsed into it, and the
            // result is saved back to the same path.
            if (!string.IsNullOrEmpty(InventoryFile))
            {
                var inventory = new Logs.Inventory(InventoryFile);
                inventory.ParseTsSgcLogFile(dockLog);
                inventory.SaveToFile(InventoryFile);
            }
        }

        /// <summary>
        /// Disk mode's read: the config files from the USB disk folder into the tabs, its images into
        /// the "... on the dock" groups, the dock log (as TS&lt;serial&gt;.csv, its serial and version
        /// shown) and the ticked logs into LogDest.
        /// </summary>
        private void ReadUsbConfigFiles()
        {
            // Starts as a failure at 100% so that every early return below leaves a failure
            // showing; only the final step switches to success.
            SetProgressFail();
            resultBar.Value = 100;
            // _usbPath is the folder chosen or detected by SelectUsbDisk.
            if (string.IsNullOrEmpty(_usbPath) || !Directory.Exists(_usbPath))
            {
                SetProgressText(Resources.FenviVanForm_ReadUsbConfigFiles_USB_Flash_Drive_not_found + _usbPath);
                return;
            }
            // Missing config files are skipped; the read fails only when none of them is found.
            int found = 0;
            foreach (var file in ConfigFiles(false))
            {
                var local = UsbPath(ConfigDevicePath(file.Item1));
                if (File.Exists(local))
                {
                    ConfigFileLoad(local, file.Item2, file.Item3);
                    found++;
                }
            }
            if (found == 0)
            {
                SetProgressText(Resources.FenviVanForm_ReadUsbConfigFiles_config_file_s__not_found);
                return;
            }
            // The images on the USB disk are shown with the same rules as a listing from a dock.
            ShowRemoteImages(UsbListing("a:/firmware/"));
            var usbDockLog = UsbPath(DockLogDevicePath());
            if (!File.Exists(usbDockLog))
            {
                SetProgressText(Resources.FenviVanForm_ReadUsbConfigFiles_Log_file_not_found);
                return;
            }
            try
            {
                // Element 0 is the dock serial and element 1 its version; the serial also names
                // the local copy TS<serial>.csv.
                var serialVersion = Logs.Inventory.DockSerialVersionFromFile(usbDockLog);
                serialTextBox.Text = serialVersion[0];
                versionTextBox.Text = serialVersion[1];
                var dockLog = Path.Combine(LogDest, "TS" + serialVersion[0] + ".csv");
                // The third argument lets the copy overwrite an older file of the same name.
                File.Copy(usbDockLog, dockLog, true);
                InventoryUpdate(dockLog);
                // A ticked log that is missing on the disk makes File.Copy throw a
                // FileNotFoundException, an IOException, which is reported as a copy error below.
                foreach (var log in SelectedLogFiles())
                {
                    File.Copy(UsbPath(log.FileName), Path.Combine(LogDest, LogLocalName(log)), true);
                }
            }
            catch (IOException)
            {
                SetProgressText(Resources.FenviVanForm_ReadUsbConfigFiles_Log_file_copy_error);
                return;
            }
            // The listing is refreshed from the disk only when auto file listing is ticked.
            if (toolStripAutoFileListing.Checked)
            {
                LogListingStart();
            }
            SetProgressSuccess();
            SetProgressText(Resources.FenviVanForm_Successful_);
        }

        /// <summary>
        /// Disk mode's write: carries out the write and delete jobs on the USB disk folder.
        /// </summary>
        private void WriteUsbConfigFiles(List<DockWorkerArgs> cmds)
        {
            // The bar is always full here; only the colour and text tell success from failure.
            resultBar.Value = 100;
            try
            {
                foreach (var cmd in cmds)
                {
                    // Jobs run in list order, so the dock firmware delete from WriteFirmwareUpdate
                    // happens before the upgrade copy that follows it.
                    for (int i = 0; i < cmd.FileNameWithIds.Count; i++)
                    {
                        var target = UsbPath(cmd.FileNameWithIds[i].fileName);
                        var folder = Path.GetDirectoryName(target);
                        if (cmd.WorkType == DockWorkerArgs.WorkerType.DeleteFiles && Directory.Exists(folder))
                        {
                            foreach (var file in Directory.GetFiles(folder, Path.GetFileName(target)))
                                File.Delete(file);
                        }
                        else if (cmd.WorkType == DockWorkerArgs.WorkerType.WriteFiles || cmd.WorkType == DockWorkerArgs.WorkerType.FirmwareUpgrade)
                        {
                            // Missing folders are created before the copy, which overwrites an
                            // existing file; job types other than delete, write and upgrade are
                            // ignored.
                            Directory.CreateDirectory(folder);
                            File.Copy(cmd.LocalFileNames[i], target, true);
                        }
                    }
                }
                // Success is shown only after every job has gone through; the first IO or access
                // error stops the loop.
                SetProgressSuccess();
                SetProgressText(Resources.FenviVanForm_Successful_);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                SetProgressFail();
                SetProgressText(Resources.FenviVanForm_WriteUsbConfigFiles_Error_writing_to_disk + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// The place of a device path in the USB disk folder: a:/config/x.cfg is config\x.cfg there.
        /// </summary>
        private string UsbPath(string devicePath)
        {
            // Substring(3) drops "a:/"; for example a:/logs/f/x.csv becomes <USB
            // folder>\logs\f\x.csv.
            return Path.Combine(_usbPath, devicePath.Substring(3).Replace('/', Path.DirectorySeparatorChar));
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            Write(false);
        }

        private void writeCancelButtonClicked(object sender, EventArgs e)
        {
            // In auto mode the cancel goes to the auto cycle rather than straight to a worker.
            if (AutoModeIsActive() == true)
            {
                AutoInitiateCancel();
                return;
            }

            // CancelAsync only requests a stop; the worker has to notice it, and the completion
            // handler then sees e.Cancelled.
            if (usingIrBgWorker)
                irBgWorker.CancelAsync();
            else
                EthBgWorker.CancelAsync();
            // The clicked button is disabled so the request cannot be repeated while the worker
            // winds down.
            var button = sender as Button;
            if (button != null)
                button.Enabled = false;
        }

        /// <summary>
        /// Undoes StartDockBackground: idle buttons, mode radio buttons unlocked again, normal
        /// cursor.
        /// </summary>
        private void FinishDockBackground()
        {
            controlSelection(controlState.NONE);
            SetRadioButtonsEnable(true);
            UseWaitCursor = false;
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // irWorking is set on the worker thread and cleared on completion; ProgressChanged
            // updates the display only while it is true.
            irWorking = true;
            irWorker.DoWork(sender, e);
        }

        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (irWorking)
            {
                SetProgressText((string)e.UserState);
                resultBar.Value = e.ProgressPercentage;
            }
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            irWorking = false;
            // Cancellation is checked before errors here; the Ethernet handler checks errors
            // first.
            if (e.Cancelled)
            {
                SetProgressText(Resources.FenviVanForm_BackgroundWorker1_RunWorkerCompleted_Cancelled_);
                resultBar.Value = 0;
            }
            else if (e.Error != null)
            {
                SetProgressFail();
                resultBar.Value = 100;
                SetProgressText(e.Error.Message);
            }
            else
            {
                // On success the serial and version come from the IR identity, and the FnDone
                // callbacks run in job order on the UI thread. Cancelled or failed runs skip all
                // of them, so no tab is loaded from a partial read.
                resultBar.Value = 100;
                serialTextBox.Text = irWorker.irHost.Identity.SerialNumber;
                versionTextBox.Text = irWorker.irHost.Identity.FirmwareRevisionStr;
                foreach (DockWorkerArgs cmd in irWorker.IrArgs)
                {
                    if (cmd.FnDone != null) cmd.FnDone(cmd);
                }
                SetProgressText(e.Result.ToString());
            }
            // The IR path always returns to idle here, auto mode or not.
            FinishDockBackground();
        }

        private void EthBgWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Both flags follow auto mode: they are set during auto cycles and cleared for manual
            // runs.
            ethWorker.downloadNewOnly = AutoModeIsActive();
            ethWorker.ignoreFailure = ethWorker.downloadNewOnly;
            // The date format is set on the worker just before its work starts.
            ethWorker.dateTimeFormat = DateTimeFormatString();
            ethWorker.DoWork(sender, e);
        }

        private void EthBgWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetProgressText((string)e.UserState);
            resultBar.Value = e.ProgressPercentage;
        }

        private void EthBgWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
                // The dock log is renamed to TS<serial>.csv before the callbacks run.
                RenameDockLogToSN();
                resultBar.Value = 100;
                serialTextBox.Text = ethWorker.DockSN;
                versionTextBox.Text = ethWorker.DockFWRev;
                // The callbacks run in job order, so config loads come before log list updates.
                foreach (DockWorkerArgs cmd in ethWorker.DockArgs)
                {
                    if (cmd.FnDone != null) cmd.FnDone(cmd);
                }
                SetProgressText(e.Result.ToString());
            }
            // Auto mode restarts its timer whatever the outcome; a manual run returns to idle.
            if (AutoModeIsActive() == true)
            {
                AutoTimerFromBgWorkerStart();
            }
            else
            {
                FinishDockBackground();
            }
        }

        private void WriteDefaults()
        {
            // Takes a snapshot of every valid control in reportTab with the value it holds when
            // this runs; ConfigFileLoad uses these values for keys a file lacks.
            defaults = new List<ConfigElements>();
            foreach (Control c in reportTab.GetAllControls())
            {
                if (ConfigElements.ControlTypeIsValid(c))
                    defaults.Add(new ConfigElements(c));
            }
        }

        private List<Control> GetDockIniControls()
        {
            // Tagged controls are sorted by their Tag string with string.CompareTo, so every call
            // returns them in the same order.
            var controls = reportTab.TabPages["tabPageDock"].GetAllTaggedControls();
            controls.Sort((c1, c2) => ((string)c1.Tag).CompareTo((string)c2.Tag));
            return controls;
        }

        private List<Control> GetDockIniControlsGasFiltered()
        {
            // Starts from the full sorted dock list and takes out the unused gas slots.
            var controls = GetDockIniControls();
            // go through each gas option
            foreach (var gasOption in _gasOptions)
            {
                // if gas has not been selected, ignore
                if (gasOption.Concentration.Enabled == false)
                {
                    // remove both controls from config
                    controls.Remove(gasOption.Concentration);
                    // A slot whose concentration is disabled (GasListChanged disables it for empty
                    // slots) has both its gas and its concentration left out of the file.
                    controls.Remove(gasOption.Gas);
                }
            }
            return controls;
        }

        private List<Control> GetSgcIniControls(string gasType)
        {
            // Lower-cases the gas and capitalises its first letter, so "H2S" and "h2s" both give
            // "sgcPanelH2s"; unlike SgcCtrlName, the rest of the name is lowered too.
            var controlName = new System.Text.StringBuilder(gasType.ToLower());
            controlName[0] = gasType.ToUpper()[0];
            var controls = sgcOptions.GetControlByName("sgcPanel" + controlName).GetAllTaggedControls();
            // Sorted by Tag in the same way as the dock controls.
            controls.Sort((c1, c2) => ((string)c1.Tag).CompareTo((string)c2.Tag));
            return controls;
        }

        private List<Control> GetMgcIniControls(TabPage page)
        {
            var controls = page.GetAllTaggedControls();
            controls.Sort((c1, c2) => ((string)c1.Tag).CompareTo((string)c2.Tag));
            return controls;
        }

        /// <summary>
        /// Returns one enable box per tagged control, in the same order as GetMgcIniControls, so
        /// the two lists line up by index; a box shared by several controls appears several times.
        /// </summary>
        private List<CheckBox> GetMgcIniControlEnables(TabPage page)
        {
            var enables = new List<CheckBox>();
            foreach (var c in GetMgcIniControls(page))
            {
                var name = new System.Text.StringBuilder(c.Name);
                // remove control prefixes and postfixes
                foreach (var n in _mgcCtrlNames)
                {
                    // Replace removes every occurrence of each part anywhere in the name, not just
                    // at the start or end.
                    name.Replace(n, string.Empty);
                }
                name.Replace("Top", "");
                name.Replace("Bot", "");
                // Whatever name is left after stripping is taken as the enable box's name on the
                // same page.
                enables.Add((CheckBox)page.GetControlByName(name.ToString()));
            }
            return enables;
        }

        /// <summary>
        /// An MGC enable box enables the controls of its option on its tab: those whose name without
        /// gas, unit and line parts (the rule of GetMgcIniControlEnables) is the box's name, untagged
        /// ones included; highAlarmMgc enables highAlarmMgcH2s, ...Co, ...O2 and ...Lel.
        /// </summary>
        private void MgcOptionCheckedChanged(object sender, EventArgs e)
        {
            // Walks up the parent chain to the containing TabPage; a box outside any tab page
            // changes nothing.
            var enable = (CheckBox)sender;
            Control page = enable.Parent;
            while (page != null && !(page is TabPage)) page = page.Parent;
            if (page == null)
            {
                return;
            }
            // Every control on the page is checked, untagged ones included, by the same stripping
            // rule as GetMgcIniControlEnables.
            foreach (var c in page.GetAllControls())
            {
                var name = new System.Text.StringBuilder(c.Name);
                foreach (var n in _mgcCtrlNames)
                {
                    name.Replace(n, string.Empty);
                }
                name.Replace("Top", "");
                name.Replace("Bot", "");
                // The box itself is excluded, even though its own name passes through the
                // stripping unchanged.
                if (c != enable && name.ToString() == enable.Name)
                    c.Enabled = enable.Checked;
            }
        }

        private void activityLedEnableMgcUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these three handlers keeps one tab's activity LED unit control enabled only
            // while that tab's LED box is ticked.
            actLedMgcUnit.Enabled = actLedMgc.Checked;
        }

        private void activityLedEnableMgcPumpUnit_CheckedChanged(object sender, EventArgs e)
        {
            actLedMgcPumpUnit.Enabled = actLedMgcPump.Checked;
        }

        private void activityLedEnable_CheckedChanged(object sender, EventArgs e)
        {
            // This one serves the MgcS tab.
            actLedMgcSUnit.Enabled = actLedMgcS.Checked;
        }

        /// <summary>
        /// Characters of the user id on each of the detector's two display lines.
        /// </summary>
        private const int MgcUserIdLineLength = 8;

        /// <summary>
        /// The user id typed in the visible box goes to the two display lines it is written as:
        /// its first MgcUserIdLineLength characters to Msg Top (without the padding), the rest to
        /// Msg Bot.
        /// </summary>
        private void MgcUserIdTextChanged(object sender, EventArgs e)
        {
            // Splits the visible id into the two lines: "ABCDEFGHIJ" gives Top "ABCDEFGH" and Bot
            // "IJ", and "AB  " gives Top "AB" and an empty Bot. Only Top has its trailing spaces
            // trimmed.
            var unit = (TextBox)sender;
            // The Top and Bot boxes are found through the parent, so without one there is nothing
            // to update.
            if (unit.Parent == null)
            {
                return;
            }
            // Removes the "Unit" suffix to get the shared prefix of the two line boxes.
            var name = unit.Name.Substring(0, unit.Name.Length - "Unit".Length);
            var text = unit.Text;
            unit.Parent.Controls[name + "Top"].Text = (text.Length > MgcUserIdLineLength ? text.Substring(0, MgcUserIdLineLength) : text).TrimEnd();
            unit.Parent.Controls[name + "Bot"].Text = text.Length > MgcUserIdLineLength ? text.Substring(MgcUserIdLineLength) : string.Empty;
        }

        /// <summary>
        /// "H2s" for "h2s": the gas as the SGC control names end in it.
        /// </summary>
        private static string SgcCtrlName(string gas)
        {
            // Only the first letter is upper-cased and the rest is kept as it is.
            return char.ToUpper(gas[0]) + gas.Substring(1);
        }

        /// <summary>
        /// An SGC option box enables the per-gas controls of its option: its name followed by the
        /// gas, so highAlarm enables highAlarmH2s, highAlarmCo and highAlarmO2.
        /// </summary>
        private void sgcOption_CheckedChanged(object sender, EventArgs e)
        {
            // A gas with no control for this option is skipped, so an option present for only some
            // gases still works.
            var option = (CheckBox)sender;
            foreach (var gas in _sgcGasTypes)
            {
                var c = sgcOptions.GetControlByName(option.Name + SgcCtrlName(gas));
                if (c != null) c.Enabled = option.Checked;
            }
        }

        private void HiddenSgcOption_CheckedChanged(object sender, EventArgs e)
        {
            // Hidden options follow the same enable rule as the visible ones.
            sgcOption_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The display box enables the display combos, and ticks the two hidden options they drive
        /// so that those are written while it is ticked.
        /// </summary>
        private void DisplayCheckChanged(object sender, EventArgs e)
        {
            sgcOption_CheckedChanged(sender, e);
            // Both hidden options take the display box's state in one chained assignment.
            hideClock.Checked = showSensorReadings.Checked = display.Checked;
        }

        /// <summary>
        /// Hide Clock and Show Readings for each item of a display combo: show the clock, hide the
        /// clock, or show the gas readings in its place.
        /// </summary>
        private static readonly bool[,] SgcDisplayModes = { { false, false }, { true, false }, { true, true } };

        private void DisplaySgcSelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            // "displayH2s" gives "H2s", the suffix of the two hidden boxes in the same panel.
            var gas = combo.Name.Substring("display".Length);
            // An index of -1 (no selection) leaves the boxes alone; for example index 2 sets both
            // hideClock and showSensorReadings to true.
            if (combo.Parent != null && combo.SelectedIndex >= 0)
            {
                ((CheckBox)combo.Parent.Controls["hideClock" + gas]).Checked = SgcDisplayModes[combo.SelectedIndex, 0];
                ((CheckBox)combo.Parent.Controls["showSensorReadings" + gas]).Checked = SgcDisplayModes[combo.SelectedIndex, 1];
            }
        }

        private void displaySgcEnabledChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            var gas = combo.Name.Substring("display".Length);
            if (combo.Parent != null)
            {
                // The two hidden boxes follow the combo's enabled state, so disabling the display
                // also disables what it drives.
                combo.Parent.Controls["hideClock" + gas].Enabled = combo.Enabled;
                combo.Parent.Controls["showSensorReadings" + gas].Enabled = combo.Enabled;
            }
        }

        /// <summary>
        /// Opens the list wide enough for its longest item.
        /// </summary>
        private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            // The list is never narrower than the combo itself; each item is measured in the
            // combo's font, plus room for a vertical scroll bar.
            int width = combo.Width;
            foreach (var item in combo.Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(item.ToString(), combo.Font).Width + SystemInformation.VerticalScrollBarWidth);
            }
            combo.DropDownWidth = width;
        }

        /// <summary>
        /// Runs the enable rules once, so that every value control starts enabled as its enable box
        /// says.
        /// </summary>
        private void OptionEnablesInit()
        {
            // Only direct CheckBox children of sgcOptions are run.
            foreach (var option in sgcOptions.Controls.OfType<CheckBox>())
            {
                sgcOption_CheckedChanged(option, EventArgs.Empty);
            }
            foreach (var page in new[] { tabPageMgc, tabPageMgcPump, tabPageMgcS })
            {
                // Missing boxes are filtered out and shared ones run once.
                foreach (var enable in GetMgcIniControlEnables(page).Where(c => c != null).Distinct())
                {
                    MgcOptionCheckedChanged(enable, EventArgs.Empty);
                }
            }
        }

        private void GasListChanged(object sender, EventArgs e)
        {
            // Returns when the gas slots are not built yet.
            if (_gasOptions == null)
            {
                return;
            }
            // options holds the gases still free for later slots, plus the empty choice. The loop
            // keeps the filled slots as a leading run with each gas used once. For example, with
            // three slots holding A, nothing and C, slot 0 stays enabled, slot 1's gas list is
            // enabled with its concentration disabled, slot 2 is fully disabled, and numGasses
            // becomes 1.
            var options = new List<string>(_gasTypes) {String.Empty};
            for (int z = 0; z < _gasOptions.Count; z++)
            {
                var selected = _gasOptions[z].Gas.SelectedItem;
                var name = (selected == null ? string.Empty : selected.ToString());

                // prevent previous selection from being removed when changing index
                if (string.IsNullOrEmpty(name) == false && options.Contains(name) == false)
                {
                    // A slot whose gas has already been taken by an earlier slot is cleared.
                    _gasOptions[z].Gas.SelectedItem = String.Empty;
                }
                // The gas of this slot is no longer free for the slots after it.
                options.Remove(name);
                if (_gasOptions[z].Gas.SelectedItem == null || String.IsNullOrEmpty(_gasOptions[z].Gas.SelectedItem.ToString()))
                {
                    // The first empty slot can be chosen but has no concentration yet.
                    _gasOptions[z].Gas.Enabled = true;
                    _gasOptions[z].Concentration.Enabled = false;
                    // disable remaining gas lists
                    for (int i = z + 1; i < _gasOptions.Count; i++)
                    {
                        // Every slot after the first empty one is disabled.
                        _gasOptions[i].Gas.Enabled = _gasOptions[i].Concentration.Enabled = false;
                    }
                    // z is the index of the first empty slot, which equals the number of filled
                    // slots.
                    numGasses.Value = z;
                    return;
                }
                // A filled slot has both its gas and its concentration enabled.
                _gasOptions[z].Gas.Enabled = _gasOptions[z].Concentration.Enabled = true;
                for (int i = z + 1; i < _gasOptions.Count; i++)
                {
                    if (_gasOptions[i].Gas.SelectedItem == _gasOptions[z].Gas.SelectedItem)
                    {
                        // A later slot holding the same gas is cleared.
                        _gasOptions[i].Gas.SelectedItem = string.Empty;
                    }
                    else
                    {
                        // Otherwise this slot's gas is taken out of the later slot's list.
                        _gasOptions[i].Gas.Items.Remove(_gasOptions[z].Gas.SelectedItem);
                        // enable unused selections
                        for (int x = 0; x < options.Count; x++)
                        {
                            // Every still-free option, the empty one included, that the later list
                            // lacks is added back at its end.
                            if (_gasOptions[i].Gas.Items.Contains(options[x]) == false)
                            {
                                _gasOptions[i].Gas.Items.Add(options[x]);
                            }
                        }
                    }
                }
            }
            // Reached only when every slot is filled.
            numGasses.Value = _gasOptions.Count;
        }

        private void FwImageDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
        }

        private void FwImageDrop(object sender, DragEventArgs e)
        {
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            var tb = (TextBox)sender;
            // The first of the dropped files is used.
            tb.Text = files[0];
        }

        private void FwImageBrowse(object sender, EventArgs e)
        {
            // configure dialog
            var opener = new OpenFileDialog
            {
                Filter = Resources.FenviVanForm_FwImageBrowse_Image_Files +
                (sender == sgcImageBrowseButton ? "(*.img, *.dfw)|*.img;*.dfw" : " (*.img)|*.img"),
                RestoreDirectory = true
            };
            if (opener.ShowDialog() == DialogResult.OK) // show dialog
            {
                // Every TextBox in the button's parent gets the chosen path.
                var p = ((Button)sender).Parent;
                var tbs = p.Controls.OfType<TextBox>();
                foreach (var tb in tbs)
                {
                    tb.Text = opener.FileName; // update displayed version
                }
            }
        }

        private void FwImageTextChanged(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            // The info label is the first Label in the same parent.
            var label = FwImageLabel(tb);
            // blank the info string from empty text change events
            if (string.IsNullOrWhiteSpace(tb.Text) && label != null) label.Text = string.Empty;
            // or use filename if we are on the loaners tab
            else if (tb.Text.StartsWith("a:/firmware/")) label.Text = FwImageVersionFromName(tb.Text);
            else ValidateFirmwareImage(tb.Text, tb, label);
            // The label is shown in all three cases.
            label.Visible = true;
        }

        private Label FwImageLabel(TextBox tb)
        {
            return tb.Parent.Controls.OfType<Label>().FirstOrDefault();
        }

        /// <summary>
        /// Takes the text after the last v or V in the name as a version. For example
        /// "Clipdock_v1.2.3.img" gives "Firmware File v1.2.3", and with a .dfw extension
        /// "Multi-image Firmware v1.2.3". A name whose last part does not parse as a Version gives
        /// "Firmware File Found".
        /// </summary>
        private string FwImageVersionFromName(string fileName)
        {
            try
            {
                var path = Path.GetFileNameWithoutExtension(fileName);
                var vs = path.Split(new[] { 'v', 'V' });
                var ver = new Version(vs[(vs.Length - 1)]);
                if (Path.GetExtension(fileName).ToLower() == ".dfw")
                    return ("Multi-image Firmware v" + ver.ToString());
                return "Firmware File v" + ver.ToString();
            }
            catch (Exception)
            {
                return "Firmware File Found";
            }
        }

        /// <summary>
        /// path is the control that shows the image; the tab it sits on decides which firmware id
        /// is accepted.
        /// </summary>
        private bool ValidateFirmwareImage(string filename, object path, Label info)
        {
            IrCom.IrFwImage fw = null;
            bool dfwCheck = false;
            bool result = false;
            // Returns false for an empty name without touching the label.
            if (string.IsNullOrEmpty(filename))
            {
                return result;
            }

            // find tab page containing this image
            Control c = ((Control)path).Parent;
            while (!(c is TabPage)) c = c.Parent;
            // Reached once the walk up the parents has found the tab page.
            TabPage page = (TabPage)c;

            // A package is accepted only on the dock tab and only with the exact extension ".dfw";
            // for that check, any known image inside it is enough.
            if (Path.GetExtension(filename) == ".dfw" && page == tabPageDock)
                dfwCheck = ValidateDfwImage(filename);
            else
            {
                // An .img must carry the id of the tab it is on, for example Sgc on the SGC tab.
                fw = new IrFwImage(filename);
                // check firmware ID
                if ((page == tabPageDock && fw.Id == IdentifyResponse.Ids.ClipDock)
                    || (page == tabPageSgc && fw.Id == IdentifyResponse.Ids.Sgc)
                    || (page == tabPageMgc && fw.Id == IdentifyResponse.Ids.ModularGasConnect)
                    || (page == tabPageMgcPump && fw.Id == IdentifyResponse.Ids.ModularGasConnectPump)
                    || (page == tabPageMgcS && fw.Id == IdentifyResponse.Ids.ModularGasConnectS))
                    dfwCheck = true;
            }
            // A package passes on dfwCheck alone; an .img needs a matching id and fw.Valid as
            // well.
            result = (fw == null && dfwCheck) || (dfwCheck && fw.Valid);
            // handle image validation determination
            if (result)
            {
                ((Control)path).Text = filename;
                // position cursor at end
                if (path is TextBox) ((TextBox)path).SelectionStart = ((TextBox)path).Text.Length;
                // On success the name is written into the control, the caret is moved to its end,
                // and the label shows the package's version from its name or the image's own
                // description.
                info.Text = fw == null ?
                    FwImageVersionFromName(filename) : // dfw image, so use filename
                    fw.ToString(); // otherwise use firmware image info
            }
            else info.Text = String.IsNullOrWhiteSpace(filename) ?
                    String.Empty : Resources.FenviVanForm_ValidateFirmwareImage_Invalid_Firmware_Image;
            // On failure the label shows the invalid image text, or stays empty for a
            // whitespace-only name.
            info.Visible = true;

            return result; // passed
        }

        private bool ValidateDfwImage(string filename)
        {
            // Returns true at the first image in the package that has one of the six listed ids,
            // and false for a package with none.
            IrCom.IrDfwImage fw = new IrDfwImage(filename);
            bool check = false;
            // Check for any known image
            foreach (IrDfwImageHelper igHelper in fw.dfwHelpers)
            {
                if (igHelper.Id == IdentifyResponse.Ids.Sgc || igHelper.Id == IdentifyResponse.Ids.Sgc2 || igHelper.Id == IdentifyResponse.Ids.ModularGasConnect ||
                    igHelper.Id == IdentifyResponse.Ids.ModularGasConnectPump || igHelper.Id == IdentifyResponse.Ids.ModularGasConnectS || igHelper.Id == IdentifyResponse.Ids.ClipDock)
                {
                    check = true;
                    break;
                }
            }
            return check; // passed
        }

        private bool ValidateDfwDockImage(string filename)
        {
            // Unlike ValidateDfwImage, only a dock image counts here.
            IrCom.IrDfwImage fw = new IrDfwImage(filename);
            bool check = false;

            // Check for dock only
            foreach (IrDfwImageHelper igHelper in fw.dfwHelpers)
            {
                if (igHelper.Id == IdentifyResponse.Ids.ClipDock)
                {
                    check = true;
                    break;
                }
            }
            return check; // passed
        }

        private void WriteFirmwareUpdate(List<DockWorkerArgs> cmds)
        {
            // Works on a copy of the dock field's text, so replacing it with the extracted image's
            // path does not change the field.
            string path = string.Copy(dockImagePath.Text);
            // ignore loaner path strings
            if (!string.IsNullOrEmpty(path) && !path.StartsWith("a:/firmware/"))
            {
                // check if loading firmware for a dfw, then extract firmware, add to config
                if (Path.GetExtension(path).ToLower() == ".dfw")
                {
                    // validate dfw and retrieve firmware
                    if (ValidateDfwDockImage(path)) path = ExtractDockImageFromDfw(path);
                    else path = string.Empty;
                    // The extracted image group is shown only when extraction produced a file.
                    if (string.IsNullOrEmpty(path) == false) groupBox21.Visible = true;
                    // The extracted path is shown in its own field and validated there, with its
                    // own info label.
                    extractedDockPathRemote.Text = string.Copy(path);
                    // A path that does not pass becomes empty, so no job is added below.
                    if (!ValidateFirmwareImage(path, extractedDockPathRemote, extractedDockInfoRemote)) path = string.Empty;
                }
                else if (!ValidateFirmwareImage(path, dockImagePath, dockImageInfo)) path = string.Empty;
                // Both .img and extracted .dfw images end up here as a local .img path.
                if (!string.IsNullOrEmpty(path))
                {
                    // LocalPath gives the plain file path back from the Uri, and its file name
                    // names the target on the device.
                    Uri uri = new Uri(path);
                    // All files in the dock's firmware folder are deleted before the new image is
                    // written, so the folder holds only that image afterwards.
                    cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles, null, "a:/firmware/" + _dockFolderName + "/*.*"));
                    // For example C:\fw\Clipdock_v1.2.3.img goes to a:/firmware/<dock
                    // folder>/Clipdock_v1.2.3.img.
                    cmds.Add(new DockWorkerArgs(DockWorkerArgs.WorkerType.FirmwareUpgrade, null, "a:/firmware/" + _dockFolderName + "/" + Path.GetFileName(uri.LocalPath), path));
                }
            }
        }

        private String ExtractDockImageFromDfw(string filename)
        {
            // Uses the first image in the package whose id is ClipDock; without one, the result is
            // the empty string.
            IrCom.IrDfwImage fw = new IrDfwImage(filename);

            //Extract Clipdock firmware from uC2 DFW image
            string tempDir = Path.GetTempPath();
            // Path.GetTempPath ends in a directory separator, so the temp file name can be
            // appended with plain concatenation.
            string fileTemp = string.Empty;
            foreach(IrDfwImageHelper image in fw.dfwHelpers)
            {
                if (image.Id == IdentifyResponse.Ids.ClipDock)
                {
                    byte[] bytes = new byte[image.ImageSize];
                    try
                    {
                        using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read)))
                        {
                            // The dock image is the ImageSize bytes that start at its StartAddress
                            // in the package.
                            reader.BaseStream.Seek(image.StartAddress, System.IO.SeekOrigin.Begin);
                            bytes = reader.ReadBytes((int)image.ImageSize);
                            reader.Close();
                        }
                        // Bytes 7, 8 and 9 of the image are written as the three version numbers
                        // in the name; with values 1, 2 and 3 the file is Clipdock_v1.2.3.img in
                        // the temp folder, which FwImageVersionFromName later reads back as
                        // v1.2.3.
                        fileTemp = String.Concat(tempDir, "Clipdock"+ 
                                    "_v" + bytes[7].ToString() + "." + bytes[8].ToString() + "." + bytes[9].ToString() + ".img");
                        using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.FileStream(fileTemp, System.IO.FileMode.Create, System.IO.FileAccess.Write)))
                        {
                            writer.Write(bytes);
                            writer.Close();
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        // The error is shown in a message box and the search ends.
                        MessageBox.Show("An error occurred when extracting Clipdock firmware image!" + Environment.NewLine + e.Message);
                        break;
                    }
                }
            }
            return fileTemp;
        }

        /// <summary>
        /// A listing of a:/logs/ and its sub-folders on the device, shown on the Logs tab when done.
        /// </summary>
        private DockWorkerArgs LogListingJob()
        {
            // The listing's file list goes to LogTabShowFiles, which replaces the Logs tab list.
            return new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, cmd => LogTabShowFiles(cmd.FileNameWithIds), "a:/logs/");
        }

        /// <summary>
        /// Lists the logs of the device on the Logs tab (also a step of the auto cycle); in disk
        /// mode those of the USB disk folder, at once.
        /// </summary>
        private void LogListingStart()
        {
            // In the other modes the listing runs as a single-job background run.
            if (!rbOpModeDisk.Checked)
            {
                StartDockBackground(new List<DockWorkerArgs> { LogListingJob() });
                return;
            }
            // Disk mode fills the Logs tab at once from the USB folder.
            LogTabShowFiles(UsbListing("a:/logs/"));
        }

        /// <summary>
        /// The files of a device folder and its sub-folders in the USB disk folder, as a dock lists
        /// them.
        /// </summary>
        private List<FileWithUserId> UsbListing(string devicePath)
        {
            var files = new List<FileWithUserId>();
            var folder = UsbPath(devicePath);
            if (Directory.Exists(folder))
            {
                // Every file under the folder and its sub-folders is listed; a missing folder
                // gives an empty list.
                foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    // Named as on the dock, and dated like a dock listing.
                    files.Add(new FileWithUserId("a:/" + file.Substring(_usbPath.Length).TrimStart('/', '\\').Replace('\\', '/'),
                        new FileInfo(file).Length.ToString(), File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
                }
            }
            return files;
        }

        /// <summary>
        /// Shows in each "... firmware on the dock" group the image in its folder of a:/firmware/
        /// (the folders Write uses) and its version, and in the multi image group a package found
        /// anywhere under a:/firmware/; a group with none is emptied.
        /// </summary>
        private void ShowRemoteImages(List<FileWithUserId> files)
        {
            // Each group has its tuple of path box, info label and device folder name; a null
            // folder marks the multi image group.
            var groups = new[]
            {
                Tuple.Create(dockImagePathRemote, dockImageInfoRemote, _dockFolderName),
                Tuple.Create(sgcImagePathRemote, sgcImageInfoRemote, _sgcFolderName),
                Tuple.Create(mgcImagePathRemote, mgcImageInfoRemote, MgcConfigName(tabPageMgc)),
                Tuple.Create(mgcPumpImagePathRemote, mgcPumpImageInfoRemote, MgcConfigName(tabPageMgcPump)),
                Tuple.Create(mgcSImagePathRemote, mgcSImageInfoRemote, MgcConfigName(tabPageMgcS)),
                Tuple.Create(multiImagePathRemote, multiImageInfoRemote, (string)null)
            };
            foreach (var group in groups)
            {
                // A file belongs to a group only when its folder is exactly a:/firmware/<name>/,
                // so a:/firmware/MgcPump/x.img does not match the Mgc group; the multi image group
                // takes the first .dfw at any depth.
                var image = files.Select(f => f.fileName).FirstOrDefault(f => group.Item3 == null ?
                    Path.GetExtension(f).ToLower() == ".dfw" : f.Substring(0, f.LastIndexOf('/') + 1) == "a:/firmware/" + group.Item3 + "/");
                group.Item1.Text = image ?? string.Empty;
                // The version comes from the file name alone, as for any device path.
                group.Item2.Text = image == null ? string.Empty : FwImageVersionFromName(image);
            }
        }

        private void LogTabShowFiles(List<FileWithUserId> files)
        {
            // The list is replaced, not merged, and "select all" is unticked.
            LogTabClearFileList();
            LogFiles = files.Select(f => new LogFile(f)).ToList();
            foreach (var log in LogFiles)
            {
                // Each item's Tag holds its LogFile, which SelectedLogFiles and LogTabRemoveFiles
                // read back.
                listViewFiles.Items.Add(new ListViewItem(log.FileName) { Tag = log });
            }
        }

        private void LogTabRemoveFiles(List<LogFile> logs)
        {
            // Matches are collected into a list first so the items can be removed while iterating.
            foreach (var item in listViewFiles.Items.Cast<ListViewItem>().Where(i => logs.Contains(i.Tag)).ToList())
            {
                listViewFiles.Items.Remove(item);
            }
            // The same logs are dropped from LogFiles as well, so purge no longer sees them.
            LogFiles.RemoveAll(logs.Contains);
        }

        private void LogTabClearFileList()
        {
            listViewFiles.Items.Clear();
            LogFiles = new List<LogFile>();
            logSelectAll.Checked = false;
        }

        private List<LogFile> SelectedLogFiles()
        {
            // Ticked logs in the order of the list view.
            return listViewFiles.CheckedItems.Cast<ListViewItem>().Select(i => (LogFile)i.Tag).ToList();
        }

        /// <summary>
        /// A log's name in LogDest: its name on the device without the folders.
        /// </summary>
        private static string LogLocalName(LogFile log)
        {
            // Everything up to and including the last '/' is cut off; a name without '/' is kept
            // whole.
            return log.FileName.Substring(log.FileName.LastIndexOf('/') + 1);
        }

        private void ToolStripGetListingClick(object sender, EventArgs e)
        {
            LogListingStart();
        }

        private void ToolStripAutoFileListingClick(object sender, EventArgs e)
        {
            // Ticking the option lists at once; unticking it does nothing.
            if (toolStripAutoFileListing.Checked)
            {
                LogListingStart();
            }
        }

        /// <summary>
        /// Keeps "select all" ticked, unticked or in between as the logs are.
        /// </summary>
        private void ListViewFilesItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // For example 2 of 5 ticked gives the in-between state, and an empty list gives
            // unticked.
            int checkedCount = listViewFiles.CheckedItems.Count;
            // The handler is detached while the state is set, so that changing "select all" here
            // does not tick or untick every item.
            logSelectAll.CheckedChanged -= LogSelectAllCheckedChanged;
            logSelectAll.CheckState = checkedCount == 0 ? CheckState.Unchecked :
                (checkedCount == listViewFiles.Items.Count ? CheckState.Checked : CheckState.Indeterminate);
            logSelectAll.CheckedChanged += LogSelectAllCheckedChanged;
        }

        private void LogSelectAllCheckedChanged(object sender, EventArgs e)
        {
            // Read once: each item ticked on the way puts "select all" in between.
            bool selectAll = logSelectAll.Checked;
            foreach (ListViewItem item in listViewFiles.Items)
            {
                // Each item change raises ListViewFilesItemChecked, which updates "select all"
                // with its own handler detached.
                item.Checked = selectAll;
            }
        }

        /// <summary>
        /// Deletes from the device the listed logs older than the purge days, those with a date.
        /// </summary>
        private void buttonPurgeLogs_Click(object sender, EventArgs e)
        {
            // Cut-off in epoch seconds: for example 30 purge days puts it 2,592,000 seconds before
            // now.
            int oldest = epochTime.now() - (int)purgeDays.Value * 24 * 3600;
            // Logs with no list yet give nothing. A UserId that converts to 0 counts as undated
            // and is kept; only dated logs older than the cut-off are chosen.
            var logs = (LogFiles ?? new List<LogFile>()).Where(l => epochTime.StringToEpoch(l.UserId) != 0 && epochTime.StringToEpoch(l.UserId) < oldest).ToList();
            if (rbOpModeDisk.Checked)
            {
                // Disk mode deletes the files straight from the USB folder and updates the list at
                // once.
                foreach (var log in logs)
                {
                    File.Delete(UsbPath(log.FileName));
                }
                LogTabRemoveFiles(logs);
                return;
            }
            // Over a dock the list is updated only when the whole run succeeds, through FnDone.
            var delete = new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles) { FnDone = cmd => LogTabRemoveFiles(logs) };
            delete.FileNameWithIds.AddRange(logs.Select(l => new FileWithUserId(l.FileName, null, l.UserId)));
            StartDockBackground(new List<DockWorkerArgs> { delete });
        }

        private void LocalCopyToolStripMenuItemClick(object sender, EventArgs e)
        {
            var folderBrowser = new FolderBrowserDialog
            {
                Description = Resources.FenviVanForm_GetLocalLogDest_Select_Location_to_Save_Log_Files_To,
                SelectedPath = LogDest
            };
            // LogDest is changed only when the dialog is confirmed.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                LogDest = folderBrowser.SelectedPath;
            }
        }

        private void SetInventoryFilenameToolStripMenuItemClick(object sender, EventArgs e)
        {
            var saver = new SaveFileDialog
            {
                Filter = Resources.FenviVanForm_SetInventoryFileName_Inventory_Files + " (*.csv)|*.csv",
                Title = Resources.FenviVanForm_SetInventoryFileName_Select_inventory_file_to_save,
                FileName = InventoryFile
            };
            // InventoryFile is changed only on OK; InventoryUpdate skips its work while it is
            // empty.
            if (saver.ShowDialog() == DialogResult.OK)
            {
                InventoryFile = saver.FileName;
            }
        }

        /// <summary>
        /// SaveSettings saves the settings this sets.
        /// </summary>
        private void DeleteFromDockAfterDownloadToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Only the in-memory setting changes here.
            Settings.Default.LogDeleteAfterDownload = deleteFromDockAfterDownloadToolStripMenuItem.Checked;
        }

        private void RbOpModeDiskCheckedChanged(object sender, EventArgs e)
        {
            if (rbOpModeDisk.Checked)
            {
                // Disk mode has no background run, so the buttons go to idle and the radio buttons
                // are unlocked first.
                controlSelection(controlState.NONE);
                SetRadioButtonsEnable(true);
                // If no disk is found or chosen, the mode falls back to IR.
                if (SelectUsbDisk(true) == false)
                {
                    rbOpModeIR.Checked = true;
                    return;
                }
                // The serial box becomes read-only in disk mode, so Write adds no serial job.
                serialTextBox.ReadOnly = true;
                LogTabClearFileList();
            }
            else
            {
                // Leaving disk mode clears the Logs tab only when a USB folder had been set.
                if (!String.IsNullOrEmpty(_usbPath)) LogTabClearFileList();
            }
        }

        private void rbOpModeIRCheckedChanged(object sender, EventArgs e)
        {
            if (rbOpModeIR.Checked)
            {
                controlSelection(controlState.NONE);
                SetRadioButtonsEnable(true);
            }
        }

        private void rbOpModeEthernetDockCheckedChanged(object sender, EventArgs e)
        {
            if (rbOpModeEthernetDock.Checked)
            {
                controlSelection(controlState.NONE);
                SetRadioButtonsEnable(true);
            }
            // Set on every change of this button, unticking included.
            EthDockSearchWorkerFastSearch = true;
        }

        private void SetRadioButtonsEnable(bool state)
        {
            rbOpModeIR.Enabled = state;
            rbOpModeDisk.Enabled = state;
            rbOpModeEthernetDock.Enabled = state;
        }

        private void RbOpModeDiskClick(object sender, EventArgs e)
        {
            // A second click on the same radio button within the system double-click time opens
            // the folder dialog to pick the disk again; a cancelled dialog switches back to IR.
            var t = DateTime.Now;
            if (this._lastRbControl == sender)
            {
                if (((t - this._lastRbClick).TotalMilliseconds <= SystemInformation.DoubleClickTime) &&
                    (SelectUsbDisk(false) == false))
                    rbOpModeIR.Checked = true;
            }
            _lastRbClick = t;
            _lastRbControl = sender;
        }

        private bool SelectUsbDisk(bool autoDetectDrivePreferred)
        {
            // check for disk
            var usbDrives = DriveInfo.GetDrives();
            // Starts from the first drive of any type; the loop below replaces it with the last
            // ready removable drive it sees, or stops at the first one that holds a logs\<dock
            // folder> or logs\<DalrerixSgcName> folder.
            var firstUsbDrive = usbDrives[0];
            var validLog = false;
            foreach (var drive in usbDrives)
            {
                if (drive.IsReady && (drive.DriveType == DriveType.Removable))
                {
                    firstUsbDrive = drive;
                    if ((Directory.Exists(drive.RootDirectory?.ToString() + @"\logs\" + _dockFolderName)) ||
                        (Directory.Exists(drive.RootDirectory?.ToString() + @"\logs\" + DalrerixSgcName)))
                    {
                        validLog = true;
                        break;
                    }
                }
            }

            // or select one
            if ((autoDetectDrivePreferred == false) || (validLog == false))
            {
                // The dialog appears when a manual choice is asked for or no drive with logs was
                // found, and opens at the drive picked above.
                var folderBrowser = new FolderBrowserDialog
                {
                    Description = Resources.FenviVanForm_SelectUsbDisk_Select_USB_disk_to_save_to,
                    SelectedPath =
                        firstUsbDrive.RootDirectory.FullName
                };
                DialogResult result = folderBrowser.ShowDialog();
                // _usbPath changes only on OK, and the return value tells the caller whether a
                // disk was chosen.
                if (result == DialogResult.OK) _usbPath = folderBrowser.SelectedPath;
                return result == DialogResult.OK;
            }
            // Otherwise the detected drive's root, such as E:\, becomes the USB folder without
            // asking.
            _usbPath = firstUsbDrive.RootDirectory.ToString();
            return true;
        }
    }
}
