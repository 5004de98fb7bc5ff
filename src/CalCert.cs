/*
 * Models a detector calibration certificate: header fields, a calibration date kept both as text
 * and as an epoch, and a list of per-gas results. Only gases with a concentration and marked
 * Enabled are kept, both when added and when another certificate is merged in. UpdateWith merges a
 * certificate for the same serial into this one when its date is not earlier. buildHtmlCalCert and
 * BuildCalCertSelString produce output only for a passed certificate whose first gas has a lot
 * number. The class is binary-serializable, and its date converter is rebuilt after
 * deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FenviVan {
    /// <summary>
    /// All fields are display strings kept exactly as received; CalCert tests enabled and
    /// concentraton to decide whether a gas is kept.
    /// </summary>
    [Serializable()]
    public class CalCertGasEntry {
        public String type { get; set; }
        public String result { get; set; }
        public String enabled { get; set; }
        public String gasLot { get; set; }
        public String gasExpiry { get; set; }
        public String concentraton { get; set; }
        public String low { get; set; }
        public String high { get; set; }
        public String twa { get; set; }
        public String stel { get; set; }

        public CalCertGasEntry () {}

        /// <summary>
        /// Field-by-field copy used by UpdateWith, so the merged certificate holds its own entry
        /// objects instead of sharing the other certificate's.
        /// </summary>
        public CalCertGasEntry (CalCertGasEntry old) {
            this.type = old.type;
            this.result = old.result;
            this.enabled = old.enabled;
            this.gasLot = old.gasLot;
            this.gasExpiry = old.gasExpiry;
            this.concentraton = old.concentraton;
            this.low = old.low;
            this.high = old.high;
            this.twa = old.twa;
            this.stel = old.stel;
        }
    }

    [Serializable()]
    public class CalCert {

        /// <summary>
        /// Not stored in the file. Deserialization skips the constructor, so certificates read back
        /// by restore get a new converter in OnDeserialized; UpdateWith reads input dates only.
        /// </summary>
        [NonSerialized()]
        private EpochTime et;

        [OnDeserialized()]
        private void OnDeserialized(StreamingContext context) {
            this.et = new EpochTime();
        }

        public String detModel { get; set; }
        public String detSn { get; set; }
        public String detCalDate { get; set; }
        /// <summary>
        /// Epoch form of detCalDate, used for ordering in UpdateWith; 0 makes UpdateWith fall back
        /// to parsing the date strings.
        /// </summary>
        public int detCalEpoch { get; set; }
        public String dockSn { get; set; }
        public String dockFw { get; set; }
        public String location { get; set; }
        public String detFw { get; set; }
        public String detId { get; set; }
        public String twaMethod { get; set; }
        public String twaInterval { get; set; }
        public String stelInterval { get; set; }
        public String detResult { get; set; }

        /// <summary>
        /// The list is created in the constructor, or filled by deserialization, and afterwards
        /// changed only in place by AddGas and UpdateWith.
        /// </summary>
        public List<CalCertGasEntry> gasList { get; private set; }

        public CalCert(String dateTimeFormat) {
            this.et = new EpochTime(dateTimeFormat);
            gasList = new List<CalCertGasEntry>();
        }

        /// <summary>
        /// Gases without a concentration, or not marked exactly "Enabled", are dropped silently. As
        /// a result, gasList[0] is the first kept gas, not necessarily the first one offered.
        /// </summary>
        public void AddGas (CalCertGasEntry g) {
            if ((g.concentraton != "") && (g.enabled == "Enabled")) {
                gasList.Add(g);
            }
        }

        public Boolean DetSnEqual(String sn) {
            return (detSn == sn) ;
        }

        /// <summary>
        /// Returns true whenever the serial matches, even if nothing is replaced; CalCertList
        /// relies on this to avoid adding an older duplicate.
        /// </summary>
        public Boolean UpdateWith(CalCert c) {
            if (!DetSnEqual(c.detSn)) { return false; }

            // By precedence this reads as either (an epoch is 0 and the parsed date strings are
            // not earlier) or (the epoch is not earlier), and ties replace. Example: a stored
            // epoch 0 never exceeds a non-negative incoming epoch, so it is always replaced. With
            // a stored 500 and an incoming 0, only the parsed strings decide.
            if ((detCalEpoch == 0 || c.detCalEpoch == 0) && et.StringToEpoch(detCalDate) <= et.StringToEpoch(c.detCalDate) ||
                detCalEpoch <= c.detCalEpoch) {

                detModel = c.detModel;
                detSn = c.detSn;
                detCalDate = c.detCalDate;
                detResult = c.detResult;
                dockSn = c.dockSn;
                detFw = c.detFw;
                detId = c.detId;
                location = c.location;
                twaMethod = c.twaMethod;
                twaInterval = c.twaInterval;
                stelInterval = c.stelInterval;
                detCalEpoch = c.detCalEpoch;
                dockFw = c.dockFw;

                // The whole gas list is replaced, refiltered and copied, rather than merged gas by
                // gas.
                gasList.Clear();
                foreach (CalCertGasEntry g in c.gasList) {
                    if ((g.concentraton != "") && (g.enabled == "Enabled")) {
                        gasList.Add(new CalCertGasEntry(g));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string, after a console message, when the certificate did not pass, has
        /// no kept gas, or its first gas has no lot number. This is the same test
        /// BuildCalCertSelString uses.
        /// </summary>
        public String buildHtmlCalCert(String PreparedBy) {

            if ((gasList.Count == 0) || (detResult != "Pass") || (gasList[0].gasLot == "")) {
                Console.WriteLine("Build HtmlCalCert missing gas information or cal did not Pass.");
                return "";
            }

            String line = "";

            // The page CSS sizes the printout to 148mm by 105mm with no margin, the landscape A6
            // size that CalCertPrint also selects.
            line += "<!DOCTYPE html><html>\r\n<head>\r\n" +
                    "<style type=\"text/css\">\r\n\r\n" +
                    "h1{\r\n" +
                    "    font-family: Arial, Helvetica, sans-serif;\r\n" +
                    "    font-size:120 %;\r\n" +
                    "}\r\n\r\n" +
                    "h2{\r\n" +
                    "    font-family: Arial, Helvetica, sans-serif;\r\n" +
                    "    font-size:90 %;\r\n" +
                    "}\r\n\r\n" +
                    "table{\r\n" +
                    "    font-family: Arial, Helvetica, sans-serif;\r\n" +
                    "    font-size:75 %;\r\n" +
                    "}\r\n\r\n" +
                    "table, th, td {\r\n" +
                    "    border: 1px solid gray; border-collapse:collapse;\r\n" +
                    "    font: Arial;\r\n" +
                    "}\r\n" +
                    "th {\r\n" +
                    "    width: 100px;\r\n" +
                    "}\r\n" +
                    "p{\r\n" +
                    "    font-family: Arial, Helvetica, sans-serif;\r\n" +
                    "    font-size:80 %;\r\n" +
                    "}\r\n" +
                    "@page {\r\n" +
                    "    size: 148mm 105mm;\r\n" +
                    "    margin: 0mm;\r\n" +
                    "}\r\n" +
                    "@media print {\r\n" +
                    "  html, body {\r\n" +
                    "    width: 148mm;\r\n" +
                    "    height: 105mm;\r\n" +
                    "  }\r\n" +
                    "}\r\n" +
                    "</style>\r\n" +
                    "</head>\r\n" +
                    "<body>\r\n" +
                    "<h1>\r\nCalibration Certificate\r\n</h1>\r\n" +
                    "<p>\r\n";

            line += "Model: " + detModel + "<br>\r\n";
            line += "Serial: " + detSn + "<br>\r\n";
            line += "Calibrated: " + detCalDate + "<br>\r\n";
            // Only the first gas's lot number is printed, and it stands for the whole certificate.
            line += "Gas Lot #: " + gasList[0].gasLot + "<br>\r\n";
            line += "Prepared by:" + PreparedBy + "<br>\r\n";

            line += "\r\n</p>\r\n" +
                    "<table>\r\n" +
                    "<tr><th></th>";

            // There is one column per kept gas. H2S and CO are labelled ppm, O2 %, LEL %LEL, and
            // any other type shows its bare name.
            foreach (CalCertGasEntry g in gasList) {
                line += "<th>" + g.type;
                if ((g.type == "H2S") || (g.type == "CO")) {
                    line += " (ppm)";
                }else if (g.type == "O2") {
                    line += " (%)";
                }else if (g.type == "LEL") {
                    line += " (%LEL)";
                }
                line += "</th>";
            }

            line += "</tr>\r\n";

            line += "\r\n<tr><td>Conc.</td>";
            foreach (CalCertGasEntry g in gasList) {
                line += "<td>" + g.concentraton + "</td>";
            }
            line += "</tr>\r\n";

            line += "\r\n<tr><td>Low</td>";
            foreach (CalCertGasEntry g in gasList) {
                line += "<td>" + g.low + "</td>";
            }
            line += "</tr>\r\n";

            line += "\r\n<tr><td>High</td>";
            foreach (CalCertGasEntry g in gasList) {
                line += "<td>" + g.high + "</td>";
            }
            line += "</tr>\r\n";

            line += "\r\n<tr><td>TWA</td>";
            foreach (CalCertGasEntry g in gasList) {
                // TWA and STEL values appear only for H2S and CO; other gases get empty cells so
                // each row keeps one cell per column.
                line += ((g.type == "H2S") || (g.type == "CO"))? "<td>" + g.twa + "</td>": "<td></td>" ;
            }
            line += "</tr>\r\n";

            line += "\r\n<tr><td>STEL</td>";
            foreach (CalCertGasEntry g in gasList) {
                line += ((g.type == "H2S") || (g.type == "CO"))? "<td>" + g.stel + "</td>" : "<td></td>";
            }
            line += "</tr>\r\n</table>\r\n";

            line += "\r\n</body>\r\n</html>";

            return line;
        }

        /// <summary>
        /// A certificate that cannot be built has an empty selection string, so an empty s matches
        /// every such certificate.
        /// </summary>
        public Boolean CalCertSelStringEqual(String s)  {
            return (BuildCalCertSelString() == s);
        }

        /// <summary>
        /// Model, serial, calibration date and ID joined by spaces; this is also the key that
        /// IndexOfCalCertSelString searches for.
        /// </summary>
        public String BuildCalCertSelString () {
            return ((gasList.Count == 0) || (detResult != "Pass") || (gasList[0].gasLot == "")) ? "":
                    detModel + " " +this.detSn + " " + this.detCalDate + " "+ this.detId;
        }
    }

}
