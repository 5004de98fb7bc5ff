/*
 * Holds one detector's record and renders it as a CSV line, a comma-separated alert summary or an
 * HTML table row. The record has serials, model and ID, bump and calibration pass/fail dates, a
 * detector log date and per-gas alarm times. AlertLimits carries the thresholds and on/off
 * switches that SummaryString and SummaryStringHtml test against. Dates are integer epoch values
 * turned into text by an EpochTime built from the caller's date format, and zero means no record.
 * Records for the same detector serial are merged with UpdateWith, which keeps the latest dates
 * and the largest gas values.
 */
using System;

namespace FenviVan {
    public class AlertLogEntry {
        /// <summary>
        /// Date converter created once per entry from the caller's format; every output method uses
        /// it, and the age checks use its now() as the reference time.
        /// </summary>
        private EpochTime et;
        public String detSN { get; set; }
        public String dockSN { get; set; }
        public String detModel { get; set; }
        public String detID { get; set; }
        /// <summary>
        /// Dock dates are epoch seconds, as the day limits are multiplied by 24*60*60 before
        /// comparing; 0 is printed as text instead of a date.
        /// </summary>
        public int bumpPassDate { get; set; }
        public int bumpFailDate { get; set; }
        public int calPassDate { get; set; }
        public int calFailDate { get; set; }
        public int detLogDate { get; set; }
        /// <summary>
        /// Gas values are times in seconds, formatted m:ss by the summary methods and compared
        /// against AlertLimits values given in minutes.
        /// </summary>
        public int H2SLow { get; set; }
        public int H2SHigh { get; set; }
        public int H2STWA { get; set; }
        public int H2SSTEL { get; set; }
        public int COLow { get; set; }
        public int COHigh { get; set; }
        public int COTWA { get; set; }
        public int COSTEL { get; set; }
        public int O2Low { get; set; }
        public int O2High { get; set; }
        public int LELLow { get; set; }
        public int LELHigh { get; set; }

        /// <summary>
        /// The format goes to EpochTime and governs every date string this entry produces.
        /// </summary>
        public AlertLogEntry(String dateTimeFormat) {
            this.et = new EpochTime(dateTimeFormat);
        }

        /// <summary>
        /// Emits 21 fields in this order: model, dock serial, detector serial, ID, the four dock
        /// dates, the detector log date, then twelve gas values as raw seconds. Any CSV header must
        /// use the same order; null strings concatenate as empty.
        /// </summary>
        public String toCSVString () {
            return detModel + "," +
                   dockSN + "," +
                   detSN + "," +
                   detID + "," +
                   (bumpPassDate == 0 ? "no dock record" : et.EpochToString(bumpPassDate)) + "," +
                   (bumpFailDate == 0 ? "no dock record" : et.EpochToString(bumpFailDate)) + "," +
                   (calPassDate == 0 ? "no dock record" : et.EpochToString(calPassDate)) + "," +
                   (calFailDate == 0 ? "no dock record" : et.EpochToString(calFailDate)) + "," +
                   (detLogDate == 0 ? "no det record" : et.EpochToString(detLogDate)) + "," +
                   H2SLow.ToString() + "," +
                   H2SHigh.ToString() + "," +
                   H2STWA.ToString() + "," +
                   H2SSTEL.ToString() + "," +
                   COLow.ToString() + "," +
                   COHigh.ToString() + "," +
                   COTWA.ToString() + "," +
                   COSTEL.ToString() + "," +
                   O2Low.ToString() + "," +
                   O2High.ToString() + "," +
                   LELLow.ToString() + "," +
                   LELHigh.ToString();
        }

