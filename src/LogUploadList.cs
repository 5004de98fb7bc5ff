/*
 * Records which log files have been uploaded, as logUploadList.csv in the log folder, with one
 * line per log holding its name and the lowercase hex SHA-256 of its contents. The calls go in
 * this order: Open loads the list, then for each log IsLogToBeUploaded compares the file's current
 * hash with the stored one and MarkLogUploaded records or refreshes it, and finally Close writes
 * the list back. A one-entry hash cache lets the mark for a log already listed reuse the hash its
 * check just computed. While the list is not open, every log counts as to be uploaded and nothing
 * is recorded.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Collections.ObjectModel;

namespace FenviVan
{
    public class LogUploadList
    {
        private bool logUploadListOpen;
        private string logUploadListFileName = "";
        private ObservableCollection<LogUploadEntry> logUploadListOfEntries { get; set; }
        private string cachedHashFileName = "";
        private string cachedHash = "";
        /// <summary>
        /// One SHA256 instance computes every hash for this list.
        /// </summary>
        private SHA256 Sha256 = SHA256.Create();
        /// <summary>
        /// The folder set by Open. GetHash reads each log from it by its plain file name.
        /// </summary>
        private string path;

        public LogUploadList()
        {
            logUploadListOpen = false;
        }

        public void Open(string Path)
        {
            path = Path;
            logUploadListFileName = path + "\\logUploadList.csv";        
            logUploadListOpen = false;
            logUploadListOfEntries = new ObservableCollection<LogUploadEntry>();
            try
            {
                if (System.IO.File.Exists(logUploadListFileName))
                {
                    // Splitting on "\r\n" matches what Close writes; the
                    // empty trailing line is skipped.
                    string[] strLines = System.IO.File.ReadAllText(logUploadListFileName).Split(new string[] { "\r\n" }, StringSplitOptions.None);

                    foreach (string strEntry in strLines)
                        if (strEntry != "")
                            logUploadListOfEntries.Add(new LogUploadEntry(strEntry));
                    logUploadListOpen = true;
                }
                else
                    logUploadListOpen = true;  // nothing to open but nothing to close either later
            }
            catch (Exception)
            {
                // On a read failure logUploadListOpen stays false. IsLogToBeUploaded then answers
                // true for every log, and Close leaves the file untouched.
                return;
            }
        }

        public void Close()
        {
            string outputString = "";
            // An empty list is never written, so it neither creates nor overwrites the file.
            // Otherwise the whole file is rewritten, with one "name,hash" line per entry ending in
            // \r\n, in the order the entries were loaded or added. A failed write is ignored.
            if ((logUploadListOpen == true) && (logUploadListOfEntries.Count > 0))
            {
                foreach (LogUploadEntry logEntry in logUploadListOfEntries)
                    outputString += logEntry.AsString() + "\r\n";
                try
                {
                    System.IO.File.WriteAllText(logUploadListFileName, outputString);
                }
                catch (Exception)
                {

                }
            }
            logUploadListOpen = false;
        }

        public bool IsLogToBeUploaded(string logFileName)
        {
            bool retval = true;
            if (logUploadListOpen == false)
                retval = true;
            else
            {
                // The cache is cleared so the file is hashed fresh. For a listed log, that hash
                // stays cached for MarkLogUploaded. A log not in the list is never hashed here,
                // because && stops at index -1.
                clearCachedHash();
                int index = IndexOf(logFileName);
                if ((index >= 0) && (logUploadListOfEntries[index].hash == GetHash(logFileName)))
                    retval = false;
            }
            return retval;

        }

        public void MarkLogUploaded(string LogFileName)
        {
            if (logUploadListOpen == true)
            {
                int index = IndexOf(LogFileName);
                // A listed log gets its hash replaced, normally from the cache filled by
                // IsLogToBeUploaded. A new log is hashed here and appended, and the cache is
                // cleared afterwards.
                if (index >= 0)
                    logUploadListOfEntries[index].hash = GetHash(LogFileName);
                else
                {
                    logUploadListOfEntries.Add(new LogUploadEntry(LogFileName, GetHash(LogFileName)));
                    clearCachedHash();
                }

            }
        }

        /// <summary>
        /// Linear scan that returns the position of the first entry whose name matches exactly
        /// (case-sensitive), or -1 if there is none.
        /// </summary>
        private int IndexOf(string LogFileName)
        {
            bool foundIt = false;
            int numLines = 0;
            foreach (LogUploadEntry logEntry in logUploadListOfEntries)
                if (logEntry.logFileName == LogFileName)
                {
                    foundIt = true;
                    break;
                }
                else
                    numLines += 1;

            if (foundIt == false)
                return -1;
            else
                return numLines;
        }

        private void clearCachedHash()
        {
            cachedHashFileName = "";
            cachedHash = "";
        }

        private string GetHash(string filename)
        {
            // Only the last file hashed is remembered, keyed by name. A file changed since then
            // still returns its old hash until clearCachedHash runs.
            if( cachedHashFileName == filename )
                return cachedHash;

            byte[] HashByte;
            // FileShare.ReadWrite lets a file be hashed while another process has it open for
            // writing.
            using (var stream = File.Open(path + "/" + filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                HashByte = this.Sha256.ComputeHash(stream);
            }
            string hash = "";
            foreach (byte b in HashByte)
            {
                // Each byte becomes two lowercase hex digits, so a SHA-256 hash gives a
                // 64-character string.
                hash += b.ToString("x2");
            }
            cachedHashFileName = String.Copy(filename);
            cachedHash = String.Copy(hash);
            return hash;
        }
    }

    public class LogUploadEntry
    {
        public string logFileName { get; set; }
        public string hash { get; set; }
        public LogUploadEntry(string Name, string Hash)
        {
            logFileName = Name; hash = Hash;
        }

        /// <summary>
        /// Takes the first two comma-separated fields as name and hash. Any further fields are
        /// ignored, and with fewer than two fields both stay null.
        /// </summary>
        public LogUploadEntry(string strEntry)
        {
            string[] strFields = strEntry.Split(new char[] { ',' });
            if (strFields.Length >= 2)
            {
                logFileName = strFields[0];
                hash = strFields[1];
            }
        }

        public string AsString()
        {
            return logFileName + "," + hash;
        }

        public string StringHeading()
        {
            return "DetectorFileName,hash";
        }
    }
}
