// Stand-in for the INI file library the program uses for device config files (the library
// can't be had here). Only what Config/Config.cs calls: key=value lines, comment lines skipped,
// one section (Config sets IniFileSettings.SectionsDisabled).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IniFiles
{
    public static class IniFileSettings
    {
        public static bool SectionsDisabled { get; set; }
        public static string[] CommentChars { get; set; } = { ";" };
    }

    public class IniFile
    {
        private readonly IniFileSection section = new IniFileSection();

        /// <summary>
        /// The one section, whatever the name.
        /// </summary>
        public IniFileSection this[string sectionName]
        {
            get { return section; }
        }

        public static IniFile FromFile(string path)
        {
            var iniFile = new IniFile();
            var section = iniFile[""];
            foreach (var line in File.ReadAllLines(path))
            {
                var trimmed = line.Trim();
                if (trimmed == "" || IniFileSettings.CommentChars.Any(c => trimmed.StartsWith(c)))
                    continue;
                int equals = line.IndexOf('=');
                if (equals > 0)
                    section.Set(line.Substring(0, equals).Trim(), line.Substring(equals + 1));
            }
            return iniFile;
        }

        public void Save(string path)
        {
            File.WriteAllLines(path, section.Keys.Select(k => k + "=" + section.GetUntrimmedValue(k)));
        }
    }

    public class IniFileSection
    {
        private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

        public IEnumerable<string> Keys
        {
            get { return values.Select(v => v.Key); }
        }

        /// <summary>
        /// The trimmed value, or null when the key is absent.
        /// </summary>
        public string this[string key]
        {
            get
            {
                var v = GetUntrimmedValue(key);
                return v == null ? null : v.Trim();
            }
            set { Set(key, value); }
        }

        public string GetUntrimmedValue(string key)
        {
            int i = values.FindIndex(v => v.Key == key);
            return i < 0 ? null : values[i].Value;
        }

        public void DeleteKey(string key)
        {
            values.RemoveAll(v => v.Key == key);
        }

        internal void Set(string key, string value)
        {
            int i = values.FindIndex(v => v.Key == key);
            if (i < 0)
                values.Add(new KeyValuePair<string, string>(key, value));
            else
                values[i] = new KeyValuePair<string, string>(key, value);
        }
    }
}