        // return a summary like "M80,0199362,ID, No Bump Record, Bump Outdated (>365days), Last Bump Failed, H2S STEL (01:56)"
        // return an empty string if nothing is alerting
        public String SummaryString(AlertLimits alertLimit) {
            // The header is always present, so its length is remembered to tell at the end whether
            // any alert was appended.
            String line = detModel + "," + detSN + "," + detID;
            int startofline = line.Length;

            //check bump
            if (alertLimit.notBumpInDays != 0) {
                // A zero day limit switches this check off entirely; with it on, a detector with
                // neither bump date reports No Bump Record instead of an age.
                if (bumpPassDate==0 && bumpFailDate == 0) {
                    line +=  ", No Bump Record" ;
                } else {
                    // Age is measured from the last pass only. With only a failure date,
                    // bumpPassDate is 0, so the age is the whole epoch value and is reported as
                    // >365days.
                    int timeSince = et.now() - bumpPassDate;
                    // Example: a 30-day limit is 2,592,000 seconds, and a pass 45 days ago is
                    // 3,888,000 seconds, so ", Bump Outdated (>45days)" is added. Any age over 365
                    // days prints 365.
                    if (timeSince > alertLimit.notBumpInDays * 24 * 60 * 60) {
                        timeSince = timeSince / 24 / 60 / 60;
                        line += ", Bump Outdated (>"+(timeSince > 365 ? 365:timeSince).ToString()+"days)";
                    }
                }
            }

            //check cal
            if (alertLimit.notCalInDays != 0) {
                if (calPassDate==0 &&calFailDate==0) {
                    line +=  ", No Cal Record" ;
                } else {
                    // Same rule as the bump check: age from the last pass, a zero limit disables
                    // it, and the shown day count is capped at 365.
                    int timeSince = et.now() - calPassDate;
                    if (timeSince > alertLimit.notCalInDays * 24 * 60 * 60) {
                        timeSince = timeSince / 24 / 60 / 60;
                        line += ", Cal Outdated (>" + (timeSince > 365 ? 365 : timeSince).ToString() + "days)";
                    }
                }
            }

            //check last bump fail
            if (alertLimit.lastBumpFail && (bumpFailDate != 0) && (bumpPassDate < bumpFailDate)) {
                // Added only when a failure exists and no pass is dated after it; equal pass and
                // fail dates count as passed.
                line += ", Last Bump Failed";
            }

            //check last cal fail
            if (alertLimit.lastCalFail && (calFailDate != 0) && (calPassDate < calFailDate)) {
                line += ", Last Cal Failed";
            }

            // gas STEL
            if (alertLimit.STEL) {
                // Each gas check appends nothing unless the value exceeds its limit times 60, so a
                // limit of 0 flags any positive value. The order of these calls fixes the order of
                // alerts in the summary.
                line += alarmGasString("H2S STEL", alertLimit.H2SSTEL, H2SSTEL);
                line += alarmGasString("CO STEL", alertLimit.COSTEL, COSTEL);
            }

            // gas TWA
            if (alertLimit.TWA) {
                line += alarmGasString("H2S TWA", alertLimit.H2STWA, H2STWA);
                line += alarmGasString("CO TWA", alertLimit.COTWA, COTWA);
            }

            // gas High
            if (alertLimit.High) {
                // O2 and LEL have only High and Low checks; neither type has TWA or STEL fields.
                line += alarmGasString("H2S High", alertLimit.H2SHigh, H2SHigh);
                line += alarmGasString("CO High", alertLimit.COHigh, COHigh);
                line += alarmGasString("O2 High", alertLimit.O2High, O2High);
                line += alarmGasString("LEL High", alertLimit.LELHigh, LELHigh);
            }
            // gas Low
            if (alertLimit.Low) {
                line += alarmGasString("H2S Low", alertLimit.H2SLow, H2SLow);
                line += alarmGasString("CO Low", alertLimit.COLow, COLow);
                line += alarmGasString("O2 Low", alertLimit.O2Low, O2Low);
                line += alarmGasString("LEL Low", alertLimit.LELLow, LELLow);
            }

            // With no alert appended the length is unchanged, so a detector with nothing alerting
            // yields an empty string rather than a bare header.
            return (startofline == line.Length) ? "": line;
        }

