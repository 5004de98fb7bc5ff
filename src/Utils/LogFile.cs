using System;

namespace FenviVan.Utils {
    public class LogFile
    {
        public string FileName { get; private set; }
        public string Serial { get; set; }

        string _UserId;
        public string UserId
        {
            // A missing user id reads as an empty string, never null.
            get 
            {
                if (_UserId == null)
                    return "";
                else
                    return _UserId;
            }
            set 
            {
                _UserId = value;
            }
        }

        public LogFile(string fullFileName) 
        {
            LogFullFileName(fullFileName);
        }

        public LogFile(FileWithUserId fileWithUserId)
        {
            LogFullFileName(fileWithUserId.fileName);
            _UserId = fileWithUserId.userId;
        }

        /// <summary>
        /// Serial is reset to empty for a null or empty name; it keeps its earlier value when the
        /// path lacks "logs" or splits into 1, 5, 6 or more than 7 tokens.
        /// </summary>
        public void LogFullFileName(string fullFileName)
        {
            FileName = fullFileName;
            if (String.IsNullOrEmpty(fullFileName))
            {
                Serial = "";
                return;
            }
            if (fullFileName.Contains("logs"))
            {
                // The +5 skips "logs" and the one separator after it. The Contains check is
                // case-sensitive, and splitting on dots as well as slashes makes the file
                // extension its own token.
                string[] tokens = fullFileName.Substring(fullFileName.IndexOf("logs") + 5).Split('/', '\\', '.');
                // New format (e.g. ../csv/0131BRM169443/20180207/146/100.csv)
                if (tokens.Length > 1 && tokens.Length <= 4)
                    Serial = tokens[tokens.Length - 2].ToUpper();
                // Old format 
                // e.g. ../bm_log_3692_2016-02-20_152/0130BRM164529/20180420/1238/200.csv
                else if (tokens.Length == 7)
                    Serial = tokens[tokens.Length - 4] + tokens[tokens.Length - 3];
            }
        }
    }
}
