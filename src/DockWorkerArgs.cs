using System;
using System.Collections.Generic;

namespace FenviVan
{
    /// <summary>
    /// One job for a dock worker (EthWorker or IrWorker). FileNameWithIds holds the dock side
    /// paths (a:/...), LocalFileNames the PC side paths at the same index. For a FileListing the
    /// dock paths are the folders to search and are replaced by the files found. FnDone runs on
    /// the UI thread once the whole job list has succeeded.
    /// </summary>
    public class DockWorkerArgs
    {
        public enum WorkerType
        {
            DockInfo,
            FileListing,
            DownloadFiles,
            WriteFiles,
            DeleteFiles,
            FirmwareUpgrade,
            SetTime,
            SetSerial
        }

        public WorkerType WorkType { get; private set; }
        public List<FileWithUserId> FileNameWithIds { get; set; }
        public List<string> LocalFileNames { get; set; }
        public Action<DockWorkerArgs> FnDone { get; set; }

        public DockWorkerArgs(WorkerType workType)
        {
            WorkType = workType;
            FileNameWithIds = new List<FileWithUserId>();
            LocalFileNames = new List<string>();
        }

        public DockWorkerArgs(WorkerType workType, Action<DockWorkerArgs> fnDone, string dockFile) : this(workType)
        {
            FnDone = fnDone;
            FileNameWithIds.Add(new FileWithUserId(dockFile, null, null));
        }

        public DockWorkerArgs(WorkerType workType, Action<DockWorkerArgs> fnDone, string dockFile, string localFile) : this(workType, fnDone, dockFile)
        {
            LocalFileNames.Add(localFile);
        }
    }
}