        // return a summary like row in HTML table
        public String SummaryStringHtml(AlertLimits alertLimit, Boolean withRowTags = false) {
            // The row always has 21 cells: model, detector serial, dock serial, ID, bump pass and
            // fail, cal pass and fail, detector log date, then twelve gas cells. Each branch below
            // adds exactly two date cells so the columns stay aligned.
            String line = "";

            // With withRowTags false only the cells are returned, so the caller supplies the row
            // element.
            if (withRowTags) {
                line += "<tr>";
            }

            line += "<td>" + detModel + "</td>" +
                    "<td>" + detSN + "</td>" +
                    "<td>" + dockSN + "</td>" +
                    "<td>" + detID + "</td>";

            //check bump
            if (alertLimit.notBumpInDays != 0) {
                // The branch order matters: a missing record is tested first, then a failure newer
                // than the last pass, then staleness. As a result, a recent failure is marked f
                // even when the pass is within the limit.
                if (bumpPassDate == 0 & bumpFailDate == 0) {
                    line += "<td class=\"f\">. Unknown</td><td class=\"g\">. Unknown</td>";
                } else if (bumpFailDate > bumpPassDate) {
                    if (bumpPassDate == 0) {
                        line += "<td class=\"f\">. Unknown</td>";
                        line += "<td class=\"f\">" + et.EpochToString(bumpFailDate) + "</td>";
                    } else {
                        line += "<td class=\"f\">" + et.EpochToString(bumpPassDate) + "</td>";
                        line += "<td class=\"f\">" + et.EpochToString(bumpFailDate) + "</td>";
                    }
                } else if (et.now() - bumpPassDate > alertLimit.notBumpInDays * 24 * 60 * 60) {

                    // Reached when the last pass is older than notBumpInDays days. The pass cell
                    // gets class f, and the failure cell, which is not newer than the pass, gets
                    // n, or g with ". Unknown" when absent.
                    if (bumpPassDate == 0) {
                        line += "<td class=\"f\">. Unknown</td>";
                        line += "<td class=\"n\">" + et.EpochToString(bumpFailDate) + "</td>";
                    } else if (bumpFailDate == 0) {
                        line += "<td class=\"f\">" + et.EpochToString(bumpPassDate) + "</td>";
                        line += "<td class=\"g\">. Unknown</td>";
                    } else {
                        line += "<td class=\"f\">" + et.EpochToString(bumpPassDate) + "</td>";
                        line += "<td class=\"n\">" + et.EpochToString(bumpFailDate) + "</td>";
                    }
                } else {
                    // The pass is within the limit and no failure follows it, so the pass cell
                    // gets class p and the failure cell g.
                    if (bumpFailDate == 0) {
                        line += "<td class=\"p\">" + et.EpochToString(bumpPassDate) + "</td>";
                        line += "<td class=\"g\">. Unknown</td>";
                    } else {
                        line += "<td class=\"p\">" + et.EpochToString(bumpPassDate) + "</td>";
                        line += "<td class=\"g\">" + et.EpochToString(bumpFailDate) + "</td>";
                    }
                }
            } else { //no bump check configured
                // Dates are shown with class n and no judgement against a limit; a zero date still
                // prints ". Unknown".
                line += "<td class=\"n\">" + ((bumpPassDate == 0) ? ". Unknown" : et.EpochToString(bumpPassDate)) + "</td>";
                line += "<td class=\"n\">" + ((bumpFailDate == 0) ? ". Unknown" : et.EpochToString(bumpFailDate)) + "</td>";
            }

            // Calibration cells follow the same four-way order as the bump cells above, with
            // notCalInDays as the limit.
            if (alertLimit.notCalInDays != 0) {
                if (calPassDate == 0 & calFailDate == 0) {
                    line += "<td class=\"f\">. Unknown</td><td class=\"g\">. Unknown</td>";
                } else if (calFailDate > calPassDate) {
                    if (calPassDate == 0) {
                        line += "<td class=\"f\">. Unknown</td>";
                        line += "<td class=\"f\">" + et.EpochToString(calFailDate) + "</td>";
                    } else {
                        line += "<td class=\"f\">" + et.EpochToString(calPassDate) + "</td>";
                        line += "<td class=\"f\">" + et.EpochToString(calFailDate) + "</td>";
                    }
                } else if (et.now() - calPassDate > alertLimit.notCalInDays * 24 * 60 * 60) {

                    if (calPassDate == 0) {
                        line += "<td class=\"f\">. Unknown</td>";
                        line += "<td class=\"n\">" + et.EpochToString(calFailDate) + "</td>";
                    } else if (calFailDate == 0) {
                        line += "<td class=\"f\">" + et.EpochToString(calPassDate) + "</td>";
                        line += "<td class=\"n\">. Unknown</td>";
                    } else {
                        line += "<td class=\"f\">" + et.EpochToString(calPassDate) + "</td>";
                        line += "<td class=\"n\">" + et.EpochToString(calFailDate) + "</td>";
                    }
                } else {
                    if (calFailDate == 0) {
                        line += "<td class=\"p\">" + et.EpochToString(calPassDate) + "</td>";
                        line += "<td class=\"g\">. Unknown</td>";
                    } else {
                        line += "<td class=\"p\">" + et.EpochToString(calPassDate) + "</td>";
                        line += "<td class=\"g\">" + et.EpochToString(calFailDate) + "</td>";
                    }
                }
            } else { //no cal check configured
                line += "<td class=\"n\">" + ((calPassDate == 0) ? ". Unknown" : et.EpochToString(calPassDate)) + "</td>";
                line += "<td class=\"n\">" + ((calFailDate == 0) ? ". Unknown" : et.EpochToString(calFailDate)) + "</td>";
            }

            // The detector log date has no limit, so only its presence or absence changes the
            // class.
            if (detLogDate > 0) {
                line += "<td class=\"n\">" + et.EpochToString(detLogDate) + "</td>";
            } else {
                line += "<td class=\"g\">. Unknown</td>";
            }

            // gas stel, TWA, High, Low
            line += htmlGasString(alertLimit.H2SSTEL, H2SSTEL, alertLimit.STEL);
            // Cells run per gas in STEL, TWA, High, Low order, unlike the check-grouped order of
            // SummaryString. Each cell is emitted even when its check is off; the flag only
            // changes its class.
            line += htmlGasString(alertLimit.H2STWA, H2STWA, alertLimit.TWA);
            line += htmlGasString(alertLimit.H2SHigh, H2SHigh, alertLimit.High);
            line += htmlGasString(alertLimit.H2SLow, H2SLow, alertLimit.Low);

            line += htmlGasString(alertLimit.COSTEL, COSTEL, alertLimit.STEL);
            line += htmlGasString(alertLimit.COTWA, COTWA, alertLimit.TWA);
            line += htmlGasString(alertLimit.COHigh, COHigh, alertLimit.High);
            line += htmlGasString(alertLimit.COLow, COLow, alertLimit.Low);

            // O2 and LEL contribute only High and Low cells, giving twelve gas cells in all.
            line += htmlGasString(alertLimit.O2High, O2High, alertLimit.High);
            line += htmlGasString(alertLimit.O2Low, O2Low, alertLimit.Low);

            line += htmlGasString(alertLimit.LELHigh, LELHigh, alertLimit.High);
            line += htmlGasString(alertLimit.LELLow, LELLow, alertLimit.Low);


            if (withRowTags) {
                line += "</tr>";
            }

            return line ;
        }
        /// <summary>
        /// The class is g when the check is off or the value is zero. Otherwise it is f when the
        /// value in seconds exceeds lim minutes, and p when it does not. The value is printed as
        /// m:ss in every case. Example: lim 5 and value 301 give class f and 5:01, while value 300
        /// gives p and 5:00.
        /// </summary>
        private String htmlGasString(int lim, int value, Boolean alarmEnabled) {
            String line = "";

            if ((alarmEnabled == false) || (value == 0)) {
                line += "<td class=\"g\">";
            } else {
                if (lim*60 < value ) {
                    line += "<td class=\"f\">";
                } else {
                    line += "<td class=\"p\">";
                }
            }

            // Values below a minute get a 00: prefix, so 7 becomes 00:07 and 42 becomes 00:42.
            // Minutes are not zero-padded, so 125 becomes 2:05.
            if (value < 10) {
                line += "00:0" + value.ToString() ;
            } else if (value < 60) {
                line += "00:" + value.ToString();
            } else {
                int minVal = value / 60;
                int secVal = value % 60;
                if (secVal < 10) {
                    line += minVal.ToString() + ":0" + secVal.ToString();
                } else {
                    line += minVal.ToString() + ":" + secVal.ToString();
                }
            }

            line += "</td>";

            return line;
        }

