// Stand-in for the detector log parser library (the real library and the detector's binary log
// format can't be had here). It reads a detector log as plain text already in the event layout
// AutoParseWorker scans: an "Event log" line, then per event a "yyyy-MM-dd HH:mm:ss" line, a
// "<n>-second duration event" line, up to four "<GAS>: <KIND> Alarm ..." lines and a blank line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LogParser.Domain;

namespace LogParser.Domain
{
    public class ParsingReturnStatusWithStrings
    {
        /// <summary>
        /// [0] the device lines before the event log, [1] the settings (none in the text layout),
        /// [2] the event log from its "Event log" line on.
        /// </summary>
        public List<string> ParsedResults { get; } = new List<string>();
    }
}

namespace LogParser
{
    public class LogParser
    {
        public LogParser(bool verbose)
        {
        }

        /// <summary>
        /// The file's bytes from the start up to the delimiter (the one caller passes an empty
        /// marker); null when the file cannot be read.
        /// </summary>
        public byte[] ExtractBlock(string fileName, char delimiter, string marker)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                return null;
            }
            int end = Array.IndexOf(data, (byte)delimiter);
            if (end < 0)
                end = data.Length;
            byte[] block = new byte[end];
            Array.Copy(data, block, end);
            return block;
        }

        public ParsingReturnStatusWithStrings ParseLog(byte[] logBuffer)
        {
            var status = new ParsingReturnStatusWithStrings();
            string[] lines = Encoding.ASCII.GetString(logBuffer).Replace("\r\n", "\n").Split('\n');
            int eventLog = Array.IndexOf(lines, "Event log");
            if (eventLog < 0)
                eventLog = lines.Length;
            status.ParsedResults.Add(string.Join(Environment.NewLine, lines, 0, eventLog));
            status.ParsedResults.Add("");
            status.ParsedResults.Add(string.Join(Environment.NewLine, lines, eventLog, lines.Length - eventLog));
            return status;
        }
    }
}
