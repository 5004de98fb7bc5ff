/*
 * Drives the main window from xunit tests, each of which opens the form on its own STA thread,
 * works its controls and waits on its wait cursor to tell when a read or write has ended. Each
 * test first lays out config, log and firmware files in the dock's folder (the fixture's Stick),
 * an IR device folder or a USB disk folder. It then checks what the tabs show, or what the run
 * left in those folders, in LogDest or in the inventory file. The constructor points the shared
 * Settings.Default at a per-test temp folder and Dispose resets them, so tests in the Lab
 * collection must not run in parallel.
 */
using IrCom;
using IrCom.Commands.Response;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = FenviVan.Properties.Settings;

namespace FenviVan.Tests
{
    /// <summary>
    /// The main window, driven through its controls as a user would, against the stand-in dock,
    /// an IR device folder and a USB disk folder. The form searches for docks when it opens, so
    /// these run only in the lab network.
    /// </summary>
    [Collection("Lab")]
    public class FenviVanFormTests : IDisposable
    {
        private readonly LabFixture lab;
        /// <summary>
        /// A new GUID per test instance keeps each test's files apart; Dispose deletes the whole
        /// tree.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "fvform-" + Guid.NewGuid().ToString("N"));
        private readonly string logDest;

        public FenviVanFormTests(LabFixture lab)
        {
            this.lab = lab;
            logDest = Path.Combine(root, "logs");
            Directory.CreateDirectory(logDest);
            // Settings.Default is process-wide, so these values are set before any window opens,
            // which reads them on load.
            Settings.Default.LogDest = logDest;
            Settings.Default.autoDiscoveryPort = 1900;
            Settings.Default.autoPollDockList = "";
            Settings.Default.toolStripAutoFileListing = false;
        }

        public void Dispose()
        {
            // Clears the IR device folder that IrReadAndWrite sets, so later windows do not find
            // an IR device.
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, null);
            Settings.Default.Reset();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Opens the window on a UI thread of its own, runs the test there and closes the window.
        /// </summary>
        private static void WithForm(Action<WindowDriver> test)
        {
            // Written on the UI thread and read only after Join returns, so no lock is needed.
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    // Disposing the driver closes the window even when the test throws, so the
                    // thread can end and Join can return.
                    using (var window = new WindowDriver())
                        test(window);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // WinForms controls and dialogs need a single-threaded apartment, and a thread's
            // apartment must be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waits at most 240000 ms, four minutes, for the test and window to finish.
            Assert.True(ui.Join(240000), "the window did not close");
            // Assertion failures on the UI thread would otherwise be lost; wrapping keeps the
            // original exception and its stack as the inner exception.
            if (error != null)
                throw new Exception("on the UI thread", error);
        }

        private static void MenuClick(WindowDriver window, string item)
        {
            // The context menu items are looked up by name, as given in the form's designer.
            window.Find<ListView>("listViewFiles").ContextMenuStrip.Items[item].PerformClick();
        }

        /// <summary>
        /// Clicks a read or write button and waits for the run to end; returns the status text.
        /// </summary>
        private static string Run(WindowDriver window, string button)
        {
            window.Click(button);
            // The form shows the wait cursor for the length of a run, so its clearing marks the
            // end of the read or write.
            window.WaitFor(() => !window.Form.UseWaitCursor);
            return window.Find<Control>("resultBar").Text;
        }

        private static string Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// A dock log: four header lines, then a ClipDock line with the serial in field 4 and the
        /// version in field 6.
        /// </summary>
        private static string DockLog(string serial)
        {
            // Fields count from zero: the seventh line's field 4 is the serial and field 6 is
            // "1.4.0", which AssertRead expects as the version.
            return "h1\r\nh2\r\nh3\r\nh4\r\n2024/01/02,03:04:05,ClipDock,x," + serial + ",y,1.4.0\r\n";
        }