        /// <summary>
        /// Returns an empty string unless the value exceeds lim*60 seconds, so callers can append
        /// the result unconditionally. Example: gas "H2S STEL", lim 1 and value 75 give ", H2S STEL
        /// (1:15)".
        /// </summary>
        private String alarmGasString(String gas,int lim, int value) {
            String line = "";

            if (lim * 60 < value) {
                line += ", "+gas+" (";

                if (value < 10) {
                    line += "00:0" + value.ToString() + ")";
                } else if (value < 60) {
                    line += "00:" + value.ToString() + ")";
                } else {
                    int minVal = value / 60;
                    int secVal = value % 60;
                    if (secVal < 10) {
                        line += minVal.ToString() + ":0" + secVal.ToString() + ")";
                    } else {
                        line += minVal.ToString() + ":" + secVal.ToString() + ")";
                    }
                }
            }

            return line;
        }

        /// <summary>
        /// Merges a record for the same detector serial; when the serials differ it returns false
        /// and changes nothing.
        /// </summary>
        public Boolean UpdateWith (AlertLogEntry newLogEntry) {
            if (detSN != newLogEntry.detSN) { return false; }

            // The identity fields follow whichever record has the newest of its four bump and cal
            // dates. On a tie they stay as they are, and empty-string fields from the newer record
            // never overwrite.
            if (Math.Max(Math.Max(calPassDate, calFailDate), Math.Max(bumpPassDate,bumpFailDate)) <
                Math.Max(Math.Max(newLogEntry.calPassDate, newLogEntry.calFailDate), Math.Max(newLogEntry.bumpPassDate,newLogEntry.bumpFailDate))) {
                detID = newLogEntry.detID != "" ? newLogEntry.detID : detID ;
                dockSN = newLogEntry.dockSN != "" ? newLogEntry.dockSN : dockSN;
                detModel = newLogEntry.detModel != "" ? newLogEntry.detModel : detModel;
            }
            // Each date and gas value independently takes the larger of the two, so the merged
            // entry may mix values from both records. Merging in any order gives the same dates
            // and gas values.
            bumpPassDate = Math.Max(bumpPassDate,newLogEntry.bumpPassDate);
            bumpFailDate = Math.Max(bumpFailDate, newLogEntry.bumpFailDate);
            calPassDate = Math.Max(calPassDate, newLogEntry.calPassDate);
            calFailDate = Math.Max(calFailDate, newLogEntry.calFailDate);
            detLogDate = Math.Max(detLogDate, newLogEntry.detLogDate);
            H2SLow = Math.Max(H2SLow, newLogEntry.H2SLow);
            H2SHigh = Math.Max(H2SHigh, newLogEntry.H2SHigh);
            H2STWA = Math.Max(H2STWA, newLogEntry.H2STWA);
            H2SSTEL = Math.Max(H2SSTEL, newLogEntry.H2SSTEL);
            COLow = Math.Max(COLow, newLogEntry.COLow);
            COHigh = Math.Max(COHigh, newLogEntry.COHigh);
            COTWA = Math.Max(COTWA, newLogEntry.COTWA);
            COSTEL = Math.Max(COSTEL, newLogEntry.COSTEL);
            O2Low = Math.Max(O2Low, newLogEntry.O2Low);
            O2High = Math.Max(O2High, newLogEntry.O2High);
            LELLow = Math.Max(LELLow, newLogEntry.LELLow);
            LELHigh = Math.Max(LELHigh, newLogEntry.LELHigh);

            return true;
        }
    }

