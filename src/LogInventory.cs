using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace FenviVan
{
    /// <summary>
    /// Remembers, per detector serial number, when its log was last downloaded, saved as
    /// serial,date lines in logInventory.csv in the log folder. The date is written with
    /// dateTimeFormat. A listed log is a candidate for download when its serial is unknown, when
    /// either date cannot be read, or when the listed date is newer than the last download.
    /// </summary>
    public class LogInventory
    {
        private bool logInventoryOpen;
        private string logInventoryFileName = "";
        private Dictionary<string, string> lastDownloaded;
        private string dateTimeFormat;
        private EpochTime epochTime = new EpochTime();

        public LogInventory(string dateTimeFormat)
        {
            this.dateTimeFormat = dateTimeFormat;
            logInventoryOpen = false;
        }

        /// <summary>
        /// If the file exists but cannot be read, the inventory stays closed: every log is a
        /// candidate and Close writes nothing.
        /// </summary>
        public void Open(string Path)
        {
            logInventoryFileName = Path + "\\logInventory.csv";
            logInventoryOpen = false;
            lastDownloaded = new Dictionary<string, string>();
            try
            {
                if (File.Exists(logInventoryFileName))
                {
                    foreach (string strEntry in File.ReadAllLines(logInventoryFileName))
                    {
                        string[] strFields = strEntry.Split(',');
                        if (strFields.Length >= 2)
                            lastDownloaded[strFields[0]] = strFields[1];
                    }
                }
                logInventoryOpen = true;
            }
            catch (Exception)
            {
                return;
            }
        }

        public bool IsCandidateNewer(string sn, string date)
        {
            string stored;
            DateTime storedDate;
            if (!logInventoryOpen || !lastDownloaded.TryGetValue(sn, out stored))
                return true;
            int listedEpoch = epochTime.StringToEpoch(date);
            if (listedEpoch == 0 || !DateTime.TryParseExact(stored, dateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out storedDate))
                return true;
            return listedEpoch > epochTime.StringToEpoch(storedDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        public void MarkDownloaded(string sn)
        {
            if (logInventoryOpen && sn != "")
                lastDownloaded[sn] = DateTime.Now.ToString(dateTimeFormat, CultureInfo.InvariantCulture);
        }

        public void Close()
        {
            string outputString = "";
            // An empty inventory is never written. A failed write is ignored.
            if (logInventoryOpen && lastDownloaded.Count > 0)
            {
                foreach (var entry in lastDownloaded)
                    outputString += entry.Key + "," + entry.Value + "\r\n";
                try
                {
                    File.WriteAllText(logInventoryFileName, outputString);
                }
                catch (Exception)
                {

                }
            }
            logInventoryOpen = false;
        }
    }
}