        /// <summary>
        /// A stand-in firmware image of the given device (format at the top of IrFwImage.cs), v1.5.0.
        /// </summary>
        private static string Image(string path, IdentifyResponse.Ids id)
        {
            // One byte past the header; the chained assignment below sets that last byte and byte
            // 5 to the same value, and the package in EthernetWritePutsConfigAndFirmwareOnTheDock
            // breaks the sum by changing byte 5.
            var image = new byte[IrFwImage.HeaderSize + 1];
            Encoding.ASCII.GetBytes("IRFW").CopyTo(image, 0);
            image[4] = (byte)id;
            image[5] = image[IrFwImage.HeaderSize] = 7;
            image[7] = 1;
            image[8] = 5;
            image[10] = 1;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, image);
            return path;
        }

        /// <summary>
        /// Config files of a device folder (the stick, the IR device or the USB disk), a dock gas,
        /// an SGC option and an MGC option, and the dock log.
        /// </summary>
        private static void DeviceConfig(string device, string serial)
        {
            Write(Path.Combine(device, "config", "ClipDock.cfg"),
                "inlet.gas.0.name=CO\r\ninlet.gas.0.concentration=200\r\ninlet.gas.1.name=H2S\r\ninlet.gas.1.concentration=40.0\r\n");
            // The SGC option boxes are shared by the gases, so each gas file has the option.
            foreach (var gas in new[] { "h2s", "co", "o2" })
                Write(Path.Combine(device, "config", "TS-SGC_" + gas + ".cfg"), "High Alarm=" + (gas == "co" ? 77 : 20) + "\r\n");
            Write(Path.Combine(device, "config", "Mgc.cfg"), "Msg Top=PUMP111\r\nMsg Bot=NAME1\r\n");
            Write(Path.Combine(device, "logs", "ClipDock", "ClipDock.csv"), DockLog(serial));
        }

        /// <summary>
        /// What a read of DeviceConfig shows in the tabs and leaves in LogDest.
        /// </summary>
        private void AssertRead(WindowDriver window, string serial)
        {
            // The serial and version come from the dock log written by DeviceConfig.
            Assert.Equal(serial, window.Find<TextBox>("serialTextBox").Text);
            Assert.Equal("1.4.0", window.Find<TextBox>("versionTextBox").Text);
            Assert.Equal("CO", window.Find<ComboBox>("gas0").Text);
            Assert.Equal(200, window.Find<NumericUpDown>("conc0").Value);
            // "40.0" in the config reads back as 40.0m, so the decimal box keeps its fraction.
            Assert.Equal(40.0m, window.Find<NumericUpDown>("conc1").Value);
            Assert.Equal(77, window.Find<NumericUpDown>("highAlarmCo").Value);
            Assert.True(window.Find<CheckBox>("highAlarm").Checked);
            // The MGC top and bottom messages are joined with one space into the unit box.
            Assert.Equal("PUMP111 NAME1", window.Find<TextBox>("userIdMgcUnit").Text);
            // A read copies the dock log into LogDest under "TS" plus the serial.
            Assert.True(File.Exists(Path.Combine(logDest, "TS" + serial + ".csv")));
        }

        [LabFact]
        public void WindowOpensWithTabsAndRestoredSettings()
        {
            // Set before WithForm so the window restores them when it opens.
            Settings.Default.autoEmailTo = "lab@example.org";
            Settings.Default.dateFormatYMD = true;
            WithForm(window =>
            {
                Assert.Equal("FenviVan test", window.Form.Text);
                // Nine report tabs, with the TS-SGC tab second at index 1.
                Assert.Equal(9, window.Find<TabControl>("reportTab").TabPages.Count);
                Assert.Equal("TS-SGC", window.Find<TabControl>("reportTab").TabPages[1].Text);
                Assert.Equal("lab@example.org", window.Find<TextBox>("autoEmailTo").Text);
                Assert.True(window.Find<RadioButton>("rbYYYYMMDD").Checked);
            });
        }

