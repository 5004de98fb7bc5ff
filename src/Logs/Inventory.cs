/*
 * Builds a map from unit serial numbers to unit IDs, filled from a saved three-column inventory
 * file or from TS-SGC log files. It writes the map back out with a gas type taken from each
 * serial. DockSerialVersionFromFile is a separate static reader that pulls two fields for a dock
 * from the same kind of log. The readers skip fixed header lines and split each row on commas,
 * with no quoting.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace FenviVan.Logs
{
    class Inventory
    {
        /// <summary>
        /// Keyed by serial; a later row for the same serial replaces the earlier unit ID.
        /// </summary>
        Dictionary<string, string> Units{ get; set; }

        public static string[] DockSerialVersionFromFile(string filename)
        {
            // Index 0 gets field 4 and index 1 gets field 6 of the last TS-SGC or ClipDock row
            // that has more than six fields. Both stay empty when the file is missing or has no
            // such row. An IOException is swallowed.
            var retval = new string[2];

            retval[0] = retval[1] = "";

            if(File.Exists(filename))
            {
                try
                {
                    StreamReader fileReader = new StreamReader(filename, System.Text.Encoding.ASCII);
                    // The first four lines are treated as headers and are never matched.
                    for (int i = 0; i < 4 && !fileReader.EndOfStream; i++) fileReader.ReadLine();
                    while (!fileReader.EndOfStream)
                    {
                        string line = fileReader.ReadLine();
                        if (line.Contains("TS-SGC") || line.Contains("ClipDock"))
                        {
                            string[] parts = line.Split(',');
                            if (parts.Length > 6)
                            {
                                retval[0] = parts[4];
                                retval[1] = parts[6];
                            }
                        }
                    }
                    fileReader.Close();
                }
                catch (IOException) { }
            }
            return retval;
        }

        public Inventory(string currentInventoryFileName = null)
        {
            Units = new Dictionary<string, string>();
            if (currentInventoryFileName != null) LoadFromFile(currentInventoryFileName);
        }

        public void LoadFromFile(string filename)
        {
            if (File.Exists(filename))
            {
                try
                {
                    StreamReader fileReader = new StreamReader(filename, System.Text.Encoding.ASCII);

                    // Skips the header row written by SaveToFile. Only rows with exactly three
                    // fields are used, with field 0 as the serial and field 1 as the unit ID.
                    fileReader.ReadLine();
                    while (!fileReader.EndOfStream)
                    {
                        string[] parts = fileReader.ReadLine().Split(',');
                        if (parts.Length == 3)
                        {
                            if(Units.ContainsKey(parts[0]))
                                Units[parts[0]] = parts[1];
                            else
                                Units.Add(parts[0], parts[1]);
                        }
                    }
                    fileReader.Close();
                }
                catch (IOException) { }
            }
        }

        public void SaveToFile(string filename)
        {
            StreamWriter fileWriter = new StreamWriter(filename, false, System.Text.Encoding.ASCII);
            // The header and rows have three columns, so LoadFromFile can read the file back. The
            // gas column is recomputed on each save.
            fileWriter.WriteLine(Properties.Resources.Inventory_SaveToFile_Serial_Number + "," + Properties.Resources.Inventory_SaveToFile_Unit_ID + "," + Properties.Resources.Inventory_SaveToFile_Gas_Type);
            foreach (var item in Units)
                fileWriter.WriteLine(item.Key + "," + item.Value + "," + SerialToGasType(item.Key));
            fileWriter.Close();
        }

        public string SerialToGasType(string serial)
        {
            // The second character of the serial picks the gas type, e.g. "xc12" gives 'C', which
            // gives "CO". Unknown letters and serials shorter than two characters give an empty type.
            char serialType = serial.Length > 1 ? Char.ToUpper(serial[1]) : ' ';
            switch (serialType)
            {
                case 'H':
                    return "H2S";
                case 'C':
                    return "CO";
                case 'O':
                    return "O2";
                default:
                    return "";
            }
        }
        public void ParseTsSgcLogFile(string filename)
        {
            if (File.Exists(filename))
            {
                StreamReader fileReader = null;

                try
                {
                    fileReader = new StreamReader(filename, System.Text.Encoding.ASCII);
                }
                catch (IOException) { }
                // Only opening the file is guarded. If opening fails with an IOException, the map
                // is left as it was.
                if (fileReader != null)
                {
                    for (uint i = 0; i < 4; fileReader.ReadLine(), i++) ;
                    while (!fileReader.EndOfStream)
                    {
                        string line = fileReader.ReadLine();
                        if (line != null)
                        {
                            string[] parts = line.Split(',');
                            // A data row has at least 15 fields and a single digit in field 2.
                            // Field 4 holds the serial.
                            if (parts.Count() >= 15 && parts[2].Length == 1 && Char.IsDigit(parts[2][0]))
                            {
                                // Rows with exactly 15 fields carry the unit ID in field 14;
                                // longer rows carry it in field 11.
                                string unitId = parts.Count() == 15 ? parts[14] : parts[11];
                                if (Units.ContainsKey(parts[4]))
                                    Units[parts[4]] = unitId;
                                else
                                    Units.Add(parts[4], unitId);
                            }
                        }
                    }
                    fileReader.Close();
                }
            }
        }


    }
}
