using FenviVan.Utils;
using IrCom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace FenviVan
{
    /// <summary>
    /// Runs one dock job on a BackgroundWorker thread over the IR link, through irHost. All progress
    /// and status go through the worker's ReportProgress. The twin of EthWorker.
    /// </summary>
    public class IrWorker
    {
        public bool Active { get; private set; }
        private BackgroundWorker _worker;
        private DoWorkEventArgs _workerArgs;
        private string Status;
        private int progress;

        /// <summary>
        /// The IR adapter and the device in front of it. Identity holds the device's serial number
        /// and firmware revision once DoWork has connected.
        /// </summary>
        public IrHost irHost { get; private set; }
        public List<DockWorkerArgs> IrArgs { get; private set; }
        public DockWorkerArgs CurrentIrArg { get; private set; }
        private uint TotalFileSize { get; set; }
        private uint CurrentFileSize { get; set; }
        private uint TotalFileSizeFinished { get; set; }

        public IrWorker()
        {
            Active = false;
            // Opens nothing: the adapter is looked for when DoWork connects.
            irHost = new IrHost();
        }

        /// <summary>
        /// Argument is either a single DockWorkerArgs or a List&lt;DockWorkerArgs&gt;; IrArgs holds
        /// the same objects, so their FnDone sees the results. Any other type leaves IrArgs null,
        /// which is then reported as "no memory stick".
        /// </summary>
        public void DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // Sets the UI culture on the worker thread so the localized status strings match the
            // chosen language.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(FenviVan.Properties.Settings.Default.Language);
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Calculating_Download_Size___;

            // Active guards against re-entry. If it is already true, the previous worker and
            // arguments are reused and the new ones are ignored.
            if (!Active)
            {
                Active = true;
                _workerArgs = e;
                if (e.Argument is DockWorkerArgs)
                {
                    IrArgs = new List<DockWorkerArgs> { e.Argument as DockWorkerArgs };
                }
                else
                {
                    IrArgs = e.Argument as List<DockWorkerArgs>;
                }
                _worker = sender as BackgroundWorker;
            }
            try
            {
                progress = 0;
                _worker.ReportProgress(progress, Status);

                // The device must answer Identify before any job runs. Failure throws, so the job
                // list is never attempted.
                if (!irHost.Connect())
                {
                    Console.WriteLine("ERROR: Cannot Connect. (is USB installed?) IR");
                    e.Result = "Cannot Connect. \r\n (is USB installed?)";
                    throw new System.ApplicationException("Cannot Connect. \r\n (is USB installed?)");
                }
                if ((IrArgs != null) && irHost.Identity.MemoryStick)
                {
                    for (int i = 0; (i < IrArgs.Count) && !CancelIsRequested(); i++)
                    {
                        CurrentIrArg = IrArgs[i];
                        e.Result = FenviVan.Properties.Resources.IrWorker_DoWork_Done_;
                        DoCurrentWork();
                        // A DockInfo job ends the batch. Later arguments in the list are not
                        // processed.
                        if (CurrentIrArg.WorkType == DockWorkerArgs.WorkerType.DockInfo)
                            break;
                    }
                }
                else
                {
                    e.Result = FenviVan.Properties.Resources.IrWorker_DoWork_No_Memory_stick_;
                    throw new System.ApplicationException(FenviVan.Properties.Resources.IrWorker_DoWork_No_Memory_stick_);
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

        private void DoCurrentWork()
        {
            switch (CurrentIrArg.WorkType)
            {
                case DockWorkerArgs.WorkerType.FirmwareUpgrade:
                    UpgradeFirmware();
                    break;
                case DockWorkerArgs.WorkerType.SetTime:
                    irHost.SetTime(DateTime.Now);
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
                // The job carries the new serial number as its one dock file name.
                case DockWorkerArgs.WorkerType.SetSerial:
                    SetSerial(CurrentIrArg.FileNameWithIds[0].fileName);
                    break;
            }
        }

        /// <summary>
        /// Writes the image only when it is whole and made for the device in front of the adapter.
        /// Anything else throws, which ends the job list.
        /// </summary>
        private void UpgradeFirmware()
        {
            Status = FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Validating_Upgrade_Image___;
            _worker.ReportProgress(progress, Status);
            foreach (var fileName in CurrentIrArg.LocalFileNames)
            {
                var image = new IrFwImage(fileName);
                if (!image.Valid || (image.Id != irHost.Identity.Id))
                {
                    Console.WriteLine("ERROR: " + FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Upgrade_failed + " " + fileName + " (" + image + ")");
                    throw new System.ApplicationException(FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Upgrade_failed);
                }
            }
            WriteFiles(FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Upgrading_Firmware___);
            Status = FenviVan.Properties.Resources.IrWorker_UpgradeFirmware_Upgrade_successful_;
            _worker.ReportProgress(progress, Status);
        }

        private void SetSerial(string serial)
        {
            if ((serial == null) || (serial.Length == 0))
                return;
            irHost.SetSerial(serial);
        }

        #region IR Action methods
        /// <summary>
        /// A trailing "*.*" deletes every file of that folder whose name matches it, sub-folders
        /// aside. A file that is not there is reported on the console and skipped.
        /// </summary>
        private void DeleteFiles()
        {
            foreach (FileWithUserId fileNameUserId in CurrentIrArg.FileNameWithIds)
            {
                string fileName = fileNameUserId.fileName;

                bool success = false;
                bool wildCardFailure = false;
                if (!fileName.Contains("*"))
                {
                    success = irHost.DeleteFile(fileName);
                }
                else if (fileName.EndsWith("*.*"))
                {
                    int posStar = fileName.LastIndexOf('/') + 1;
                    foreach (string dirFileName in irHost.ListDirectory(fileName.Substring(0, posStar)))
                    {
                        if (!dirFileName.EndsWith("/") && WildCard.WildMatches(fileName.Substring(posStar), dirFileName.Substring(posStar)))
                        {
                            // Remembers any failed delete but keeps deleting the rest of the
                            // directory.
                            wildCardFailure = irHost.DeleteFile(dirFileName) ? wildCardFailure : true;
                        }
                    }
                    success = !wildCardFailure;
                }
                if (!success)
                    Console.WriteLine("Error deleting:" + fileName);
            }
        }

        /// <summary>
        /// Two passes: add up the sizes for the progress total, then copy each file into the
        /// matching entry of LocalFileNames. The two lists must line up by index. A missing
        /// a:/config/*.cfg arrives as an empty config ("\r\n"); any other missing file throws.
        /// </summary>
        private void DownloadFiles()
        {
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Calculating_Download_Size___;
            progress = 0;
            _worker.ReportProgress(progress, Status);
            TotalFileSize = TotalFileSizeFinished = 0;

            // first pass, get file count and total size
            foreach (var fileWithUserId in CurrentIrArg.FileNameWithIds)
            {
                TotalFileSize += (uint)irHost.FileSize(fileWithUserId.fileName);
            }
            Status = FenviVan.Properties.Resources.IrWorker_DownloadFiles_Downloading_Files___;
            // second pass, download the files
            for (var i = 0; (i < CurrentIrArg.FileNameWithIds.Count) && !_workerArgs.Cancel; i++)
            {
                string fileName = CurrentIrArg.FileNameWithIds[i].fileName;
                Status = "Downloading Files ( " + (i + 1) +
                         " of " + CurrentIrArg.FileNameWithIds.Count +
                         " )\r\n" + fileName;
                _worker.ReportProgress(progress, Status);
                byte[] content = irHost.ReadFile(fileName);
                if (content == null)
                {
                    if (!(fileName.Contains("a:/config/") && fileName.EndsWith(".cfg")))
                        throw new IOException("File not found on Dock: " + fileName);
                    // config files that are not found are a problem for DALRERIX
                    content = Encoding.ASCII.GetBytes("\r\n");
                }
                CurrentFileSize = (uint)content.Length;
                File.WriteAllBytes(CurrentIrArg.LocalFileNames[i], content);
                FileProgress(100);
                TotalFileSizeFinished += CurrentFileSize;
            }
        }

        /// <summary>
        /// Writes LocalFileNames[i] to FileNameWithIds[i]. Missing local files are skipped with a
        /// warning. Any write that fails throws and stops the remaining writes.
        /// </summary>
        private void WriteFiles(string statusPrefix)
        {
            TotalFileSize = TotalFileSizeFinished = 0;
            foreach (var fileName in CurrentIrArg.LocalFileNames)
            {
                var fileInfo = new FileInfo(fileName);
                // Missing files count as 0 so the progress total matches what is actually sent.
                TotalFileSize += (uint)(fileInfo.Exists ? fileInfo.Length : 0);
            }

            for (var i = 0; (i < CurrentIrArg.FileNameWithIds.Count) && !_workerArgs.Cancel; i++)
            {
                var fileNameWithId = CurrentIrArg.FileNameWithIds[i];
                Status = statusPrefix + "( " + (i + 1) +
                         " of " + CurrentIrArg.FileNameWithIds.Count +
                         " ) " + fileNameWithId.fileName;
                var fileInfo = new FileInfo(CurrentIrArg.LocalFileNames[i]);
                CurrentFileSize = (uint)(fileInfo.Exists ? fileInfo.Length : 0);
                if (fileInfo.Exists)
                {
                    if (!irHost.WriteFile(fileNameWithId.fileName, File.ReadAllBytes(fileInfo.FullName)))
                        throw new System.Exception("IR Write failed");
                    FileProgress(100);
                    TotalFileSizeFinished += CurrentFileSize;
                }
                else
                {
                    Console.WriteLine("WARNING:   >> WRITE had no source file:" + CurrentIrArg.LocalFileNames[i]);
                }
            }
        }

        #endregion
        #region gui and helper methods

        /// <summary>
        /// Also sets Cancel on the DoWork arguments so the BackgroundWorker reports the run as
        /// cancelled.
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

        bool FileProgress(int percent)
        {
            int p;
            // Overall percentage equals the finished bytes plus this file's share, divided by the
            // total. An empty total reports 1.
            p = TotalFileSize == 0 ? 1 : (int)(((((long)CurrentFileSize * percent) / 100) + TotalFileSizeFinished) * 100 / TotalFileSize);
            p = p > 100 ? 100 : p;
            progress = p;
            _worker.ReportProgress(p, Status);
            return CancelIsRequested();
        }

        #endregion

        #region File Listing Helper Methods

        private void GetFileListing()
        {
            Status = FenviVan.Properties.Resources.IrWorker_GetFileListing_Getting_list_of_log_files___;
            progress = 5;
            _worker.ReportProgress(progress, Status);

            List<FileWithUserId> listingFilesCombined = new List<FileWithUserId>();

            // Each entry is a search path. The directory part, up to and including the last '/',
            // is listed; its sub-folders are appended to the same list, so they are searched in
            // turn.
            for (var i = 0; i < CurrentIrArg.FileNameWithIds.Count; i++)
            {
                progress += 2;
                if (progress < 90)
                    _worker.ReportProgress(progress, Status);
                string searchStr = CurrentIrArg.FileNameWithIds[i].fileName;
                foreach (string name in irHost.ListDirectory(searchStr.Substring(0, searchStr.LastIndexOf('/') + 1)))
                {
                    if (name.EndsWith("/"))
                        CurrentIrArg.FileNameWithIds.Add(new FileWithUserId(name, null, null));
                    else
                        listingFilesCombined.Add(new FileWithUserId(name, irHost.FileSize(name).ToString(), ""));
                }
                if (CancelIsRequested())
                    break;
            }

            CurrentIrArg.FileNameWithIds = listingFilesCombined;
        }
        #endregion
    }
}