        [LabFact]
        public void EnableBoxesEnableTheirOptionsAndTheDisplayComboDrivesTheHiddenOnes()
        {
            WithForm(window =>
            {
                var highAlarmMgc = window.Find<CheckBox>("highAlarmMgc");
                // Setting Checked raises CheckedChanged only on a change, so the box is cleared
                // first to make sure ticking it runs the handler.
                highAlarmMgc.Checked = false;
                Assert.False(window.Find<Control>("highAlarmMgcLel").Enabled);
                highAlarmMgc.Checked = true;
                Assert.True(window.Find<Control>("highAlarmMgcLel").Enabled);
                Assert.True(window.Find<Control>("highAlarmMgcH2s").Enabled);

                var userIdMgcS = window.Find<CheckBox>("userIdMgcS");
                userIdMgcS.Checked = false;
                Assert.False(window.Find<Control>("userIdMgcSUnit").Enabled);
                Assert.False(window.Find<Control>("userIdMgcSBot").Enabled);
                // Ten characters typed into the unit box split as the first eight, "FIRSTLN2",
                // into the top box and the remaining "ND" into the bottom box.
                window.Find<TextBox>("userIdMgcSUnit").Text = "FIRSTLN2ND";
                Assert.Equal("FIRSTLN2", window.Find<TextBox>("userIdMgcSTop").Text);
                Assert.Equal("ND", window.Find<TextBox>("userIdMgcSBot").Text);

                window.Find<CheckBox>("calInterval").Checked = false;
                Assert.False(window.Find<Control>("calIntervalO2").Enabled);
                window.Find<CheckBox>("calInterval").Checked = true;
                Assert.True(window.Find<Control>("calIntervalO2").Enabled);

                // Ticking display also ticks hideClock and enables the per-gas display combos.
                window.Find<CheckBox>("display").Checked = true;
                Assert.True(window.Find<CheckBox>("hideClock").Checked);
                Assert.True(window.Find<Control>("displayCo").Enabled);
                // Index 1 ticks the hidden hideClockCo and clears showSensorReadingsCo; index 0
                // below clears both.
                window.Find<ComboBox>("displayCo").SelectedIndex = 1;
                Assert.True(window.Find<CheckBox>("hideClockCo").Checked);
                Assert.False(window.Find<CheckBox>("showSensorReadingsCo").Checked);
                window.Find<ComboBox>("displayCo").SelectedIndex = 0;
                Assert.False(window.Find<CheckBox>("hideClockCo").Checked);
                Assert.False(window.Find<CheckBox>("showSensorReadingsCo").Checked);
            });
        }

        [LabFact]
        public void DiscoveryFillsTheDockList()
        {
            WithForm(window =>
            {
                var docks = window.Find<ComboBox>("cbEthernetIPSelection");
                // Discovery runs when the form opens, on the port set in the constructor; the
                // entry is shown as serial, address in parentheses, then device type.
                window.WaitFor(() => docks.Items.Cast<string>().Any(d => d.StartsWith("D1234567 (10.77.0.2) ClipDock")));
                Assert.Equal("1", window.Find<Label>("dockCount").Text);
                window.Find<TabControl>("reportTab").SelectedTab = window.Find<TabPage>("tabAuto");
                window.Find<TabControl>("tabControl1").SelectedTab = window.Find<TabPage>("tabPage3");
                // Import copies the discovered docks into the auto-poll list, which the
                // constructor left empty.
                window.Click("bImportDiscoveredDocks");
                Assert.StartsWith("D1234567 (10.77.0.2)", window.Find<TextBox>("autoDockPollSelection").Text);
                docks.Text = LabFixture.DockAddress;
                // The dock is removed by the address typed in the combo, bringing the count from 1
                // to 0.
                window.Click("ethRemoveButton");
                Assert.Equal("0", window.Find<Label>("dockCount").Text);
            });
        }

