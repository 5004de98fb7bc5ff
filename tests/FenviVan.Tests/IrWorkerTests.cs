/*
 * Runs each IrWorker job on a BackgroundWorker against a temporary folder that IrHost uses as the
 * IR device, named through the IrHost.DeviceVariable environment variable. Each test gets a new
 * folder holding an identity file, and Dispose clears the variable and deletes the folder. Run
 * also checks every progress report a job makes. Image builds firmware files in the header layout
 * the upgrade test feeds in, both valid and broken.
 */
using IrCom;
using IrCom.Commands.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// The IR device folder is named by a process-wide environment variable, so every test that
    /// sets it runs in this collection, alone.
    /// </summary>
    [CollectionDefinition("IR device", DisableParallelization = true)]
    public class IrDeviceCollection
    {
    }

    /// <summary>
    /// Each job through IrWorker on a BackgroundWorker, as the form runs it, against a temporary
    /// device folder.
    /// </summary>
    [Collection("IR device")]
    public class IrWorkerTests : IDisposable
    {
        /// <summary>
        /// A fresh root per instance, so no test sees another's device files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "irworker-" + Guid.NewGuid().ToString("N"));
        private readonly string device;
        private readonly IrWorker irWorker = new IrWorker();

        public IrWorkerTests()
        {
            device = Path.Combine(root, "device");
            Directory.CreateDirectory(device);
            // The identity gives the id, serial and firmware revision that DockInfo reads back;
            // the no-device test appends MemoryStick=no to it.
            File.WriteAllText(Path.Combine(device, "identity.txt"), "Id=ClipDock\nSerialNumber=TS0001\nFirmwareRevision=1.4.0\n");
            // The variable is process-wide, hence the collection that runs these tests alone.
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, device);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, null);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs the jobs as the form's irBgWorker does and waits for the completion.
        /// </summary>
        private RunWorkerCompletedEventArgs Run(params DockWorkerArgs[] cmds)
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            RunWorkerCompletedEventArgs completed = null;
            bool badProgress = false;
            var done = new ManualResetEvent(false);
            worker.DoWork += irWorker.DoWork;
            // A report outside 0 to 100, or one without a string state, is remembered and fails
            // the test after the run.
            worker.ProgressChanged += (s, e) => badProgress |= e.ProgressPercentage < 0 || e.ProgressPercentage > 100 || !(e.UserState is string);
            worker.RunWorkerCompleted += (s, e) => { completed = e; done.Set(); };
            worker.RunWorkerAsync(cmds.ToList());
            // Each run gets 20 seconds to complete.
            Assert.True(done.WaitOne(20000));
            Assert.False(badProgress);
            return completed;
        }

        private static void AssertDone(RunWorkerCompletedEventArgs completed)
        {
            Assert.Null(completed.Error);
            Assert.Equal("Done.", completed.Result);
        }

        private string DeviceFile(string name, string content)
        {
            string path = Path.Combine(device, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        private static byte[] Image(IdentifyResponse.Ids id, params byte[] payload)
        {
            // The header holds "IRFW" at offset 0, the device id at 4 and a 16-bit sum of the
            // payload bytes at 5. Bytes 7 and 8 are set to 1 and 5, and the payload length goes in
            // as 32 bits at 10. For payload 1, 2, 3 the sum is 6 and the length 3.
            var header = new byte[IrFwImage.HeaderSize];
            Encoding.ASCII.GetBytes("IRFW").CopyTo(header, 0);
            header[4] = (byte)id;
            BitConverter.GetBytes((ushort)payload.Sum(b => b)).CopyTo(header, 5);
            header[7] = 1;
            header[8] = 5;
            BitConverter.GetBytes((uint)payload.Length).CopyTo(header, 10);
            return header.Concat(payload).ToArray();
        }

        [Fact]
        public void FileListingFindsLogsInSubFolders()
        {
            DeviceFile("logs/ClipDock/ClipDock.csv", "a");
            DeviceFile("logs/0131BRM1/100.csv", "bc");
            var cmd = new DockWorkerArgs(DockWorkerArgs.WorkerType.FileListing, null, "a:/logs/");
            AssertDone(Run(cmd));
            // The worker keeps the very args object passed in, so results are read from cmd
            // itself.
            Assert.Same(cmd, irWorker.IrArgs[0]);
            // An ordinal sort puts the digit-led folder first, which makes the expected order
            // fixed.
            Assert.Equal(new[] { "a:/logs/0131BRM1/100.csv", "a:/logs/ClipDock/ClipDock.csv" },
                         cmd.FileNameWithIds.Select(f => f.fileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void DownloadOfAMissingConfigIsEmpty()
        {
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.DownloadFiles, null, "a:/config/none.cfg", Path.Combine(root, "none.cfg"))));
            Assert.Equal("\r\n", File.ReadAllText(Path.Combine(root, "none.cfg")));
        }

        [Fact]
        public void SetTimeSetsTheDeviceClock()
        {
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.SetTime)));
            // The device clock must fall within the last minute of host time.
            Assert.InRange(irWorker.irHost.Time, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void DeleteWithWildCardEmptiesTheFolder()
        {
            DeviceFile("firmware/ClipDock/old_v1.0.0.img", "x");
            DeviceFile("firmware/ClipDock/notes.txt", "y");
            DeviceFile("firmware/Sgc/sgc_v1.0.0.img", "z");
            // The wildcard clears only its own folder; the Sgc firmware folder keeps its file.
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.DeleteFiles, null, "a:/firmware/ClipDock/*.*")));
            Assert.Empty(Directory.GetFiles(Path.Combine(device, "firmware/ClipDock")));
            Assert.True(File.Exists(Path.Combine(device, "firmware/Sgc/sgc_v1.0.0.img")));
        }

        [Fact]
        public void SetSerialProgramsTheDevice()
        {
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.SetSerial, null, "TS0002")));
            // DockInfo re-reads the identity, so the new serial shows while the firmware revision
            // stays 1.4.0.
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.DockInfo)));
            Assert.Equal("TS0002", irWorker.irHost.Identity.SerialNumber);
            Assert.Equal("1.4.0", irWorker.irHost.Identity.FirmwareRevisionStr);
        }

        [Fact]
        public void FirmwareUpgradeWritesAValidImageAndRefusesOthers()
        {
            string local = Path.Combine(root, "dock_v1.5.0.img");
            const string target = "a:/firmware/ClipDock/dock_v1.5.0.img";
            // Corrupted, then made for another device.
            foreach (byte[] bad in new[] { Image(IdentifyResponse.Ids.ClipDock, 1, 2, 3).Take(15).ToArray(), Image(IdentifyResponse.Ids.Sgc, 1, 2, 3) })
            {
                File.WriteAllBytes(local, bad);
                Assert.Equal("Upgrade failed", Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.FirmwareUpgrade, null, target, local)).Error.Message);
                // A refused image leaves no file in the device's firmware folder.
                Assert.False(File.Exists(Path.Combine(device, "firmware/ClipDock/dock_v1.5.0.img")));
            }

            File.WriteAllBytes(local, Image(IdentifyResponse.Ids.ClipDock, 1, 2, 3));
            AssertDone(Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.FirmwareUpgrade, null, target, local)));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(device, "firmware/ClipDock/dock_v1.5.0.img")));
        }

        [Fact]
        public void NoDeviceOrNoMemoryStickEndsInError()
        {
            File.AppendAllText(Path.Combine(device, "identity.txt"), "MemoryStick=no\n");
            Assert.Equal("No Memory stick.", Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.DockInfo)).Error.Message);

            // A device folder that does not exist makes the connect fail.
            Environment.SetEnvironmentVariable(IrHost.DeviceVariable, Path.Combine(root, "none"));
            Assert.StartsWith("Cannot Connect", Run(new DockWorkerArgs(DockWorkerArgs.WorkerType.DockInfo)).Error.Message);
        }
    }
}