    /// <summary>
    /// Settings read by the summary methods. A day limit of 0 disables that age check, the four
    /// booleans switch the gas check groups, and the gas limits are minutes compared against entry
    /// values in seconds.
    /// </summary>
    public class AlertLimits {
        public int eventPeriodHours { get; set; }
        public int notBumpInDays { get; set;}
        public int notCalInDays { get; set; }
        public Boolean lastBumpFail { get; set; }
        public Boolean lastCalFail { get; set; }
        public Boolean Low { get; set; }
        public Boolean High { get; set; }
        public Boolean TWA { get; set; }
        public Boolean STEL { get; set; }
        public int H2SLow { get; set; }
        public int H2SHigh { get; set; }
        public int H2STWA { get; set; }
        public int H2SSTEL { get; set; }
        public int COLow { get; set; }
        public int COHigh { get; set; }
        public int COTWA { get; set; }
        public int COSTEL { get; set; }
        public int O2Low { get; set; }
        public int O2High { get; set; }
        public int LELLow { get; set; }
        public int LELHigh { get; set; }

        /// <summary>
        /// Only the age limits and eventPeriodHours get defaults. The gas groups start switched off
        /// and every gas limit starts at 0, which would flag any nonzero value once its group is
        /// switched on.
        /// </summary>
        public AlertLimits() {
            eventPeriodHours = 24;
            notBumpInDays = 730;
            notCalInDays = 730;
        }
    }
}