        [LabFact]
        public void EthernetReadFillsTheTabsAndLeavesTheDockLog()
        {
            DeviceConfig(lab.Stick, "D1234567");
            // The inventory takes the units of the dock log, one of them without a serial.
            File.AppendAllText(Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv"),
                "2024/01/02,03:04:05,1,Single Gas Clip,SH12345678,Pass,1.0,,,,0,,,,UserS\r\n2024/01/02,03:04:05,2,Single Gas Clip,,Pass,1.0,,,,0,,,,UserX\r\n");
            // The inventory file is placed under the temp root so Dispose removes it.
            Settings.Default.InventoryFile = Path.Combine(root, "inventory.csv");
            WithForm(window =>
            {
                window.Find<RadioButton>("rbOpModeEthernetDock").Checked = true;
                window.Find<ComboBox>("cbEthernetIPSelection").Text = LabFixture.DockAddress;
                Assert.Equal("Done.", Run(window, "readEthernetButton"));
                AssertRead(window, "D1234567");
            });
            // The inventory's first line is skipped; the rest has one serial, user and gas row per
            // clip unit of the dock log, and the unit with no serial gives empty serial and gas
            // fields.
            Assert.Equal(new[] { "SH12345678,UserS,H2S", ",UserX," }, File.ReadAllLines(Settings.Default.InventoryFile).Skip(1));
        }

        [LabFact]
        public void EthernetWritePutsConfigAndFirmwareOnTheDock()
        {
            // The firmware folder starts empty, so the single file counted at the end is the one
            // valid image written.
            Directory.CreateDirectory(Path.Combine(lab.Stick, "firmware", "ClipDock"));
            Write(Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv"), DockLog("D1234567"));
            var image = Image(Path.Combine(root, "dock_v1.5.0.img"), IdentifyResponse.Ids.ClipDock);
            WithForm(window =>
            {
                window.Find<RadioButton>("rbOpModeEthernetDock").Checked = true;
                window.Find<ComboBox>("cbEthernetIPSelection").Text = LabFixture.DockAddress;
                window.Find<ComboBox>("gas0").SelectedItem = "CO";
                window.Find<TextBox>("dockImagePath").Text = image;
                // An MGC image is written too; its version shows up in mgcImageInfoRemote after
                // the read.
                window.Find<TextBox>("mgcImagePath").Text = Image(Path.Combine(root, "mgc_v1.5.0.img"), IdentifyResponse.Ids.ModularGasConnect);
                Assert.Equal("Done.", Run(window, "writeButton"));
                // An image the dock tab calls invalid leaves the dock's image as it is.
                window.Find<TextBox>("dockImagePath").Text = Image(Path.Combine(root, "sgc_v1.6.0.img"), IdentifyResponse.Ids.Sgc);
                Assert.Equal("Done.", Run(window, "writeButton"));
                // So does a package whose dock image fails its sum.
                var broken = File.ReadAllBytes(image);
                // One changed byte makes the dock image inside the package fail its sum, while its
                // header still names a ClipDock image.
                broken[5]++;
                // The package is the DFW1 tag, a fixed header that includes the ClipDock id and
                // the broken image's length cast to a byte, then the broken image.
                var package = Encoding.ASCII.GetBytes("DFW1").Concat(new byte[] { 1, 0, (byte)IdentifyResponse.Ids.ClipDock, 15, 0, 0, 0, (byte)broken.Length, 0, 0, 0 }).Concat(broken).ToArray();
                File.WriteAllBytes(Path.Combine(root, "dock_v1.6.0.dfw"), package);
                window.Find<TextBox>("dockImagePath").Text = Path.Combine(root, "dock_v1.6.0.dfw");
                Assert.Equal("Done.", Run(window, "writeButton"));
                // Reading back shows what the three writes left on the dock.
                Assert.Equal("Done.", Run(window, "readEthernetButton"));
                // The remote path still names the first, valid image, so neither the SGC image nor
                // the broken package replaced it.
                Assert.Equal("a:/firmware/ClipDock/dock_v1.5.0.img", window.Find<Label>("dockImagePathRemote").Text);
                Assert.Equal("Firmware File v1.5.0", window.Find<Label>("mgcImageInfoRemote").Text);
                // No SGC image was written, so its remote path is empty.
                Assert.Equal("", window.Find<Label>("sgcImagePathRemote").Text);
            });
            Assert.Contains("inlet.gas.0.name=CO", File.ReadAllLines(Path.Combine(lab.Stick, "config", "ClipDock.cfg")));
            Assert.True(File.Exists(Path.Combine(lab.Stick, "config", "MgcPump.cfg")));
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(Path.Combine(lab.Stick, "firmware", "ClipDock", "dock_v1.5.0.img")));
            // Only the valid image reached the dock's firmware folder.
            Assert.Single(Directory.GetFiles(Path.Combine(lab.Stick, "firmware", "ClipDock")));
        }

