using IrCom;
using IrCom.Commands.Response;
using System;
using System.Collections.Concurrent;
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
        private readonly string root = Path.Combine(Path.GetTempPath(), "fvform-" + Guid.NewGuid().ToString("N"));
        private readonly string logDest;

        public FenviVanFormTests(LabFixture lab)
        {
            this.lab = lab;
            logDest = Path.Combine(root, "logs");
            Directory.CreateDirectory(logDest);
            Settings.Default.LogDest = logDest;
            Settings.Default.autoDiscoveryPort = 1900;
            Settings.Default.autoPollDockList = "";
            Settings.Default.toolStripAutoFileListing = false;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, null);
            Settings.Default.Reset();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Holds what the workers post (progress, completion) until WaitFor runs it on the UI
        /// thread.
        /// </summary>
        private sealed class UiContext : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Posted.Enqueue(() => d(state));
            }
        }

        /// <summary>
        /// Opens the window on a UI thread of its own, runs the test there and closes the window.
        /// </summary>
        private static void WithForm(Action<FenviVanForm> test)
        {
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    // Mono's own context would send every window's worker events to the thread
                    // of the first window the process made.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new UiContext());
                    using (var form = new FenviVanForm("FenviVan test"))
                    {
                        form.Show();
                        try
                        {
                            test(form);
                        }
                        finally
                        {
                            form.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(240000), "the window did not close");
            if (error != null)
                throw new Exception("on the UI thread", error);
        }

        private static T Find<T>(Form form, string name) where T : class
        {
            return form.Controls.Find(name, true).Single() as T;
        }

        private static void MenuClick(Form form, string item)
        {
            Find<ListView>(form, "listViewFiles").ContextMenuStrip.Items[item].PerformClick();
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, at most the given seconds.
        /// </summary>
        private static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            var posted = ((UiContext)SynchronizationContext.Current).Posted;
            Action work;
            while (!condition() && DateTime.Now < until)
            {
                while (posted.TryDequeue(out work))
                    work();
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Clicks a read or write button and waits for the run to end; returns the status text.
        /// </summary>
        private static string Run(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
            WaitFor(() => !form.UseWaitCursor);
            return Find<Control>(form, "resultBar").Text;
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
            return "h1\r\nh2\r\nh3\r\nh4\r\n2024/01/02,03:04:05,ClipDock,x," + serial + ",y,1.4.0\r\n";
        }

        /// <summary>
        /// A stand-in firmware image of the given device (format at the top of IrFwImage.cs), v1.5.0.
        /// </summary>
        private static string Image(string path, IdentifyResponse.Ids id)
        {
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
            Write(Path.Combine(device, "config", "ClipDock.cfg"), "inlet.gas.0.name=O2\r\n");
            // The SGC option boxes are shared by the gases, so each gas file has the option.
            foreach (var gas in new[] { "h2s", "co", "o2" })
                Write(Path.Combine(device, "config", "TS-SGC_" + gas + ".cfg"), "High Alarm=" + (gas == "co" ? 77 : 20) + "\r\n");
            Write(Path.Combine(device, "config", "Mgc.cfg"), "Msg Top=ABCDEFGH\r\nMsg Bot=IJ\r\n");
            Write(Path.Combine(device, "logs", "ClipDock", "ClipDock.csv"), DockLog(serial));
        }

        /// <summary>
        /// What a read of DeviceConfig shows in the tabs and leaves in LogDest.
        /// </summary>
        private void AssertRead(Form form, string serial)
        {
            Assert.Equal(serial, Find<TextBox>(form, "serialTextBox").Text);
            Assert.Equal("1.4.0", Find<TextBox>(form, "versionTextBox").Text);
            Assert.Equal("O2", Find<ComboBox>(form, "gas0").Text);
            Assert.Equal(77, Find<NumericUpDown>(form, "highAlarmCo").Value);
            Assert.True(Find<CheckBox>(form, "highAlarm").Checked);
            Assert.Equal("ABCDEFGHIJ", Find<TextBox>(form, "userIdMgcUnit").Text);
            Assert.True(File.Exists(Path.Combine(logDest, "TS" + serial + ".csv")));
        }

        [LabFact]
        public void WindowOpensWithTabsAndRestoredSettings()
        {
            Settings.Default.autoEmailTo = "lab@example.org";
            Settings.Default.dateFormatYMD = true;
            WithForm(form =>
            {
                Assert.Equal("FenviVan test", form.Text);
                Assert.Equal(9, Find<TabControl>(form, "reportTab").TabPages.Count);
                Assert.Equal("TS-SGC", Find<TabControl>(form, "reportTab").TabPages[1].Text);
                Assert.Equal("lab@example.org", Find<TextBox>(form, "autoEmailTo").Text);
                Assert.True(Find<RadioButton>(form, "rbYYYYMMDD").Checked);
            });
        }

        [LabFact]
        public void EnableBoxesEnableTheirOptionsAndTheDisplayComboDrivesTheHiddenOnes()
        {
            WithForm(form =>
            {
                var highAlarmMgc = Find<CheckBox>(form, "highAlarmMgc");
                highAlarmMgc.Checked = false;
                Assert.False(Find<Control>(form, "highAlarmMgcLel").Enabled);
                highAlarmMgc.Checked = true;
                Assert.True(Find<Control>(form, "highAlarmMgcLel").Enabled);
                Assert.True(Find<Control>(form, "highAlarmMgcH2s").Enabled);

                var userIdMgcS = Find<CheckBox>(form, "userIdMgcS");
                userIdMgcS.Checked = false;
                Assert.False(Find<Control>(form, "userIdMgcSUnit").Enabled);
                Assert.False(Find<Control>(form, "userIdMgcSBot").Enabled);
                Find<TextBox>(form, "userIdMgcSUnit").Text = "FIRSTLN2ND";
                Assert.Equal("FIRSTLN2", Find<TextBox>(form, "userIdMgcSTop").Text);
                Assert.Equal("ND", Find<TextBox>(form, "userIdMgcSBot").Text);

                Find<CheckBox>(form, "calInterval").Checked = false;
                Assert.False(Find<Control>(form, "calIntervalO2").Enabled);
                Find<CheckBox>(form, "calInterval").Checked = true;
                Assert.True(Find<Control>(form, "calIntervalO2").Enabled);

                Find<CheckBox>(form, "display").Checked = true;
                Assert.True(Find<CheckBox>(form, "hideClock").Checked);
                Assert.True(Find<Control>(form, "displayCo").Enabled);
                Find<ComboBox>(form, "displayCo").SelectedIndex = 1;
                Assert.True(Find<CheckBox>(form, "hideClockCo").Checked);
                Assert.False(Find<CheckBox>(form, "showSensorReadingsCo").Checked);
                Find<ComboBox>(form, "displayCo").SelectedIndex = 0;
                Assert.False(Find<CheckBox>(form, "hideClockCo").Checked);
                Assert.False(Find<CheckBox>(form, "showSensorReadingsCo").Checked);
            });
        }

        [LabFact]
        public void DiscoveryFillsTheDockList()
        {
            WithForm(form =>
            {
                var docks = Find<ComboBox>(form, "cbEthernetIPSelection");
                WaitFor(() => docks.Items.Cast<string>().Any(d => d.StartsWith("D1234567 (10.77.0.2) ClipDock")));
                Assert.Equal("1", Find<Label>(form, "dockCount").Text);
                Find<TabControl>(form, "reportTab").SelectedTab = Find<TabPage>(form, "tabAuto");
                Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, "tabPage3");
                Find<Button>(form, "bImportDiscoveredDocks").PerformClick();
                Assert.StartsWith("D1234567 (10.77.0.2)", Find<TextBox>(form, "autoDockPollSelection").Text);
            });
        }

        [LabFact]
        public void EthernetReadFillsTheTabsAndLeavesTheDockLog()
        {
            DeviceConfig(lab.Stick, "D1234567");
            WithForm(form =>
            {
                Find<RadioButton>(form, "rbOpModeEthernetDock").Checked = true;
                Find<ComboBox>(form, "cbEthernetIPSelection").Text = LabFixture.DockAddress;
                Assert.Equal("Done.", Run(form, "reatEthernetButton"));
                AssertRead(form, "D1234567");
            });
        }

        [LabFact]
        public void EthernetWritePutsConfigAndFirmwareOnTheDock()
        {
            Directory.CreateDirectory(Path.Combine(lab.Stick, "firmware", "ClipDock"));
            var image = Image(Path.Combine(root, "dock_v1.5.0.img"), IdentifyResponse.Ids.ClipDock);
            WithForm(form =>
            {
                Find<RadioButton>(form, "rbOpModeEthernetDock").Checked = true;
                Find<ComboBox>(form, "cbEthernetIPSelection").Text = LabFixture.DockAddress;
                Find<ComboBox>(form, "gas0").SelectedItem = "CO";
                Find<TextBox>(form, "dockImagePath").Text = image;
                Assert.Equal("Done.", Run(form, "writeButton"));
            });
            Assert.Contains("inlet.gas.0.name=CO", File.ReadAllLines(Path.Combine(lab.Stick, "config", "ClipDock.cfg")));
            Assert.True(File.Exists(Path.Combine(lab.Stick, "config", "MgcPump.cfg")));
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(Path.Combine(lab.Stick, "firmware", "ClipDock", "dock_v1.5.0.img")));
        }

        [LabFact]
        public void IrReadAndWrite()
        {
            var device = Path.Combine(root, "ir");
            Write(Path.Combine(device, "identity.txt"), "Id=ClipDock\nSerialNumber=D7654321\nFirmwareRevision=1.4.0\n");
            DeviceConfig(device, "D7654321");
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, device);
            WithForm(form =>
            {
                Assert.True(Find<RadioButton>(form, "rbOpModeIR").Checked);
                Assert.Equal("Done.", Run(form, "readButton"));
                AssertRead(form, "D7654321");
                Find<NumericUpDown>(form, "highAlarmCo").Value = 55;
                Assert.Equal("Done.", Run(form, "writeButton"));
            });
            Assert.Contains("High Alarm=55", File.ReadAllLines(Path.Combine(device, "config", "TS-SGC_co.cfg")));
        }

        [LabFact]
        public void DiskReadAndWrite()
        {
            var disk = Path.Combine(root, "disk");
            DeviceConfig(disk, "D5555555");
            WithForm(form =>
            {
                // The folder browser of the disk mode cannot be answered here: the folder is set
                // as it would have chosen it, and the mode ticked without asking.
                typeof(FenviVanForm).GetField("_usbPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, disk);
                var rbOpModeDisk = Find<RadioButton>(form, "rbOpModeDisk");
                var select = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "RbOpModeDiskCheckedChanged");
                rbOpModeDisk.CheckedChanged -= select;
                rbOpModeDisk.Checked = true;
                rbOpModeDisk.CheckedChanged += select;

                Assert.Equal("Successful.", Run(form, "readButton"));
                AssertRead(form, "D5555555");
                Find<ComboBox>(form, "gas0").SelectedItem = "H2S";
                Assert.Equal("Successful.", Run(form, "writeButton"));
            });
            Assert.Contains("inlet.gas.0.name=H2S", File.ReadAllLines(Path.Combine(disk, "config", "ClipDock.cfg")));
        }

        [LabFact]
        public void LogsAreListedAndTheTickedOnesDownloaded()
        {
            Write(Path.Combine(lab.Stick, "logs", "MGC", "M100000001.bin"), "mgc log");
            Write(Path.Combine(lab.Stick, "logs", "ClipDock", "ClipDock.csv"), DockLog("D1234567"));
            WithForm(form =>
            {
                Find<RadioButton>(form, "rbOpModeEthernetDock").Checked = true;
                Find<ComboBox>(form, "cbEthernetIPSelection").Text = LabFixture.DockAddress;
                var files = Find<ListView>(form, "listViewFiles");
                MenuClick(form, "toolStripGetListing");
                WaitFor(() => !form.UseWaitCursor);
                var log = files.Items.Cast<ListViewItem>().Single(i => i.Text == "a:/logs/MGC/M100000001.bin");
                log.Checked = true;
                Assert.Equal(CheckState.Indeterminate, Find<CheckBox>(form, "logSelectAll").CheckState);
                Assert.Equal("Done.", Run(form, "reatEthernetButton"));
            });
            Assert.Equal("mgc log", File.ReadAllText(Path.Combine(logDest, "M100000001.bin")));
        }

        [LabFact]
        public void FirmwareImageBoxShowsTheVersionOrInvalid()
        {
            var image = Image(Path.Combine(root, "dock_v1.5.0.img"), IdentifyResponse.Ids.ClipDock);
            var other = Image(Path.Combine(root, "sgc.img"), IdentifyResponse.Ids.Sgc);
            WithForm(form =>
            {
                Find<TextBox>(form, "dockImagePath").Text = image;
                Assert.Equal("ClipDock v1.5.0", Find<Label>(form, "dockImageInfo").Text);
                Find<TextBox>(form, "dockImagePath").Text = other;
                Assert.StartsWith("Invalid Firmware Image", Find<Label>(form, "dockImageInfo").Text);
            });
        }

        [LabFact]
        public void EmptyOrWrongDockIpEndsInItsError()
        {
            WithForm(form =>
            {
                Find<RadioButton>(form, "rbOpModeEthernetDock").Checked = true;
                Find<ComboBox>(form, "cbEthernetIPSelection").Text = "";
                Assert.Equal("No Dock IP address available", Run(form, "reatEthernetButton"));
                Find<ComboBox>(form, "cbEthernetIPSelection").Text = "10.77.0.300";
                Assert.Equal("Invalid IP address", Run(form, "reatEthernetButton"));
            });
        }
    }
}
