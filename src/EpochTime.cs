using System;
using System.Globalization;

namespace FenviVan
{
    /// <summary>
    /// Converts between dates and epoch seconds. The epoch counts local wall-clock seconds since
    /// 1970, the same clock EthWorker.SetTime sends to a dock, so dock timestamps compare
    /// directly with now(). Input strings are always year first; dateTimeFormat is used for
    /// output only. 0 means no record.
    /// </summary>
    public class EpochTime
    {
        private static readonly DateTime epochStart = new DateTime(1970, 1, 1);
        private static readonly string[] inputFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd" };

        public string dateTimeFormat { get; set; }

        public EpochTime() : this("yyyy-MM-dd HH:mm:ss")
        {
        }

        public EpochTime(string dateTimeFormat)
        {
            this.dateTimeFormat = dateTimeFormat;
        }

        public int now()
        {
            return (int)(DateTime.Now - epochStart).TotalSeconds;
        }

        public string EpochToString(int epoch)
        {
            return epochStart.AddSeconds(epoch).ToString(dateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dock log fields: date "yyyy/MM/dd" and time "HH:mm:ss".
        /// </summary>
        public int StringToEpoch(string date, string time)
        {
            return StringToEpoch(date + " " + time);
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss" or "yyyy/MM/dd HH:mm:ss", or a date alone. Returns 0 when the
        /// text cannot be read.
        /// </summary>
        public int StringToEpoch(string dateTime)
        {
            DateTime dt;
            if (dateTime == null || !DateTime.TryParseExact(dateTime.Trim(), inputFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return 0;
            return (int)(dt - epochStart).TotalSeconds;
        }

        public string NowDateTime()
        {
            return DateTime.Now.ToString(dateTimeFormat, CultureInfo.InvariantCulture);
        }
    }
}