        [LabFact]
        public void IrReadAndWrite()
        {
            var device = Path.Combine(root, "ir");
            // The identity file names the device type, serial and firmware revision that the IR
            // host reports.
            Write(Path.Combine(device, "identity.txt"), "Id=ClipDock\nSerialNumber=D7654321\nFirmwareRevision=1.4.0\n");
            DeviceConfig(device, "D7654321");
            // Points the IR host at the folder; Dispose clears the variable again.
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, device);
            WithForm(window =>
            {
                // The window opens in IR mode, so no mode is ticked here.
                Assert.True(window.Find<RadioButton>("rbOpModeIR").Checked);
                Assert.Equal("Done.", Run(window, "readButton"));
                AssertRead(window, "D7654321");
                // The high alarm read as 77 is changed to 55, and the write must carry it to the
                // CO option file.
                window.Find<NumericUpDown>("highAlarmCo").Value = 55;
                Assert.Equal("Done.", Run(window, "writeButton"));
            });
            Assert.Contains("High Alarm=55", File.ReadAllLines(Path.Combine(device, "config", "TS-SGC_co.cfg")));
            // Values not touched in the window are written back as read, keeping the decimal
            // "40.0".
            Assert.Contains("inlet.gas.1.concentration=40.0", File.ReadAllLines(Path.Combine(device, "config", "ClipDock.cfg")));
            Assert.Contains("Msg Top=PUMP111", File.ReadAllLines(Path.Combine(device, "config", "Mgc.cfg")));
        }

        [LabFact]
        public void DiskReadAndWrite()
        {
            var disk = Path.Combine(root, "disk");
            DeviceConfig(disk, "D5555555");
            WithForm(window =>
            {
                // The folder browser of the disk mode cannot be answered here: the folder is set
                // as it would have chosen it, and the mode ticked without asking.
                typeof(FenviVanForm).GetField("_usbPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window.Form, disk);
                var rbOpModeDisk = window.Find<RadioButton>("rbOpModeDisk");
                // The delegate is bound to the form's private handler by name; a delegate with the
                // same target and method compares equal, so the removal takes the handler the form
                // attached.
                var select = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window.Form, "RbOpModeDiskCheckedChanged");
                rbOpModeDisk.CheckedChanged -= select;
                rbOpModeDisk.Checked = true;
                rbOpModeDisk.CheckedChanged += select;

                // Disk mode ends a run with "Successful." where the other modes end with "Done.".
                Assert.Equal("Successful.", Run(window, "readButton"));
                AssertRead(window, "D5555555");
                window.Find<ComboBox>("gas0").SelectedItem = "O2";
                // Choosing O2 for inlet 0 sets its concentration to 18, replacing the 200 read
                // from the config.
                Assert.Equal(18, window.Find<NumericUpDown>("conc0").Value);
                Assert.Equal("Successful.", Run(window, "writeButton"));
            });
            Assert.Contains("inlet.gas.0.name=O2", File.ReadAllLines(Path.Combine(disk, "config", "ClipDock.cfg")));
        }

        [LabFact]
        public void LogsAreListedAndTheTickedOnesDownloaded()
        {
            Write(Path.Combine(lab.Stick, "logs", "MGC", "M100000001.bin"), "mgc log");
            Write(Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv"), DockLog("D1234567"));
            Write(Path.Combine(lab.Stick, "logs", "README"), "notes");
            // With this set, each downloaded log is deleted from the dock after it is copied.
            Settings.Default.LogDeleteAfterDownload = true;
            WithForm(window =>
            {
                window.Find<RadioButton>("rbOpModeEthernetDock").Checked = true;
                window.Find<ComboBox>("cbEthernetIPSelection").Text = LabFixture.DockAddress;
                var files = window.Find<ListView>("listViewFiles");
                // The listing is asked for through the file list's context menu, since automatic
                // listing is turned off in the constructor.
                MenuClick(window, "toolStripGetListing");
                window.WaitFor(() => !window.Form.UseWaitCursor);
                // Files directly under logs are listed along with those in its subfolders.
                Assert.Contains(files.Items.Cast<ListViewItem>(), i => i.Text == "a:/logs/README");
                var log = files.Items.Cast<ListViewItem>().Single(i => i.Text == "a:/logs/MGC/M100000001.bin");
                log.Checked = true;
                // With one item ticked and others not, the select-all box shows the mixed state.
                Assert.Equal(CheckState.Indeterminate, window.Find<CheckBox>("logSelectAll").CheckState);
                files.Items.Cast<ListViewItem>().Single(i => i.Text == "a:/logs/ClipDock/ClipDock.csv").Checked = true;
                // The read downloads the ticked logs along with its usual work.
                Assert.Equal("Done.", Run(window, "readEthernetButton"));
            });
            // The downloaded log lands in LogDest under its own file name.
            Assert.Equal("mgc log", File.ReadAllText(Path.Combine(logDest, "M100000001.bin")));
            // The dock's own log is not taken as a ticked log, so it stays on the dock.
            Assert.False(File.Exists(Path.Combine(lab.Stick, "logs", "MGC", "M100000001.bin")));
            Assert.True(File.Exists(Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv")));
        }

        [LabFact]
        public void FirmwareImageBoxShowsTheVersionOrInvalid()
        {
            var image = Image(Path.Combine(root, "dock_v1.5.0.img"), IdentifyResponse.Ids.ClipDock);
            var other = Image(Path.Combine(root, "sgc.img"), IdentifyResponse.Ids.Sgc);
            WithForm(window =>
            {
                window.Find<TextBox>("dockImagePath").Text = image;
                // A valid image shows its device type and version.
                Assert.Equal("ClipDock v1.5.0", window.Find<Label>("dockImageInfo").Text);
                window.Find<TextBox>("dockImagePath").Text = other;
                // An SGC image in the dock box is rejected, as the write test relies on.
                Assert.StartsWith("Invalid Firmware Image", window.Find<Label>("dockImageInfo").Text);
            });
        }

        [LabFact]
        public void EmptyOrWrongDockIpEndsInItsError()
        {
            WithForm(window =>
            {
                window.Find<RadioButton>("rbOpModeEthernetDock").Checked = true;
                // An empty address stops the run with this text in the result bar.
                window.Find<ComboBox>("cbEthernetIPSelection").Text = "";
                Assert.Equal("No Dock IP address available", Run(window, "readEthernetButton"));
                // 300 is above 255, the largest value of one part of an IPv4 address, so the
                // address is refused.
                window.Find<ComboBox>("cbEthernetIPSelection").Text = "10.77.0.300";
                Assert.Equal("Invalid IP address", Run(window, "readEthernetButton"));
            });
        }
    }
}
